using System;
using System.Runtime.InteropServices;

/// <summary>
/// The collection calls that Vcl.Native.Access and VclCollectionBase name. They are declared for
/// the build; the stand-in does not hold collections yet, and the synchroniser's destructor is
/// the one in Module1.2.cs once that file is built (nothing makes a synchroniser before then).
/// </summary>
internal partial class Module1
{
	[DllImport("VclEngine", EntryPoint = "VCL_Add")]
	public static extern int VCL_Add(int collection);

	[DllImport("VclEngine", EntryPoint = "VCL_Clear")]
	public static extern void VCL_Clear(int collection);

	[DllImport("VclEngine", EntryPoint = "VCL_DeleteItem")]
	public static extern void VCL_Delete(int collection, int index);

	[DllImport("VclEngine", EntryPoint = "VCL_CreateCall")]
	public unsafe static extern int VCL_CreateCall(int library, sbyte* functionName, sbyte* instantiatorName);

	internal static unsafe void* CollectionSynchronizerDeletingDestroy(Vcl.Native.VCLCollectionSynchronizer* self, uint flags)
	{
		throw new NotSupportedException();
	}
}
