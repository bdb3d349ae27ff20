namespace Quest
{
	/// <summary>
	/// Command to increase game score.
	/// </summary>
    public class Points : DelayedCommand
    {
        private int points;
        private Game game;
		
		/// <summary>
		/// Increase score.
		/// </summary>
		/// <param name="points">Points to increase score by.</param>
		/// <param name="game">Reference to game object.</param>
        public Points(int points, Game game) : base(game)
        {
            this.points = points;
            this.game = game;
        }

		/// <summary>
		/// Increase score by specified points in game object.
		/// </summary>
        public override void Run()
        {
            // Points may be negative, which lowers the score; Score has no bounds check and can
            // overflow silently.
            game.Score += points;
        }
    }
}
