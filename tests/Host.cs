using CouplingBase;
using SheetMetalCoupling;
using SheetMetalUi;
using SolidCore;

// Does the host's part for the tests, as example/ does.
static class Host
{
	// A convert-solid coupler with its UI, string table, callout coupler and an on-screen window for the wrapper.
	public static ConvertSolidCmdCoupler_c ConvertSolid(CoreWrapper_w wrapper, out SolidToSheetMetalUi_c ui, out CalloutManipulatorCoupler_c callout)
	{
		ui = (SolidToSheetMetalUi_c)Activator.CreateInstance(new ConvertSolidCmdContext_c().UserInterfaceType);
		foreach (string name in new[] { "Default", "SheetMetalUi.ButtCorner", "SheetMetalUi.OverlapCorner", "SheetMetalUi.UnderlapCorner" })
		{
			ui.Strings[name] = name.Replace("SheetMetalUi.", "");
		}
		ui.Strings["SheetMetalUi.RipSeparator"] = "|";
		ui.RipGapOSW.Value = "0.1";
		ui.RipOverlapRatioOSW.Value = "0.5";
		var solid = new ConvertSolidCmdCoupler_c { Ui = ui };
		callout = new CalloutManipulatorCoupler_c();
		solid.SetManipulatorCoupler(callout);
		solid.createOnScreenWnd(120, 80, wrapper);
		return solid;
	}

	// Thickness ranges as (from-op, from, to-op, to).
	public static ConverTOSMCmdCoupler_c Ranges(params (int fromOp, double from, int toOp, double to)[] ranges) => new ConverTOSMCmdCoupler_c(new CmdCoupler_c())
	{
		m_thicknessRangeFromOpArray = ranges.Select(r => r.fromOp).ToList(),
		m_thicknessRangeFromValArray = ranges.Select(r => r.from).ToList(),
		m_thicknessRangeToOpArray = ranges.Select(r => r.toOp).ToList(),
		m_thicknessRangeToValArray = ranges.Select(r => r.to).ToList(),
		m_thicknessRangeCount = ranges.Length,
	};
}
