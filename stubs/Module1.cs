// Plain stand-in for the CAD host: the native code linked into this module, acting on the structs' own fields.
using System.Runtime.InteropServices;
using ATL;

public struct uiBaseDoc_c
{
}

public unsafe struct uiModelDoc_c
{
	public double* GaugeThicknesses;

	public double KFactor;

	public int Is2009Format;
}

public unsafe struct uiConvertSMdata_c
{
	public uiModelDoc_c* Doc;

	public double KFactor;

	public int ExistingGaugeTable;

	public int BendTableNotSelected;
}

public struct uoCalloutManipulator_c
{
}

public static unsafe class Module1
{
	public static bool gc;

	public static bool rg;

	/// <summary>
	/// This stub always hands back zeroed memory from NativeMemory.AllocZeroed, whereas C++
	/// operator new leaves the bytes uninitialized, so code run against the stub may depend on
	/// zeroed fields by accident.
	/// </summary>
	public static void* @new(ulong size) => NativeMemory.AllocZeroed((nuint)size);

	public static void delete(void* block, ulong size) => NativeMemory.Free(block);

	internal static void releaseNativeHandle8(NativeHandle8* handle) => *(long*)handle = 0;

	internal static void releaseNativeRefBlock(NativeRefBlock* block) => *(long*)block = 0;

	public static uiConvertSMdata_c* constructConvertSMdata(uiConvertSMdata_c* data, uiModelDoc_c* doc, int existingGaugeTable = 0)
	{
		*data = new uiConvertSMdata_c { Doc = doc, ExistingGaugeTable = existingGaugeTable };
		return data;
	}

	public static double getGaugeThickness(uiConvertSMdata_c* data, int index) => data->Doc->GaugeThicknesses[index];

	public static double getKFactor(uiConvertSMdata_c* data) => data->KFactor;

	public static void setGaugeTableEnv(uiConvertSMdata_c* data) => data->Doc->KFactor = data->KFactor;

	public static void getGaugeTableEnv(uiConvertSMdata_c* data) => data->KFactor = data->Doc->KFactor;

	public static void setBendTableNotSelected(uiConvertSMdata_c* data) => data->BendTableNotSelected = 1;

	public static int is2009Format(uiConvertSMdata_c* data) => data->Doc->Is2009Format;

	public static void destructConvertSMdata(uiConvertSMdata_c* data) => *data = default;
}
