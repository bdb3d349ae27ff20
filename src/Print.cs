using System.Collections.Generic;

namespace Quest
{
	/// <summary>
	/// Command to print text.
	/// </summary>
    public class Print : DelayedCommand
    {
		/// <summary>
		/// Pass in list of strings to print.
		/// </summary>
		/// <param name="strings">List of strings to print.</param>
		/// <param name="game">Reference to game object.</param>
        public Print(List<string> strings, Game game) : base(game)
        {
            this.strings = strings;
            // The output list is captured now, so replacing Game.Output later leaves this command
            // writing to the old list.
            this.output = game.Output;
        }

		/// <summary>
		/// Populate game output with list of strings.
		/// </summary>
        public override void Run()
        {
            // Output is appended to, so every print that runs in one action adds its text in turn.
            foreach (string s in strings)
            {
                output.Add(s);
            }
        }

        private List<string> strings;
        private List<string> output;
    }
}
