using System.Collections.Generic;

namespace Quest
{
	/// <summary>
	/// Command to move item or passage from one location to destination.
	/// </summary>
    public class Move : DelayedCommand
    {
		/// <summary>
		/// Move item or passage from current location to destination.
		/// </summary>
		/// <param name="item">Item or passage ID.</param>
		/// <param name="destination">Destination of item or passage.</param>
		/// <param name="game">Reference to game object.</param>
        public Move(string item, string destination, Game game) : base(game)
        {
            this.item = item;
            this.destination = destination;
            this.roomMap = game.RoomMap;
            this.itemMap = game.ItemMap;
            this.passageMap = game.PassageMap;
            this.inventory = game.Inventory;
            this.game = game;
        }

		/// <summary>
		/// Move an item or passage from a location to a destination.
		/// </summary>
        public override void Run()
        {
            // Ids are looked up as items first, so an id used for both an item and a passage
            // always moves the item.
            Item currentItem = null;
            itemMap.TryGetValue(item, out currentItem);
            if (currentItem == null)
            {
                // Not an item. See if it is a passage.
                Passage currentPassage = null;
                passageMap.TryGetValue(item, out currentPassage);
                if (currentPassage == null)
                {
                    // An id that names neither an item nor a passage is ignored silently.
                    return;
                }

                // It is a passage, remove from current spot, if there. This occurs
                // when the passage is somewhere in the game. If it is hidden, it won't
                // be in a list.
                Room currentRoom = null;
                // A passage whose location is not a room id, such as "hidden", belongs to no room
                // list, so there is nothing to remove.
                if (currentPassage.Location != null)
                {
                    roomMap.TryGetValue(currentPassage.Location, out currentRoom);
                    if (currentRoom != null)
                    {
                        currentRoom.Passages.Remove(item);
                    }
                }

                // We have a room, update its location and add to new room, if there.
                currentPassage.Location = destination;
                roomMap.TryGetValue(destination, out currentRoom);
                if (currentRoom != null)
                {
                    currentRoom.Passages.Add(item);
                }
                return;
            }

            // Otherwise, we have an item, remove it from its current location,
            // either the inventory, or a room, if there.
            if (currentItem.Location == "inventory")
            {
                // "inventory" is a reserved location; it is checked before the room lookup so a
                // room may not use that id.
                inventory.Remove(item);
            }
            else if (currentItem.Location != null)
            {
                Room room = null;
                roomMap.TryGetValue(currentItem.Location, out room);
                if (room != null)
                {
                    room.Items.Remove(item);
                }
            }

            // Update the location of the item and move into its new location,
            // either the inventory, or a room, if there.
            currentItem.Location = destination;
            if (destination == "inventory")
            {
                inventory.Add(item);
                return;
            }

            Room destinationRoom = null;
            roomMap.TryGetValue(destination, out destinationRoom);
            if (destinationRoom != null)
            {
                // Add does not check for duplicates, so moving an item to the room it is already
                // in removes and re-adds it once.
                destinationRoom.Items.Add(item);
            }
        }

        private string item;
        private string destination;
        private Dictionary<string, Room> roomMap;
        private Dictionary<string, Item> itemMap;
        private Dictionary<string, Passage> passageMap;
        private List<string> inventory;
        private Game game;
    }
}
