// The native types that the engine calls in Module1.cs name, declared in their plainest form:
// handles the managed side only passes on, and the records the engine fills.
using System.Runtime.InteropServices;

public struct HWND__ { public int unused; }
public struct HBITMAP__ { public int unused; }

public enum EVCL_COLLECTION_ACTION
{
	cca_notify_add,
	cca_notify_remove
}

public enum PIN_TYPE
{
	PIN_TYPE_PIN,
	PIN_TYPE_SOURCEPIN,
	PIN_TYPE_SINKPIN
}

/// <summary>
/// The shared, reference-counted sample store behind a buffer: RefCount buffers point at it,
/// Data holds Size elements of ElementSize bytes (native memory). A matrix store also keeps its
/// column count in Cols (its rows are Size / Cols); other stores leave it 0.
/// </summary>
public unsafe struct TSLUniVCBufferProxy
{
	public int RefCount;
	public uint Size;
	public uint ElementSize;
	public void* Data;
	public uint Cols;
}

internal static class Progress
{
	internal enum State { Uninitialized, Initializing, Initialized }
}

public struct _s__ThrowInfo { public int unused; }
public struct _EXCEPTION_POINTERS { public int unused; }

/// <summary>A slot that keeps a managed collection alive for the engine (a GCHandle).</summary>
public struct hp { public int Handle; }

namespace Vcl.Native
{
	public struct VCLCollectionSynchronizer { public int unused; }
}

namespace b
{
	public struct ad { public int unused; }
}

namespace std
{
	public struct exception { public int unused; }
	public struct locale
	{
		public struct facet { public int unused; }
	}
}

namespace Ixvotix.SignalLab.VclStruct
{
	[StructLayout(LayoutKind.Sequential)]
	public struct TGPBlend { public float Position; public float Value; }
	[StructLayout(LayoutKind.Sequential)]
	public struct TGPPointF { public float X; public float Y; }
	[StructLayout(LayoutKind.Sequential)]
	public struct TGPInterpolationColor { public int Color; public float Position; }
}
