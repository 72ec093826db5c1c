// Plain stand-in for the CAD host's sheet-metal user interfaces.
using Controls;
using UiBase;

namespace SheetMetalUi
{
	public class HemUi_c : UserInterface_c
	{
	}

	public class LoadSheetMetalUi_c : UserInterface_c
	{
	}

	public class SolidToSheetMetalUi_c : UserInterface_c
	{
		public CheckControl_c ButtCorner = new(), OverlapCorner = new(), UnderlapCorner = new();

		public CheckControl_c ButtCornerOSW = new(), OverlapCornerOSW = new(), UnderlapCornerOSW = new();

		public EditControl_c RipGapOSW = new(), RipOverlapRatioOSW = new(), DefaultRipGap = new(), DefaultRipOverlapRatio = new();
	}
}
