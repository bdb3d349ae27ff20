using System.Collections.Generic;

namespace Quest
{
	/// <summary>
	/// Variable setting command.
	/// </summary>
    public class Set : DelayedCommand 
    {
		/// <summary>
		/// Set variable to a specific value.
		/// </summary>
		/// <param name="variable">Variable name.</param>
		/// <param name="value">Value to set the variable to.</param>
		/// <param name="game">Reference to game object.</param>
        public Set(string variable, int value, Game game) : base(game)
        {
            this.variable = variable;
            this.value = value;
            // The map is captured at construction; a game whose VariableMap is later replaced
            // keeps writing to the old map.
            this.variableMap = game.VariableMap;
            this.game = game;
        }

		/// <summary>
		/// Set variable in variable map to specific value.
		/// </summary>
        public override void Run()
        {
            // The indexer adds the variable if it is missing and overwrites it otherwise, so set
            // never fails on a new name.
            variableMap[variable] = value;
        }

        private string variable;
        private int value;
        private Dictionary<string, int> variableMap;
        private Game game;
    }
}
