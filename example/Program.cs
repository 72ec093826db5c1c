// Does the CAD host's part: creates the contexts and couplers, hands them what the host would, and runs each job.
using CmdInterface;
using CouplingBase;
using SheetMetalCoupling;
using SheetMetalUi;
using SheetMetalWPF;
using SolidCore;
using UiBase;
using EdgeRipWrapper_w = SolidCore.SolidToSheetMetalRequest_c.BendRipMainPacket_c.EdgeRipWrapper_w;

/// <summary>
/// The jobs run in order on shared state: OpenWindows and Module1's flags are static, and later
/// jobs reuse the solid coupler, its UI and the edge rip wrapper.
/// </summary>
static unsafe class Program
{
	static void Main()
	{
		// J1, J2: the host creates each command's UI and feature from the types its context names.
		var hemContext = new HemCmdContext_c();
		var solidContext = new ConvertSolidCmdContext_c();
		int job = 1;
		foreach (CmdContext_c context in new CmdContext_c[] { hemContext, solidContext })
		{
			// The window type is only named, never created, because the window classes'
			// constructors take a UI and a resource coupler.
			object userInterface = Activator.CreateInstance(context.UserInterfaceType);
			object feature = Activator.CreateInstance(context.FeatureType);
			Console.WriteLine($"J{job++} {context.GetType().Name}: feature {feature.GetType().Name}, operation {context.OperationType.Name}, UI {userInterface.GetType().Name}, window {context.WindowType.Name}");
		}

		// J3: a model doc with three gauges, read through the native convert data.
		double* gauges = stackalloc double[] { 0.6, 0.9, 1.2 };
		// The gauges and the doc live on Main's stack, so the address in BaseDoc is valid only
		// while Main runs.
		var doc = new uiModelDoc_c { GaugeThicknesses = gauges, KFactor = 0.44, Is2009Format = 1 };
		// A SolidToSheetMetalRequest_c is what lets the convert data reach the doc; RuleTests
		// shows that with a plain object request the doc is neither read nor written.
		var solid = new ConvertSolidCmdCoupler_c { Request = new SolidToSheetMetalRequest_c(), BaseDoc = (IntPtr)(&doc) };
		var convert = new ConverTOSMCmdCoupler_c(solid);
		IConvertSMCmdCoupler gauge = convert;
		Console.Write($"J3 2009 format before any data: {gauge.is2009Format()}; ");
		// prepareDataForExistingGaugetable resets BendTableNotSelected to 0, so
		// setBandTableNotSelected has to come after it for the print to show 1.
		gauge.prepareDataForExistingGaugetable();
		gauge.setBandTableNotSelected();
		gauge.getGaugeTableEnv();
		Console.WriteLine($"after: {gauge.is2009Format()}; gauges {gauge.getGaugeThickness(0)}, {gauge.getGaugeThickness(1)}, {gauge.getGaugeThickness(2)}; K-factor {gauge.getKFactor()}; bend table not selected {convert.m_convetdata->BendTableNotSelected}");
		// This changes only the convert block; doc.KFactor stays 0.44 until the block is copied
		// back.
		convert.m_convetdata->KFactor = 0.5;
		gauge.setGaugeTableEnv();
		Console.WriteLine($"J3 K-factor 0.5 set back to the doc: {doc.KFactor}");

		// J4: the material's bend tables and two thickness ranges, (0.5, 1.0) and (1.0, 2.0].
		convert.m_bendTablePathFromMaterial = "/tables/";
		convert.m_bendTableNameFromMaterial = "steel";
		convert.m_bendCalTablePathFromMaterial = "/tables/cal/";
		convert.m_bendCalTableNameFromMaterial = "steel-cal";
		// Entry i of each of the four lists makes range i: from-op 1 gives an exclusive lower
		// bound, and from-op 0 would give an inclusive one with no upper bound.
		convert.m_thicknessRangeFromOpArray = new List<int> { 1, 1 };
		convert.m_thicknessRangeFromValArray = new List<double> { 0.5, 1.0 };
		convert.m_thicknessRangeToOpArray = new List<int> { 0, 1 };
		convert.m_thicknessRangeToValArray = new List<double> { 1.0, 2.0 };
		convert.m_thicknessRangeCount = 2;
		// Path and name are joined with no separator and .xls is appended, so the trailing slashes
		// matter: /tables/steel.xls and /tables/cal/steel-cal.xls.
		Console.WriteLine($"J4 bend table {convert.getFullBendTableNameFromMaterial()}, calculation table {convert.getFullBendCalTableNameFromMaterial()}");
		// Traced: 0.8 fits (0.5, 1.0) and gives 0; 1.5 is above 1.0 and at most 2.0, so it gives
		// 1; 3.0 is above both upper bounds and gives -1.
		Console.WriteLine($"J4 thickness 0.8 in range {convert.findThicknessRange(0.8)}, 1.5 in range {convert.findThicknessRange(1.5)}, 3.0 (too thick) in range {convert.findThicknessRange(3.0)}");

		// J5: the convert-solid windows.
		var ui = (SolidToSheetMetalUi_c)Activator.CreateInstance(solidContext.UserInterfaceType);
		solid.Ui = ui;
		solid.InitWindow(new ResourceCoupler_c());
		var wrapper = new EdgeRipWrapper_w();
		solid.createOnScreenWnd(120, 80, wrapper);
		var onScreen = (SolidToSheetMetalOnScreenWnd)Window.OpenWindows[^1];
		Console.WriteLine($"J5 window {solid.Win.GetType().Name}; on-screen window at {onScreen.Left},{onScreen.Top}, shown {onScreen.IsVisible}");
		// While the window is hidden the move is dropped rather than saved, so the first print
		// still shows 120,80; once the window is shown, the same call moves it to 200,150.
		solid.setOnScreenWndVisibility(false);
		solid.setOnScreenWndPos(200, 150);
		Console.Write($"J5 moved while hidden: at {onScreen.Left},{onScreen.Top}, shown {onScreen.IsVisible}; ");
		solid.setOnScreenWndVisibility(true);
		solid.setOnScreenWndPos(200, 150);
		Console.Write($"moved while shown: at {onScreen.Left},{onScreen.Top}; ");
		solid.destroyOnScreenWnd();
		Console.WriteLine($"destroyed, open: {Window.OpenWindows.Contains(onScreen)}");

		// J6: the callout text, from the on-screen controls and the host's string table.
		ui.Strings["Default"] = "Default rip";
		ui.Strings["SheetMetalUi.ButtCorner"] = "Butt";
		ui.Strings["SheetMetalUi.OverlapCorner"] = "Overlap";
		ui.Strings["SheetMetalUi.UnderlapCorner"] = "Underlap";
		ui.Strings["SheetMetalUi.RipSeparator"] = "|";
		ui.RipGapOSW.Value = "0.1";
		ui.RipOverlapRatioOSW.Value = "0.5";
		var callout = new CalloutManipulatorCoupler_c();
		solid.SetManipulatorCoupler(callout);
		solid.createOnScreenWnd(120, 80, wrapper);
		// Only one corner is checked on each pass, giving Butt | 0.1 | 0.5, then Overlap and
		// Underlap with the same gap and ratio.
		foreach (var corner in new[] { ui.ButtCornerOSW, ui.OverlapCornerOSW, ui.UnderlapCornerOSW })
		{
			corner.IsChecked = true;
			solid.updateManipulatorStrings();
			Console.WriteLine($"J6 callout: {callout.Strings[0]}");
			corner.IsChecked = false;
		}
		// With rg set, the update copies the main dialog's default gap and ratio into the edge rip
		// wrapper, and the checked main-dialog OverlapCorner sets RipType to 1, so this prints
		// 0.2, 0.6 and 1.
		Module1.rg = true;
		ui.DefaultRipGap.Value = "0.2";
		ui.DefaultRipOverlapRatio.Value = "0.6";
		ui.OverlapCorner.IsChecked = true;
		solid.updateManipulatorStrings();
		Console.WriteLine($"J6 no corner on screen: {callout.Strings[0]}; edge rip takes the main dialog's: gap {wrapper.Gap}, ratio {wrapper.RipOverlapRatio}, type {wrapper.RipType}");
		Module1.rg = false;
		// With gc set, the update writes no callout text, so the callout keeps the previous
		// update's text even though ButtCornerOSW is checked; each flag is cleared after use
		// because later code shares it.
		Module1.gc = true;
		ui.ButtCornerOSW.IsChecked = true;
		solid.updateManipulatorStrings();
		Console.WriteLine($"J6 with gc set the callout stays: {callout.Strings[0]}; convert-solid coupler {solid.IsConvertSolidCmdCoupler()}");
		Module1.gc = false;
		solid.destroyOnScreenWnd();

		// J7: the hem command, back from the sketch edit dialog.
		var hem = new HemCmdCoupler_c
		{
			Ui = (UserInterface_c)Activator.CreateInstance(hemContext.UserInterfaceType),
			Feature = Activator.CreateInstance(hemContext.FeatureType),
			Request = new HemRequest_c { IsBackFromSketchEditDialog = true },
		};
		hem.InitWindow(new ResourceCoupler_c());
		hem.createOnScreenWnd(10, 10, wrapper);
		// Done runs inside the string before the feature check, so that check sees Feature already
		// cleared; the hem coupler's createOnScreenWnd added no window to the count.
		Console.WriteLine($"J7 window {hem.Win.GetType().Name}; done {hem.Done()}, feature cleared {hem.Feature == null}; open on-screen windows {Window.OpenWindows.Count}");

		// J8: the load coupler.
		var load = new LoadSheetMetalCoupler_c();
		Console.WriteLine($"J8 load coupler: UI {load.m_ui.GetType().Name}, window {load.m_win.GetType().Name}, operation {load.m_op.GetType().Name}");

		// J9: OK and Cancel each close the hem sketch edit dialog that the host opened.
		var sheetMetal = new SheetMetalCmdCoupler_c(hem);
		ISheetMetalCmdCoupler commands = sheetMetal;
		foreach (Action command in new Action[] { commands.onOkCommand, commands.onCancelCommand })
		{
			// A new dialog is made on each pass, because each command closes the dialog and clears
			// the held reference.
			var dialog = new HemSketchEditDialog();
			dialog.Show();
			sheetMetal.m_hemSketchEditDialog = dialog;
			command();
			Console.WriteLine($"J9 {command.Method.Name}: dialog open {Window.OpenWindows.Contains(dialog)}, held {sheetMetal.m_hemSketchEditDialog != null}");
		}
	}
}
