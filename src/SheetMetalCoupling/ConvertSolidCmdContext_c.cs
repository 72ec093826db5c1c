/*
 * Inherits every type mapping from SolidToSheetMetalCmdContext unchanged.
 */
namespace SheetMetalCoupling
{
	public class ConvertSolidCmdContext_c : SolidToSheetMetalCmdContext
	{
	}
}
