// Plain stand-in for the CAD host's coupling base classes.
using System;
using System.Collections.Generic;
using CmdInterface;
using SolidCore;
using UiBase;

namespace CouplingBase
{
	public abstract class CmdContext_c
	{
		public abstract Type FeatureType { get; }

		public abstract Type OperationType { get; }

		public abstract Type UserInterfaceType { get; }

		public abstract Type WindowType { get; }
	}

	public class CmdCoupler_c
	{
		public object Request;

		// The model doc's address.
		public IntPtr BaseDoc;
	}

	public abstract class FeatureCmdCoupler_c : CmdCoupler_c
	{
		public object Win;

		public UserInterface_c Ui;

		public object Feature;

		public abstract void InitWindow(ResourceCoupler_c resCplr);

		public abstract void createOnScreenWnd(double x, double y, CoreWrapper_w wrapper);

		public abstract void setOnScreenWndPos(double x, double y);

		public abstract void destroyOnScreenWnd();

		public abstract void updateManipulatorStrings();

		public abstract void setOnScreenWndVisibility(bool visible);

		public abstract void SetManipulatorCoupler(IManipulatorCoupler manipCoupler);

		public virtual bool IsConvertSolidCmdCoupler() => false;

		public virtual bool Done() => true;
	}

	public class ResourceCoupler_c
	{
	}

	public class LoadCouplingCoupler_c
	{
	}

	public class CalloutManipulatorCoupler_c : IManipulatorCoupler
	{
		// The callout's text by index, where the host reads it.
		public readonly Dictionary<int, string> Strings = new Dictionary<int, string>();

		public void ForceManipulatorStringChange(int index, string text) => Strings[index] = text;
	}
}
