/*
 * Binds the native bitmap's size, pixel-format, buffer-copy and device-context functions from
 * VclEngine under short names, each taking the bitmap's int handle first, and adds a by-value copy
 * for std._Input_buffer.
 */
using System.Runtime.InteropServices;

/// <summary>
/// The native bitmap's engine calls (TVLBasicBitmap) and the copy assignment of std::_Input_buffer.
/// </summary>
internal partial class Module1
{
	[DllImport("VclEngine", EntryPoint = "TVLBasicBitmap_Resize")]
	public static extern void cre(int bitmap, int width, int height);
	[DllImport("VclEngine", EntryPoint = "TVLBasicBitmap_SetSize")]
	public static extern void crf(int bitmap, int width, int height);
	/// <summary>
	/// FromBuffer and ToBuffer exchange pixels through a raw byte pointer that the caller supplies,
	/// together with a scanlineStep passed through as given.
	/// </summary>
	[DllImport("VclEngine", EntryPoint = "TVLBasicBitmap_FromBuffer")]
	public unsafe static extern void crg(int bitmap, byte* buffer, int scanlineStep);
	[DllImport("VclEngine", EntryPoint = "TVLBasicBitmap_ToBuffer")]
	public unsafe static extern void crh(int bitmap, byte* buffer, int scanlineStep);
	[DllImport("VclEngine", EntryPoint = "TVLBasicBitmap_GetDC")]
	public unsafe static extern HDC__* crj(int bitmap);
	[DllImport("VclEngine", EntryPoint = "TVLBasicBitmap_GetPixelFormat")]
	public static extern byte crk(int bitmap);
	[DllImport("VclEngine", EntryPoint = "TVLBasicBitmap_SetPixelFormat")]
	public static extern void crl(int bitmap, byte format);
	[DllImport("VclEngine", EntryPoint = "TVLBasicBitmap_SetHeight")]
	public static extern void crm(int bitmap, int height);
	[DllImport("VclEngine", EntryPoint = "TVLBasicBitmap_SetWidth")]
	public static extern void crn(int bitmap, int width);
	[DllImport("VclEngine", EntryPoint = "TVLBasicBitmap_GetHeight")]
	public static extern int cro(int bitmap);
	[DllImport("VclEngine", EntryPoint = "TVLBasicBitmap_GetWidth")]
	public static extern int crp(int bitmap);

	/// <summary>
	/// Copies the whole struct by value and returns self, as a C++ copy assignment does, so calls
	/// can be chained.
	/// </summary>
	internal static unsafe std._Input_buffer* bba(std._Input_buffer* self, std._Input_buffer* right)
	{
		*self = *right;
		return self;
	}
}
