using System.Collections.Generic;

namespace Quest
{
    /// <summary>
    /// Room in game.
    /// </summary>
    public class Room
    {
		/// <summary>
		/// Initialize room for game.
		/// </summary>
        public Room(Game game)
        {
            // Init and Look are ActionBlocks, so delayed commands take effect once the block
            // finishes.
            init = new ActionBlock(game);
            look = new ActionBlock(game);
            // These hold ids; Move adds and removes entries to mirror each item's and passage's
            // Location.
            items = new List<string>();
            passages = new List<string>();
        }

		/// <summary>
		/// Friendly name of room.
		/// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

		/// <summary>
		/// ID of room.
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
		/// Block of commands to run when player enters room.
		/// </summary>
        public Block Look
        {
            get { return look; }
            set { look = value; }
        }

		/// <summary>
		/// List of items in room.
		/// </summary>
        public List<string> Items
        {
            get { return items; }
            set { items = value; }
        }

		/// <summary>
		/// List of passages in room.
		/// </summary>
        public List<string> Passages
        {
            // Duplicate entries are possible, since Move adds without checking.
            get { return passages; }
            set { passages = value; }
        }

        private string name;
        private string id;
        private Block init;
        private Block look;
        private List<string> items;
        private List<string> passages;
    }
}
