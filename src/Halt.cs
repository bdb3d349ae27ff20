namespace Quest
{
	/// <summary>
	/// Delayed command to end game.
	/// </summary>
    public class Halt : DelayedCommand
    {
		/// <summary>
		/// Handle updating game object with delayed end of game.
		/// </summary>
		/// <param name="game">Reference to game object.</param>
        public Halt(Game game) : base(game)
        {
            this.game = game;
        }

		/// <summary>
		/// Set game over to true when command runs.
		/// </summary>
        public override void Run()
        {
            // The flag takes effect only after the rest of the action's commands have run, since
            // this is delayed.
            game.GameOver = true;
        }

        private Game game;
    }
}
