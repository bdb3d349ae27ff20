using System.Collections.Generic;

namespace Quest
{
	/// <summary>
	/// Condition to test whether variable equals specific value.
	/// </summary>
    public class VariableCondition : Condition
    {
		/// <summary>
		/// Create variable condition to test whether variable equals specific value.
		/// </summary>
		/// <param name="isNot">Track whether variable comparison is inverted.</param>
		/// <param name="variable">Variable name.</param>
		/// <param name="value">Value to determine truth to.</param>
		/// <param name="variableMap">Reference to variables in the game.</param>
        public VariableCondition(bool isNot, string variable, int value, Dictionary<string, int> variableMap)
        {
            this.isNot = isNot;
            this.variable = variable;
            this.value = value;
            // The map is shared with the game, so evaluation always sees the current variable
            // values.
            this.variableMap = variableMap;
        }

		/// <summary>
		/// Test whether variable equals specific value.
		/// </summary>
		/// <returns>Returns the result of evaluating whether the varible equals the specified value or not.</returns>
        public bool Evaluate()
        {
            // A variable never set reads as 0, so "if door 0" is true before any set command has
            // run.
            int actualValue = 0;
            // TryGetValue writes the default 0 on a miss, so no exception is raised for unknown
            // names.
            variableMap.TryGetValue(variable, out actualValue);
            bool result = value == actualValue;
            if (isNot)
            {
                result = !result;
            }
            return result;
            
        }

        private bool isNot;
        private string variable;
        private int value;

        private Dictionary<string, int> variableMap;
    }
}
