// Plain stand-in for the CAD host's sheet-metal features and operations: empty.
namespace SheetMetalOperation
{
	public class moHem_c
	{
	}

	public class HemOperation_c
	{
	}

	public class moSolidToSheetMetal_c
	{
	}

	public class SolidToSheetMetalOperation_c
	{
	}

	public class LoadSheetMetalOperation_c
	{
	}
}
