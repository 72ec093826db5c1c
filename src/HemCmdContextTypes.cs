/*
 * Supplies the hem command's feature, operation, user interface and window types to the base
 * command context, each getter returning one fixed Type.
 */
using System;
using SheetMetalOperation;
using SheetMetalUi;
using SheetMetalWPF;

public class HemCmdContextTypes : CouplingBase.CmdContext_c
{
	public override Type FeatureType
	{
		get
		{
			Type result = typeof(moHem_c);
			// GC.KeepAlive keeps this instance reachable until the getter has its result.
			GC.KeepAlive(this);
			return result;
		}
	}

	public override Type OperationType
	{
		get
		{
			Type result = typeof(HemOperation_c);
			GC.KeepAlive(this);
			return result;
		}
	}

	public override Type UserInterfaceType
	{
		get
		{
			Type result = typeof(HemUi_c);
			GC.KeepAlive(this);
			return result;
		}
	}

	public override Type WindowType
	{
		get
		{
			Type result = typeof(HemDVE_c);
			GC.KeepAlive(this);
			return result;
		}
	}
}
