using System.Collections.Generic;

namespace Quest
{
	/// <summary>
	/// Class to allow a block of commands to execute based on a list of conditions.
	/// </summary>
    public class If : Command
    {
		/// <summary>
		/// Keep track of conditions and block of commands to run when conditions are true.
		/// </summary>
        public If()
        {
            conditions = new List<Condition>();
            block = new Block();
        }

		/// <summary>
		/// List of conditions built from if and and commands.
		/// </summary>
        public List<Condition> Conditions
        {
            get { return conditions; }
            set { conditions = value; }
        }

		/// <summary>
		/// Block of commands to run when conditions are true.
		/// </summary>
        public Block Block
        {
            get { return block; }
            set { block = value; }
        }

		/// <summary>
		/// Evaluate each condition, exiting as soon as a false one is hit. Run block of commands if all true.
		/// </summary>
        public void Execute()
        {
            // Conditions are joined by AND; an empty list runs the block unconditionally.
            foreach (Condition condition in conditions)
            {
                if (!condition.Evaluate())
                {
                    // Evaluation stops at the first false condition, so later conditions are not
                    // evaluated.
                    return;
                }
            }
            // Runs as a plain Block, so its delayed commands join the queue of the enclosing
            // action.
            block.Execute();
        }

        private List<Condition> conditions;
        private Block block;
    }
}
