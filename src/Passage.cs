using System;

namespace Quest
{
	/// <summary>
	/// Class describing room transition.
	/// </summary>
    public class Passage : IComparable<Passage>
    {
		/// <summary>
		/// Create passage for a given game.
		/// </summary>
		/// <param name="game">Reference to game object.</param>
        public Passage(Game game)
        {
            // A new passage starts outside every room until a move places it.
            location = "hidden";
            // Both blocks are ActionBlocks, so delayed commands in them run once the block ends.
            init = new ActionBlock(game);
            go = new ActionBlock(game);
        }

		/// <summary>
		/// Passage location.
		/// </summary>
        public string Location
        {
            // Holds a room id or "hidden"; Move keeps the room's Passages list in step with this
            // value.
            get { return location; }
            set { location = value; }
        }

		/// <summary>
		/// Friendly passage name.
		/// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

		/// <summary>
		/// Id for passage.
		/// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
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
		/// Block of commands to run when player takes passage.
		/// </summary>
        public Block Go
        {
            get { return go; }
            set { go = value; }
        }

		/// <summary>
		/// Compare passage name to another passage name (case-insensitive).
		/// </summary>
		/// <param name="other">The other passage to compare to.</param>
		/// <returns>Returns 0 if names are the same.</returns>
        public int CompareTo(Passage other)
        {
            // Both names must be set or this throws; the comparison uses the current culture's
            // lowercase rules.
            return name.ToLower().CompareTo(other.Name.ToLower());
        }

        private string name;
        private string id;
        private string location;
        private Block go;
        private Block init;
    }
}
