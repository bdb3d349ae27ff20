using System;
using System.Collections.Generic;

namespace Quest
{
	/// <summary>
	/// Item in game.
	/// </summary>
    public class Item : IComparable<Item>
    {
		/// <summary>
		/// Initialize item for game.
		/// </summary>
		/// <param name="game">Reference to game object.</param>
        public Item(Game game)
        {
            // A new item starts hidden, so it is in no room and not in the inventory until moved.
            location = "hidden";
            init = new ActionBlock(game);
            look = new ActionBlock(game);
            take = new ActionBlock(game);
            use = new ActionBlock(game);
            talk = new ActionBlock(game);
            // Keys are the ids of the other item, each with its own ActionBlock.
            combine = new Dictionary<string, Block>();
        }

		/// <summary>
		/// Location of item: room ID, inventory or hidden. Default is hidden.
		/// </summary>
        public string Location
        {
            // Values are a room id, "inventory" or "hidden"; Move keeps the room or inventory
            // lists matching it.
            get { return location; }
            set { location = value; }
        }

		/// <summary>
		/// Name of item.
		/// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

		/// <summary>
		/// Id of item.
		/// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

		/// <summary>
		/// Block of commands to run when game starts.
		/// </summary>
        public Block Init
        {
            get { return init; }
            set { init = value; }
        }

		/// <summary>
		/// Block of commands to run when player looks at item.
		/// </summary>
        public Block Look
        {
            get { return look; }
            set { look = value; }
        }

		/// <summary>
		/// Block of commands to run when player takes item.
		/// </summary>
        public Block Take
        {
            get { return take; }
            set { take = value; }
        }

		/// <summary>
		/// Block of commands to run when player uses item.
		/// </summary>
        public Block Use
        {
            get { return use; }
            set { use = value; }
        }

		/// <summary>
		/// Block of commands to run when player talks to item.
		/// </summary>
        public Block Talk
        {
            get { return talk; }
            set { talk = value; }
        }

		/// <summary>
		/// Block of commands to run when player combine item with another. Key is item ID.
		/// </summary>
        public Dictionary<string, Block> Combine
        {
            get { return combine; }
            // Parsing a second combine for the same id replaces the earlier block.
            set { combine = value; }
        }

		/// <summary>
		/// Compare current item name with another (case-insensitive).
		/// </summary>
		/// <param name="other">The other item to compare to.</param>
		/// <returns>Is 0 if the items have the same name.</returns>
        public int CompareTo(Item other)
        {
            // Name must be set on both items or this throws; lowercasing makes "Key" and "key"
            // equal.
            return name.ToLower().CompareTo(other.Name.ToLower());
        }

        private string name;
        private string id;
        private string location;
        private Block init;
        private Block look;
        private Block take;
        private Block use;
        private Block talk;
        private Dictionary<string, Block> combine;
    }
}
