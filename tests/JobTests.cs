/*
 * Checks each job of the example program, one test per job, against the values the example prints.
 * Host builds the convert-solid and range couplers, so each test sets only the inputs its job
 * varies. Each test destroys or closes the on-screen windows it opens before it ends, because
 * OpenWindows outlives the test.
 */
using CmdInterface;
using CouplingBase;
using SheetMetalCoupling;
using SheetMetalOperation;
using SheetMetalUi;
using SheetMetalWPF;
using SolidCore;
using EdgeRipWrapper_w = SolidCore.SolidToSheetMetalRequest_c.BendRipMainPacket_c.EdgeRipWrapper_w;

// One test a job; the host's windows and Module1's flags are static, so these share a collection.
[Collection("host")]
public class JobTests
{
	[Theory]
	[InlineData(typeof(HemCmdContext_c), typeof(moHem_c), typeof(HemOperation_c), typeof(HemUi_c), typeof(HemDVE_c))]
	[InlineData(typeof(ConvertSolidCmdContext_c), typeof(moSolidToSheetMetal_c), typeof(SolidToSheetMetalOperation_c), typeof(SolidToSheetMetalUi_c), typeof(SolidToSheetMetalDVE_c))]
	public void J1_J2_ContextNamesTheCommandTypes(Type contextType, Type feature, Type operation, Type ui, Type window)
	{
		var context = (CmdContext_c)Activator.CreateInstance(contextType);
		Assert.Equal(new[] { feature, operation, ui, window }, new[] { context.FeatureType, context.OperationType, context.UserInterfaceType, context.WindowType });
	}

	[Fact]
	public unsafe void J3_GaugeTableThroughConvertData()
	{
		double* gauges = stackalloc double[] { 0.6, 0.9, 1.2 };
		// The doc lives on the test's stack and is passed by address; its three gauges are read
		// back at indices 0 to 2.
		var doc = new uiModelDoc_c { GaugeThicknesses = gauges, KFactor = 0.44, Is2009Format = 1 };
		var convert = new ConverTOSMCmdCoupler_c(new CmdCoupler_c { Request = new SolidToSheetMetalRequest_c(), BaseDoc = (IntPtr)(&doc) });
		IConvertSMCmdCoupler gauge = convert;
		gauge.prepareDataForExistingGaugetable();
		gauge.setBandTableNotSelected();
		gauge.getGaugeTableEnv();
		Assert.Equal(new[] { 0.6, 0.9, 1.2 }, new[] { gauge.getGaugeThickness(0), gauge.getGaugeThickness(1), gauge.getGaugeThickness(2) });
		Assert.Equal(0.44, gauge.getKFactor());
		Assert.True(gauge.is2009Format());
		// Both flags read 1 because setBandTableNotSelected runs after
		// prepareDataForExistingGaugetable, which resets the bend flag to 0.
		Assert.Equal((1, 1), (convert.m_convetdata->ExistingGaugeTable, convert.m_convetdata->BendTableNotSelected));
		convert.m_convetdata->KFactor = 0.5;
		gauge.setGaugeTableEnv();
		Assert.Equal(0.5, doc.KFactor);
	}

	[Fact]
	public void J4_BendTablesAndThicknessRangesFromMaterial()
	{
		// Range 0 is (0.5, 1.0) and range 1 is (1.0, 2.0].
		var convert = Host.Ranges((1, 0.5, 0, 1.0), (1, 1.0, 1, 2.0));
		// The path is joined as it is: no separator is added.
		convert.m_bendTablePathFromMaterial = "/tables";
		convert.m_bendTableNameFromMaterial = "steel";
		convert.m_bendCalTablePathFromMaterial = "/cal/";
		convert.m_bendCalTableNameFromMaterial = "steel-cal";
		Assert.Equal("/tablessteel.xls", convert.getFullBendTableNameFromMaterial());
		Assert.Equal("/cal/steel-cal.xls", convert.getFullBendCalTableNameFromMaterial());
		// 0.3 is below both ranges' lower bounds, though under their upper bounds.
		Assert.Equal((0, 1, -1), (convert.findThicknessRange(0.8), convert.findThicknessRange(1.5), convert.findThicknessRange(0.3)));
	}

	[Fact]
	public void J5_ConvertSolidWindows()
	{
		var wrapper = new CoreWrapper_w();
		var solid = Host.ConvertSolid(wrapper, out var ui, out _);
		solid.InitWindow(new ResourceCoupler_c());
		Assert.Same(ui, Assert.IsType<SolidToSheetMetalDVE_c>(solid.Win).Ui);
		// SolidToSheetMetalDVE_c is not a Window, so InitWindow adds nothing to OpenWindows and
		// the newest entry is still the window that Host created.
		var onScreen = (SolidToSheetMetalOnScreenWnd)Window.OpenWindows[^1];
		Assert.Same(wrapper, onScreen.GetWrapper());
		Assert.Equal((120.0, 80.0, true), (onScreen.Left, onScreen.Top, onScreen.IsVisible));
		solid.destroyOnScreenWnd();
		Assert.DoesNotContain(onScreen, Window.OpenWindows);
	}

	[Fact]
	public void J6_CalloutTextFromOnScreenControls()
	{
		var solid = Host.ConvertSolid(new EdgeRipWrapper_w(), out var ui, out var callout);
		// No on-screen corner is checked yet, so the callout falls back to the Default string.
		solid.updateManipulatorStrings();
		Assert.Equal("Default", callout.Strings[0]);
		ui.ButtCornerOSW.IsChecked = true;
		solid.updateManipulatorStrings();
		// Host maps SheetMetalUi.ButtCorner to ButtCorner and the separator to |; the gap and
		// ratio come from RipGapOSW and RipOverlapRatioOSW.
		Assert.Equal("ButtCorner | 0.1 | 0.5", callout.Strings[0]);
		Assert.True(solid.IsConvertSolidCmdCoupler());
		solid.destroyOnScreenWnd();
	}

	[Fact]
	public void J7_HemDoneClearsTheFeatureBackFromSketchEdit()
	{
		var hem = new HemCmdCoupler_c { Ui = new HemUi_c(), Feature = new moHem_c(), Request = new HemRequest_c { IsBackFromSketchEditDialog = true } };
		hem.InitWindow(new ResourceCoupler_c());
		Assert.Same(hem.Ui, Assert.IsType<HemDVE_c>(hem.Win).Ui);
		Assert.True(hem.Done());
		Assert.Null(hem.Feature);
		// The hem coupler's createOnScreenWnd adds no window, so the count taken before the call
		// still holds after it.
		int open = Window.OpenWindows.Count;
		hem.createOnScreenWnd(1, 1, new CoreWrapper_w());
		Assert.Equal(open, Window.OpenWindows.Count);
	}

	[Fact]
	public void J8_LoadCouplerCreatesItsParts()
	{
		var load = new LoadSheetMetalCoupler_c();
		Assert.Equal(new[] { typeof(LoadSheetMetalUi_c), typeof(LoadSheetMetalWindow_c), typeof(LoadSheetMetalOperation_c) }, new[] { load.m_ui.GetType(), load.m_win.GetType(), load.m_op.GetType() });
	}

	[Fact]
	public void J9_OkAndCancelCloseTheHemSketchEditDialog()
	{
		// A bare CmdCoupler_c is enough to build the coupler for OK and Cancel.
		var sheetMetal = new SheetMetalCmdCoupler_c(new CmdCoupler_c());
		foreach (Action<ISheetMetalCmdCoupler> command in new Action<ISheetMetalCmdCoupler>[] { c => c.onOkCommand(), c => c.onCancelCommand() })
		{
			// A fresh dialog is set on each pass, because the previous command closed the last one
			// and cleared the field.
			sheetMetal.m_hemSketchEditDialog = new HemSketchEditDialog();
			var dialog = sheetMetal.m_hemSketchEditDialog;
			command(sheetMetal);
			// The dialog was never shown, but its constructor added it to OpenWindows, so this
			// checks that the command closed it.
			Assert.DoesNotContain(dialog, Window.OpenWindows);
			Assert.Null(sheetMetal.m_hemSketchEditDialog);
		}
	}
}
