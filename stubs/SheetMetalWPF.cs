// Plain stand-in for the CAD host's sheet-metal windows: no WPF, the windows only keep where they stand and
// whether they are shown, and the open ones are listed where the host can read them.
using System.Collections.Generic;
using CouplingBase;
using SolidCore;
using UiBase;

namespace SheetMetalWPF
{
	public class Window
	{
		public static readonly List<Window> OpenWindows = new List<Window>();

		public bool IsVisible;

		public double Left;

		public double Top;

		public Window() => OpenWindows.Add(this);

		public void Show() => IsVisible = true;

		public void Hide() => IsVisible = false;

		public void Close()
		{
			IsVisible = false;
			OpenWindows.Remove(this);
		}
	}

	public class SolidToSheetMetalOnScreenWnd(CoreWrapper_w wrapper) : Window
	{
		public CoreWrapper_w GetWrapper() => wrapper;
	}

	public class HemSketchEditDialog : Window
	{
	}

	public class HemDVE_c(UserInterface_c ui, ResourceCoupler_c resCplr)
	{
		public UserInterface_c Ui = ui;

		public ResourceCoupler_c ResCplr = resCplr;
	}

	public class SolidToSheetMetalDVE_c(UserInterface_c ui, ResourceCoupler_c resCplr)
	{
		public UserInterface_c Ui = ui;

		public ResourceCoupler_c ResCplr = resCplr;
	}

	public class LoadSheetMetalWindow_c
	{
	}
}
