namespace Quest
{
	/// <summary>
	/// Block of delayed commands from an action.
	/// </summary>
    public class ActionBlock : Block
    {
		/// <summary>
		/// Keep track of game object so delayed commands can be run after block executes.
		/// </summary>
		/// <param name="game">Reference to game object.</param>
        public ActionBlock(Game game)
        {
            this.game = game;
        }

		/// <summary>
		/// Execute block of commands, then execute all delayed commands.
		/// </summary>
        public override void Execute()
        {
            // All commands run first so conditions are evaluated against state from before this
            // action takes effect.
            base.Execute();
            // The queue is shared by the whole game, so commands queued by nested blocks run here
            // as well.
            foreach (DelayedCommand command in game.DelayedCommands)
            {
                command.Run();
            }
            // Clearing after the run stops commands from running again on the next action.
            game.DelayedCommands.Clear();
        }

        private Game game;
    }
}
