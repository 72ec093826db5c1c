/*
 * Load coupler that builds one sheet-metal UI, window and operation object in its constructor and
 * exposes them as public fields.
 */
using SheetMetalUi;
using SheetMetalWPF;
using SheetMetalOperation;
using CouplingBase;

namespace SheetMetalCoupling
{
	public class LoadSheetMetalCoupler_c : LoadCouplingCoupler_c
	{
		public LoadSheetMetalUi_c m_ui;

		public LoadSheetMetalWindow_c m_win;

		public LoadSheetMetalOperation_c m_op;

		public LoadSheetMetalCoupler_c()
		{
			m_ui = new LoadSheetMetalUi_c();
			m_win = new LoadSheetMetalWindow_c();
			m_op = new LoadSheetMetalOperation_c();
		}
	}
}
