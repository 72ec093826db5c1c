/*
 * Pins the cases the jobs rest on: how thickness ranges match, how convert data behaves without a
 * feature request, which callout text each corner and rip type gives, when main-dialog values are
 * copied or updates are skipped, and when the on-screen window ignores moves. Tests that set
 * Module1's static flags clear them again, so the rest of the shared collection sees them false.
 */
using CmdInterface;
using CouplingBase;
using SheetMetalCoupling;
using SheetMetalWPF;
using SolidCore;
using EdgeRipWrapper_w = SolidCore.SolidToSheetMetalRequest_c.BendRipMainPacket_c.EdgeRipWrapper_w;

// The rules, branches and error paths that the jobs rest on; shares the host's static state with JobTests.
[Collection("host")]
public class RuleTests
{
	/// <summary>
	/// A manipulator coupler of another type, used to show that updates then leave the old callout
	/// untouched.
	/// </summary>
	private class OtherManipulatorCoupler : IManipulatorCoupler
	{
	}

	[Fact]
	public void FindThicknessRange_TakesTheFirstRangeThatMatches()
	{
		// From-op 0: an inclusive lower bound and no upper bound.
		var open = Host.Ranges((0, 1.0, 0, 2.0));
		Assert.Equal((0, 0), (open.findThicknessRange(1.0), open.findThicknessRange(50.0)));
		// An exclusive range with to-op 0: (0.5, 1.0); nothing else matches 1.0.
		var exclusive = Host.Ranges((1, 0.5, 0, 1.0));
		Assert.Equal((0, -1), (exclusive.findThicknessRange(0.8), exclusive.findThicknessRange(1.0)));
		// An earlier, wider range hides a later one.
		Assert.Equal(0, Host.Ranges((0, 0.0, 0, 0.0), (1, 0.5, 0, 1.0)).findThicknessRange(0.8));
		Assert.Equal(-1, Host.Ranges().findThicknessRange(0.8));
	}

	[Fact]
	public unsafe void ConvertData_NonFeatureRequestAndLifetime()
	{
		double* gauges = stackalloc double[] { 1.0 };
		var doc = new uiModelDoc_c { GaugeThicknesses = gauges, KFactor = 0.44, Is2009Format = 1 };
		// The request is a plain object, not a feature request, so these calls neither read nor
		// write the doc.
		var convert = new ConverTOSMCmdCoupler_c(new CmdCoupler_c { Request = new object(), BaseDoc = (IntPtr)(&doc) });
		Assert.False(convert.is2009Format());
		convert.setBandTableNotSelected();
		uiConvertSMdata_c* created = convert.m_convetdata;
		Assert.Equal((1, 0), (created->BendTableNotSelected, created->ExistingGaugeTable));
		created->KFactor = 0.7;
		// Neither call moves the K-factor here: the block keeps 0.7 and the doc keeps 0.44.
		convert.setGaugeTableEnv();
		convert.getGaugeTableEnv();
		Assert.Equal((0.7, 0.44), (created->KFactor, doc.KFactor));
		Assert.Equal(0.0, convert.getKFactor());
		convert.setBandTableNotSelected();
		// A second call reuses the block instead of making a new one, so 0.7 survives.
		Assert.Equal((IntPtr)created, (IntPtr)convert.m_convetdata);
		Assert.Equal(0.7, convert.m_convetdata->KFactor);
		convert.prepareDataForExistingGaugetable();
		// prepareDataForExistingGaugetable sets ExistingGaugeTable but resets BendTableNotSelected
		// to 0, which is why callers set the bend flag after it.
		Assert.Equal((0, 1), (convert.m_convetdata->BendTableNotSelected, convert.m_convetdata->ExistingGaugeTable));
	}

	[Fact]
	public void UpdateManipulatorStrings_CornerLabelsAndDefault()
	{
		var wrapper = new EdgeRipWrapper_w();
		var solid = Host.ConvertSolid(wrapper, out var ui, out var callout);
		foreach (var (corner, label) in new[] { (ui.OverlapCornerOSW, "OverlapCorner"), (ui.UnderlapCornerOSW, "UnderlapCorner") })
		{
			corner.IsChecked = true;
			solid.updateManipulatorStrings();
			// Host maps each corner key to its bare name, giving for example OverlapCorner | 0.1 |
			// 0.5.
			Assert.Equal(label + " | 0.1 | 0.5", callout.Strings[0]);
			corner.IsChecked = false;
		}
		// Rip type 3 on the edge forces the default text whatever corner is checked.
		wrapper.RipType = 3;
		ui.ButtCornerOSW.IsChecked = true;
		solid.updateManipulatorStrings();
		Assert.Equal("Default", callout.Strings[0]);
		solid.destroyOnScreenWnd();
	}

	[Fact]
	public void UpdateManipulatorStrings_MainDialogCopyAndSkips()
	{
		var wrapper = new EdgeRipWrapper_w { RipType = 2 };
		var solid = Host.ConvertSolid(wrapper, out var ui, out var callout);
		ui.DefaultRipGap.Value = "0.2";
		ui.DefaultRipOverlapRatio.Value = "0.6";
		Module1.rg = true;
		solid.updateManipulatorStrings();
		// No main-dialog corner is checked, so the gap and ratio are copied while RipType keeps
		// its 2.
		Assert.Equal((0.2, 0.6, 2), (wrapper.Gap, wrapper.RipOverlapRatio, wrapper.RipType));
		ui.OverlapCorner.IsChecked = true;
		solid.updateManipulatorStrings();
		// Checking the main dialog's OverlapCorner makes the copy set RipType to 1.
		Assert.Equal(1, wrapper.RipType);
		Module1.rg = false;
		callout.Strings.Clear();
		Module1.gc = true;
		solid.updateManipulatorStrings();
		Module1.gc = false;
		// With gc set nothing is written, so the cleared dictionary stays empty.
		Assert.Empty(callout.Strings);
		solid.SetManipulatorCoupler(new OtherManipulatorCoupler());
		solid.updateManipulatorStrings();
		Assert.Empty(callout.Strings);
		solid.destroyOnScreenWnd();
	}

	[Fact]
	public void OnScreenWindow_MovesOnlyWhileShownAndNotAfterDestroy()
	{
		var solid = Host.ConvertSolid(new CoreWrapper_w(), out _, out _);
		var onScreen = (SolidToSheetMetalOnScreenWnd)Window.OpenWindows[^1];
		solid.setOnScreenWndVisibility(false);
		solid.setOnScreenWndPos(200, 150);
		// While the window is hidden the move is dropped, not saved for later, so the window stays
		// at 120,80.
		Assert.Equal((120.0, 80.0, false), (onScreen.Left, onScreen.Top, onScreen.IsVisible));
		solid.setOnScreenWndVisibility(true);
		solid.setOnScreenWndPos(200, 150);
		Assert.Equal((200.0, 150.0, true), (onScreen.Left, onScreen.Top, onScreen.IsVisible));
		solid.destroyOnScreenWnd();
		solid.setOnScreenWndVisibility(true);
		solid.setOnScreenWndPos(300, 250);
		// After destroy, neither call reaches the closed window, which keeps 200,150 and stays
		// hidden.
		Assert.Equal((200.0, 150.0, false), (onScreen.Left, onScreen.Top, onScreen.IsVisible));
		Assert.DoesNotContain(onScreen, Window.OpenWindows);
	}

	[Fact]
	public void HemDone_KeepsTheFeatureWhenNotBackFromSketchEdit()
	{
		var feature = new object();
		var hem = new HemCmdCoupler_c { Feature = feature, Request = new HemRequest_c() };
		Assert.True(hem.Done());
		Assert.Same(feature, hem.Feature);
	}
}
