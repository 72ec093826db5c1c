/*
 * Uses the hem type mappings from HemCmdContextTypes with no additions.
 */
namespace SheetMetalCoupling
{
	public class HemCmdContext_c : HemCmdContextTypes
	{
	}
}
