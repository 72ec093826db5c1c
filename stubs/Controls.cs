// Plain stand-in for the CAD host's dialog controls.
using System.Globalization;

namespace Controls
{
	public class CheckControl_c
	{
		public bool IsChecked;
	}

	public class EditControl_c
	{
		public string Value;

		public double DoubleValue => double.Parse(Value, CultureInfo.InvariantCulture);
	}
}
