/*
 * Declares the engine's exported functions that the sub-object wrappers call: layer, image, point,
 * size, point-list, colour-list, single-array and transparent-control members, and start, stop and
 * queue calls for the complex and filter components. Each function is bound from the VclEngine
 * library by an explicit entry point of the form Class_Method and takes the object's int handle as
 * its first argument. Boolean results are marshalled as a single byte, file names and formats
 * travel as raw sbyte pointers, and coordinates and sizes travel as float.
 */
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab.Native
{
	/// <summary>
	/// The engine calls of the sub-object wrappers that Module1 does not already declare, named
	/// <c>Class_Method</c> as the engine exports them; the first argument is the object's handle.
	/// </summary>
	internal static unsafe class NativeMethods
	{
		/// <summary>
		/// UnmanagedType.U1 reads the result as one byte, zero meaning false; without it the
		/// default bool marshalling would read a four-byte value.
		/// </summary>
		[DllImport("VclEngine", EntryPoint = "TLPDrawLayer_GetHasEnable")] [return: MarshalAs(UnmanagedType.U1)]
		public static extern bool TLPDrawLayer_GetHasEnable(int Instance);
		[DllImport("VclEngine", EntryPoint = "TLPDrawLayer_GetCanDisable")] [return: MarshalAs(UnmanagedType.U1)]
		public static extern bool TLPDrawLayer_GetCanDisable(int Instance);
		[DllImport("VclEngine", EntryPoint = "TLPLayerCollectionItem_SetLayerIndex")]
		public static extern void TLPLayerCollectionItem_SetLayerIndex(int Instance, int AValue);
		[DllImport("VclEngine", EntryPoint = "TLPLayerCollectionItem_GetLayerIndex")]
		public static extern int TLPLayerCollectionItem_GetLayerIndex(int Instance);
		/// <summary>
		/// FileName is a raw pointer to a byte string that the caller keeps alive for the call; no
		/// string marshalling is done on the way in.
		/// </summary>
		[DllImport("VclEngine", EntryPoint = "TLPGPImage_LoadFromFile")]
		public static extern void TLPGPImage_LoadFromFile(int Instance, sbyte* FileName);
		/// <summary>
		/// Format defaults to null, so a caller may pass the file name alone.
		/// </summary>
		[DllImport("VclEngine", EntryPoint = "TLPGPImage_SaveToFile")]
		public static extern void TLPGPImage_SaveToFile(int Instance, sbyte* FileName, sbyte* Format = null);
		/// <summary>
		/// AFormats is passed as a plain int, the same way the instance handle is.
		/// </summary>
		[DllImport("VclEngine", EntryPoint = "TLPGPImage_GetFormats")]
		public static extern void TLPGPImage_GetFormats(int Instance, int AFormats);
		[DllImport("VclEngine", EntryPoint = "TLPGPImage_IsEmpty")] [return: MarshalAs(UnmanagedType.U1)]
		public static extern bool TLPGPImage_IsEmpty(int Instance);
		[DllImport("VclEngine", EntryPoint = "TLPGPImage_Clear")]
		public static extern void TLPGPImage_Clear(int Instance);
		[DllImport("VclEngine", EntryPoint = "TLPGPImage_GetHeight")]
		public static extern int TLPGPImage_GetHeight(int Instance);
		[DllImport("VclEngine", EntryPoint = "TLPGPImage_GetWidth")]
		public static extern int TLPGPImage_GetWidth(int Instance);
		/// <summary>
		/// Point coordinates are single-precision floats in both the getters and the setters.
		/// </summary>
		[DllImport("VclEngine", EntryPoint = "TLPGPPoint_GetX")]
		public static extern float TLPGPPoint_GetX(int Instance);
		[DllImport("VclEngine", EntryPoint = "TLPGPPoint_SetX")]
		public static extern void TLPGPPoint_SetX(int Instance, float AValue);
		[DllImport("VclEngine", EntryPoint = "TLPGPPoint_GetY")]
		public static extern float TLPGPPoint_GetY(int Instance);
		[DllImport("VclEngine", EntryPoint = "TLPGPPoint_SetY")]
		public static extern void TLPGPPoint_SetY(int Instance, float AValue);
		[DllImport("VclEngine", EntryPoint = "TLPGPSize_GetWidth")]
		public static extern float TLPGPSize_GetWidth(int Instance);
		[DllImport("VclEngine", EntryPoint = "TLPGPSize_SetWidth")]
		public static extern void TLPGPSize_SetWidth(int Instance, float AValue);
		[DllImport("VclEngine", EntryPoint = "TLPGPSize_GetHeight")]
		public static extern float TLPGPSize_GetHeight(int Instance);
		[DllImport("VclEngine", EntryPoint = "TLPGPSize_SetHeight")]
		public static extern void TLPGPSize_SetHeight(int Instance, float AValue);
		[DllImport("VclEngine", EntryPoint = "TLPGPPoints_Add")]
		public static extern void TLPGPPoints_Add(int Instance, float X, float Y);
		[DllImport("VclEngine", EntryPoint = "TLPGPColors_Add")]
		public static extern void TLPGPColors_Add(int Instance, int AColor);
		[DllImport("VclEngine", EntryPoint = "TLPGPSingleArray_BeginUpdate")]
		public static extern void TLPGPSingleArray_BeginUpdate(int Instance);
		[DllImport("VclEngine", EntryPoint = "TLPGPSingleArray_EndUpdate")]
		public static extern void TLPGPSingleArray_EndUpdate(int Instance);
		[DllImport("VclEngine", EntryPoint = "TLPTransparentControl_InvalidateBackground")]
		public static extern void TLPTransparentControl_InvalidateBackground(int Instance);
		/// <summary>
		/// ARate travels as a double next to the handle.
		/// </summary>
		[DllImport("VclEngine", EntryPoint = "TSLBasicGenericComplex_SendStartCommand")]
		public static extern void TSLBasicGenericComplex_SendStartCommand(int Instance, double ARate);
		[DllImport("VclEngine", EntryPoint = "TSLBasicGenericComplex_SendStopCommand")]
		public static extern void TSLBasicGenericComplex_SendStopCommand(int Instance);
		[DllImport("VclEngine", EntryPoint = "TSLBasicGenericComplex_ClearQueue")]
		public static extern void TSLBasicGenericComplex_ClearQueue(int Instance);
		/// <summary>
		/// The filter component has the same start, stop and queue trio as the complex one, with
		/// identical signatures.
		/// </summary>
		[DllImport("VclEngine", EntryPoint = "TSLBasicGenericFilter_SendStartCommand")]
		public static extern void TSLBasicGenericFilter_SendStartCommand(int Instance, double ARate);
		[DllImport("VclEngine", EntryPoint = "TSLBasicGenericFilter_SendStopCommand")]
		public static extern void TSLBasicGenericFilter_SendStopCommand(int Instance);
		[DllImport("VclEngine", EntryPoint = "TSLBasicGenericFilter_ClearQueue")]
		public static extern void TSLBasicGenericFilter_ClearQueue(int Instance);
	}
}
