namespace Quest
{
	/// <summary>
	/// Track abstract delayed command object.
	/// </summary>
    public abstract class DelayedCommand : Command
    {
		/// <summary>
		/// Track delayed command in game when created.
		/// </summary>
		/// <param name="game">Reference to game object.</param>
        public DelayedCommand(Game game)
        {
            // Kept so Execute can reach the shared queue of pending commands.
            this.game = game;
        }

        /// <summary>
        /// Abstracte Run method that subclasses must override with behavior to apply delayed command to game state.
        /// </summary>
        public abstract void Run();

        /// <summary>
        /// Add delayed command to list of commands to run after command.
        /// </summary>
        public void Execute()
        {
            // Execute only queues the command; its effect happens when the owning ActionBlock runs
            // the queue after the whole block.
            game.DelayedCommands.Add(this);
        }

        private Game game;
    }
}
