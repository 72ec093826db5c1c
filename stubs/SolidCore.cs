// Plain stand-in for the CAD host's solid core requests and wrappers.
namespace SolidCore
{
	public class FeatureRequest_c
	{
	}

	public class HemRequest_c : FeatureRequest_c
	{
		public bool IsBackFromSketchEditDialog;
	}

	public class SolidToSheetMetalRequest_c : FeatureRequest_c
	{
		public class BendRipMainPacket_c
		{
			public class EdgeRipWrapper_w : CoreWrapper_w
			{
				public int RipType;

				public double Gap;

				public double RipOverlapRatio;
			}
		}
	}

	public class CoreWrapper_w
	{
	}
}
