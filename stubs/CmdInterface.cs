// Plain stand-in for the CAD host's command interfaces: only what the example calls through them.
namespace CmdInterface
{
	public interface IConvertSMCmdCoupler
	{
		void prepareDataForExistingGaugetable();

		void setBandTableNotSelected();

		double getGaugeThickness(int seletedGaugeIndex);

		double getKFactor();

		void setGaugeTableEnv();

		void getGaugeTableEnv();

		bool is2009Format();
	}

	public interface ISheetMetalCmdCoupler
	{
		void onOkCommand();

		void onCancelCommand();
	}

	public interface IManipulatorCoupler
	{
	}
}
