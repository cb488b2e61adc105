using System;
using System.Text.RegularExpressions;

namespace CommandLine.Utility
{
	/// <summary>
	/// Arguments class
	/// </summary>
	public class Arguments
	{
		private System.Collections.Specialized.StringDictionary Parameters;

		/// <summary>
		/// Splits switches such as -name value, /name:value or --name=value into a name-to-value
		/// table. Only the first value for each name is kept. A switch with no value becomes
		/// "true".
		/// </summary>
		public Arguments(string[] Args)
		{
			Parameters = new System.Collections.Specialized.StringDictionary();
			// Split is capped at 3 parts, so only the first = or : splits the value; anything
			// after it stays in the value.
			Regex Spliter = new Regex(@"^-{1,2}|^/|=|:",
				RegexOptions.IgnoreCase | RegexOptions.Compiled);

			// Removes at most one leading and one trailing quote character, and the two need not
			// match.
			Regex Remover = new Regex(@"^['""]?(.*?)['""]?$",
				RegexOptions.IgnoreCase | RegexOptions.Compiled);

			string Parameter = null;
			string[] Parts;

			// Valid parameters forms:
			// {-,/,--}param{ ,=,:}((",')value(",'))
			// Examples: 
			// -param1 value1 --param2 /param3:"Test-:-work" 
			//   /param4=happy -param5 '--=nice=--'
			foreach (string Txt in Args)
			{
				// Look for new parameters (-,/ or --) and a
				// possible enclosed value (=,:)
				Parts = Spliter.Split(Txt, 3);

				// A token that does not start with -, -- or / is a bare value, even when it holds
				// = or : as a drive letter does.
				if (Parts[0] != "") { Parts = new string[] { Txt }; }

				// One part means a bare value, two a switch alone, and three a switch with an
				// attached value.
				switch (Parts.Length)
				{
					// Found a value (for the last parameter 
					// found (space separator))
					case 1:
						if (Parameter != null)
						{
							if (!Parameters.ContainsKey(Parameter))
							{
								Parts[0] = 
									Remover.Replace(Parts[0], "$1");

								Parameters.Add(Parameter, Parts[0]);
							}
							// A bare value is consumed even when its name was already set, so it
							// cannot attach to a later switch.
							Parameter = null;
						}
						// else Error: no parameter waiting for a value (skipped)
						break;

					// Found just a parameter
					case 2:
						// The last parameter is still waiting. 
						// With no value, set it to true.
						if (Parameter != null)
						{
							if (!Parameters.ContainsKey(Parameter)) 
								Parameters.Add(Parameter, "true");
						}
						// The switch is held until the next token shows whether it takes a value.
						Parameter = Parts[1];
						break;

					// Parameter with enclosed value
					case 3:
						// The last parameter is still waiting. 
						// With no value, set it to true.
						if (Parameter != null)
						{
							if (!Parameters.ContainsKey(Parameter)) 
								Parameters.Add(Parameter, "true");
						}

						Parameter = Parts[1];

						// Remove possible enclosing characters (",')
						if (!Parameters.ContainsKey(Parameter))
						{
							Parts[2] = Remover.Replace(Parts[2], "$1");
							Parameters.Add(Parameter, Parts[2]);
						}

						Parameter = null;
						break;
				}
			}
			// In case a parameter is still waiting
			if(Parameter != null)
			{
				if (!Parameters.ContainsKey(Parameter)) 
					Parameters.Add(Parameter, "true");
			}
		}

		// Retrieve a parameter value if it exists
		public string this [string Param]
		{
			get
			{
				// StringDictionary keys are case-insensitive; a missing name gives null.
				return(Parameters[Param]);
			}
		}
	}
}
