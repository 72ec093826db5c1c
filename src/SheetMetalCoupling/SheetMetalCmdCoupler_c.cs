/*
 * Wraps a command coupler and holds an optional hem sketch edit dialog, which both OK and cancel
 * close. Closing nulls the field, so repeated calls do nothing.
 */
using CouplingBase;
using CmdInterface;
using SheetMetalWPF;

namespace SheetMetalCoupling
{
	public partial class SheetMetalCmdCoupler_c : ISheetMetalCmdCoupler
	{
		public CmdCoupler_c m_cmdCoupler;

		public HemSketchEditDialog m_hemSketchEditDialog;

		public SheetMetalCmdCoupler_c(CmdCoupler_c cmdCoupler)
		{
			m_cmdCoupler = cmdCoupler;
		}

		public virtual void onOkCommand()
		{
			DestroyHemSketchEditDialog();
		}

		public virtual void onCancelCommand()
		{
			DestroyHemSketchEditDialog();
		}

		public virtual void DestroyHemSketchEditDialog()
		{
			if (m_hemSketchEditDialog != null)
			{
				m_hemSketchEditDialog.Close();
				m_hemSketchEditDialog = null;
			}
		}
	}
}
