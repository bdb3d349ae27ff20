namespace Quest
{
	/// <summary>
	/// Delayed goto command.
	/// </summary>
    public class Goto : DelayedCommand
    {
		/// <summary>
		/// Updatine game object with delayed goto destination.
		/// </summary>
		/// <param name="destination">Destination for goto.</param>
		/// <param name="game">Reference to game object.</param>
        public Goto(string destination, Game game) : base(game)
        {
            // The destination is not checked against the room map, so any string is accepted.
            this.destination = destination;
            this.game = game;
        }

		/// <summary>
		/// Run command to update game object with destination.
		/// </summary>
        public override void Run()
        {
            // Only the player's location is changed; no room look block is run here.
            game.Location = destination;
        }

        private Game game;
        private string destination;
    }
}
