using System.Collections.Generic;

namespace Quest
{
    /// <summary>
    /// Game object.
    /// </summary>
    public class Game
    {
		/// <summary>
		/// Initialize game. 
		/// </summary>
        public Game()
        {
            // Init and About are ActionBlocks, so the commands they queue run when the block ends.
            init = new ActionBlock(this);
            about = new ActionBlock(this);
            // One queue is shared by every ActionBlock in this game, so running them is not
            // re-entrant.
            delayedCommands = new List<DelayedCommand>();
            roomMap = new Dictionary<string, Room>();
            variableMap = new Dictionary<string, int>();
            itemMap = new Dictionary<string, Item>();
            passageMap = new Dictionary<string, Passage>();
            // Inventory holds item ids, matching the "inventory" location value that Move uses.
            inventory = new List<string>();
            // Print appends to this list, so it holds the text of every print since it was last
            // cleared.
            output = new List<string>();
            gameOver = false;
        }

		/// <summary>
		/// Block of commands to run when player requests about info.
		/// </summary>
        public Block About
        {
            get { return about; }
            set { about = value; }
        }

		/// <summary>
		/// Delayed commands tracked from most recent command block.
		/// </summary>
        public List<DelayedCommand> DelayedCommands
        {
            // Setting a new list would leave already queued commands in the old list.
            get { return delayedCommands; }
            set { delayedCommands = value; }
        }

		/// <summary>
		/// Output strings from most recent command block. 
		/// </summary>
        public List<string> Output
        {
            get { return output; }
            // Print commands keep the list they were built with, so replacing this list cuts them
            // off from the display.
            set { output = value; }
        }

		/// <summary>
		/// Location of player.
		/// </summary>
        public string Location
        {
            // Holds a room id; Goto and saved games set it without checking that the room exists.
            get { return location; }
            set { location = value; }
        }

		/// <summary>
		/// Player inventory, a list of item names.
		/// </summary>
        public List<string> Inventory
        {
            get { return inventory; }
            // Conditions and moves built before a replacement still refer to the old list.
            set { inventory = value; }
        }

		/// <summary>
		/// Map of item ids to items.
		/// </summary>
        public Dictionary<string, Item> ItemMap
        {
            get { return itemMap; }
            set { itemMap = value; }
        }

		/// <summary>
		/// Map of passage ids to passages.
		/// </summary>
        public Dictionary<string, Passage> PassageMap
        {
            get { return passageMap; }
            set { passageMap = value; }
        }

		/// <summary>
		/// Map of game variables.
		/// </summary>
        public Dictionary<string, int> VariableMap
        {
            get { return variableMap; }
            // Variables default to 0 when missing; replacing the map disconnects the conditions
            // and sets already parsed.
            set { variableMap = value; }
        }

		/// <summary>
		/// Map of room ids to rooms.
		/// </summary>
        public Dictionary<string, Room> RoomMap
        {
            get { return roomMap; }
            // Move looks rooms up here on each run, so rooms added later are still found.
            set { roomMap = value; }
        }

		/// <summary>
		/// Initial block of commands to run when game starts.
		/// </summary>
        public Block Init
        {
            get { return init; }
            set { init = value; }
        }

		/// <summary>
		/// Game score.
		/// </summary>
        public int Score
        {
            // Plain integer with no bounds; Points adds to it.
            get { return score; }
            set { score = value; }
        }

		/// <summary>
		/// Game title.
		/// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

		/// <summary>
		/// Whether or not the game is over.
		/// </summary>
        public bool GameOver
        {
            get { return gameOver; }
            set { gameOver = value; }
        }

        private string title;
        private int score;
        private Block init;
        private Block about;
        private Dictionary<string, Room> roomMap;
        private Dictionary<string, int> variableMap;
        private Dictionary<string, Item> itemMap;
        private Dictionary<string, Passage> passageMap;
        private bool gameOver;
        private List<DelayedCommand> delayedCommands;
        private List<string> inventory;
        private List<string> output;
        private string location;
    }
}
