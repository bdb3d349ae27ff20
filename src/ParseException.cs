using System;

namespace Quest
{
	/// <summary>
	/// Track parse exception information.
	/// </summary>
    public class ParseException : ApplicationException
    {
		/// <summary>
		/// Combine error message into exception string when parsing a game source file.
		/// </summary>
		/// <param name="lineNumber">Line number in game source file where exception occurred.</param>
		/// <param name="errorMessage">Message to use to describe exception.</param>
        public ParseException(int lineNumber, string errorMessage)
            : base("Error on line " + lineNumber + ": " + errorMessage)
        { }
    }
}
