// Plain stand-in for the CAD host's user-interface base class.
using System.Collections.Generic;

namespace UiBase
{
	public class UserInterface_c
	{
		// The string table that the host fills.
		public readonly Dictionary<string, string> Strings = new Dictionary<string, string>();

		public string FindStringResource(string name) => Strings.GetValueOrDefault(name);
	}
}
