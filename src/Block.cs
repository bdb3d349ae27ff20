using System.Collections.Generic;

namespace Quest
{
	/// <summary>
	/// Block of commands.
	/// </summary>
    public class Block : Command
    {
		/// <summary>
		/// Create a block that can take in a list of commands.
		/// </summary>
        public Block()
        {
            commands = new List<Command>();
        }

		/// <summary>
		/// List of commands that belong to a block.
		/// </summary>
        public List<Command> Commands
        {
            get { return commands; }
            // The list is held by reference and may be replaced; Execute walks whatever list is
            // set at that time.
            set { commands = value; }
        }

		/// <summary>
		/// Run a list of commands.
		/// </summary>
        public virtual void Execute()
        {
            // Nested commands run in source order; delayed ones only queue themselves here.
            foreach (Command command in commands)
            {
                command.Execute();
            }
        }

        private List<Command> commands;
    }
}
