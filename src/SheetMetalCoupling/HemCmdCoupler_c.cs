/*
 * Runs the hem feature command: creates the hem dialog window and drops the feature before
 * finishing when the request came back from the sketch edit dialog. Every on-screen window and
 * manipulator hook is left empty.
 */
using System.Runtime.InteropServices;
using CmdInterface;
using CouplingBase;
using SheetMetalWPF;
using SolidCore;

namespace SheetMetalCoupling
{
	public class HemCmdCoupler_c : FeatureCmdCoupler_c
	{
		public override void InitWindow(ResourceCoupler_c resCplr)
		{
			base.Win = new HemDVE_c(base.Ui, resCplr);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Done()
		{
			if (Request is HemRequest_c { IsBackFromSketchEditDialog: true })
			{
				// The feature is cleared before base.Done runs, so the base completion sees no
				// feature in this case.
				base.Feature = null;
			}
			return base.Done();
		}

		public override void createOnScreenWnd(double x, double y, CoreWrapper_w wrapper)
		{
		}

		public override void setOnScreenWndPos(double x, double y)
		{
		}

		public override void destroyOnScreenWnd()
		{
		}

		public override void updateManipulatorStrings()
		{
		}

		public override void setOnScreenWndVisibility([MarshalAs(UnmanagedType.U1)] bool visible)
		{
		}

		public override void SetManipulatorCoupler(IManipulatorCoupler manipCoupler)
		{
		}
	}
}
