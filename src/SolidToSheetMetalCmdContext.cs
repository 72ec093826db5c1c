/*
 * Maps the solid-to-sheet-metal command to its feature, operation, UI and window types for the
 * base context, each getter returning one fixed Type. ConvertSolidCmdContext_c inherits these
 * mappings.
 */
using System;
using ATL;
using SheetMetalOperation;
using SheetMetalUi;
using SheetMetalWPF;

public class SolidToSheetMetalCmdContext : CouplingBase.CmdContext_c
{
	public override Type FeatureType
	{
		get
		{
			Type result = typeof(moSolidToSheetMetal_c);
			// GC.KeepAlive keeps this instance reachable until the getter has its result.
			GC.KeepAlive(this);
			return result;
		}
	}

	public override Type OperationType
	{
		get
		{
			Type result = typeof(SolidToSheetMetalOperation_c);
			GC.KeepAlive(this);
			return result;
		}
	}

	public override Type UserInterfaceType
	{
		get
		{
			Type result = typeof(SolidToSheetMetalUi_c);
			GC.KeepAlive(this);
			return result;
		}
	}

	public override Type WindowType
	{
		get
		{
			Type result = typeof(SolidToSheetMetalDVE_c);
			GC.KeepAlive(this);
			return result;
		}
	}
}
