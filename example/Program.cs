// Uses the library as a caller does and prints what it computed.
// Usage: SignalLabExample.exe [a1,a2,... b1,b2,...]
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;
using OpenWire.Proxy;
using Vcl;
using Vcl.Native;

// A native component class, as the library's callers write them, with an output and an input pin.
class Meter : VclComponent
{
	/// <summary>
	/// Both pins are created once, in the constructor, with this component as owner and the names
	/// "Out" and "In"; the properties below only hand them out.
	/// </summary>
	SourcePin fOut; SinkPin fIn;
	/// <summary>
	/// The pins are made before MakeVCLInstance is called, so they already exist when the native
	/// instance is opened.
	/// </summary>
	public Meter(IComponent root) : base(root) { fOut = new SourcePin(this, "Out"); fIn = new SinkPin(this, "In"); MakeVCLInstance(false); }
	public SourcePin Out { get { return fOut; } }
	public SinkPin In { get { return fIn; } }
	/// <summary>
	/// FromAddRange is ignored: every call opens the native class "TMeter" with the same two flags.
	/// </summary>
	public override void MakeVCLInstance(bool FromAddRange) { OpenVcl("TMeter", false, true); }
}

static class Program
{
	static RealBuffer MakeBuffer(string text)
	{
		// Values are comma-separated and parsed with the invariant culture, so "2.5" reads as two
		// and a half whatever the machine's locale; an empty or non-numeric entry makes
		// double.Parse throw FormatException.
		double[] values = text.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
		RealBuffer buffer = new RealBuffer();
		// The buffer is sized to the parsed count before the loop writes each index; the default
		// "1,2.5,4" gives three elements.
		buffer.Resize(values.Length);
		for (int i = 0; i < values.Length; i++)
			buffer[i] = values[i];
		return buffer;
	}

	/// <summary>
	/// A native buffer record as the engine hands one to a caller: elements of the given size,
	/// and for a matrix a store of rows x cols zero samples.
	/// </summary>
	static unsafe T* NativeBuffer<T>(uint elementSize, uint rows = 0, uint cols = 0) where T : unmanaged
	{
		// The record lives in unmanaged memory; the initializer leaves FProxy null and Owned 0, so
		// without cols no store is attached. Every record type wraps only the generic record,
		// which is what lets the cast to T* line up.
		TSLVCSimpleGenericBuffer* record = (TSLVCSimpleGenericBuffer*)Marshal.AllocHGlobal(sizeof(TSLVCSimpleGenericBuffer));
		*record = new TSLVCSimpleGenericBuffer { ElementSize = elementSize };
		// Only a matrix gets a store here: RefCount 1, rows * cols elements and Cols set; 8-byte
		// elements with 2 rows and 3 cols make 48 bytes of Data.
		if (cols > 0)
		{
			record->FProxy = (TSLUniVCBufferProxy*)Marshal.AllocHGlobal(sizeof(TSLUniVCBufferProxy));
			*record->FProxy = new TSLUniVCBufferProxy { RefCount = 1, Size = rows * cols, ElementSize = elementSize, Cols = cols };
			record->FProxy->Data = (void*)Marshal.AllocHGlobal((int)(rows * cols * elementSize));
		}
		return (T*)record;
	}

	static string Show(RealBuffer buffer)
	{
		return string.Join(" ", Enumerable.Range(0, (int)buffer.Size).Select(i => buffer[i].ToString(CultureInfo.InvariantCulture)));
	}

	static unsafe int Main(string[] args)
	{
		RealBuffer a = MakeBuffer(args.Length > 0 ? args[0] : "1,2.5,4");
		RealBuffer b = MakeBuffer(args.Length > 1 ? args[1] : "0.5,3,-1");
		Console.WriteLine("a:          " + Show(a));
		Console.WriteLine("b:          " + Show(b));
		Console.WriteLine("a + b:      " + Show(a + b));
		Console.WriteLine("a - b:      " + Show(a - b));
		Console.WriteLine("a * b:      " + Show(a * b));
		Console.WriteLine("mean(a):    " + a.Mean().ToString(CultureInfo.InvariantCulture));
		int index;
		double max = a.Max(&index);
		Console.WriteLine("max(a):     " + max.ToString(CultureInfo.InvariantCulture) + " at " + index);
		int[] rounded = new int[a.Size];
		// The array is pinned so ToInt can write through the pointer; it has one slot per sample
		// of a.
		fixed (int* p = rounded)
			a.ToInt(p, true);
		Console.WriteLine("ToInt(a):   " + string.Join(" ", rounded));
		// 4 is the byte size of one int element.
		IntegerBuffer n = new IntegerBuffer(NativeBuffer<TSLVCSimpleIntegerBuffer>(4));
		n.Resize(rounded.Length);
		for (int i = 0; i < rounded.Length; i++)
			n[i] = rounded[i];
		IntegerBuffer diff = 3 - n;
		Console.WriteLine("3 - int(a): " + string.Join(" ", Enumerable.Range(0, rounded.Length).Select(i => diff[i])));
		// 16 bytes per element: a real and an imaginary double.
		ComplexBuffer z = new ComplexBuffer(NativeBuffer<TSLVCSimpleComplexBuffer>(16));
		z.Set(a, b);
		Console.WriteLine("|a + ib|:   " + Show(z.Magnitude()));
		// The matrix is as wide as the shorter input, so both rows below can be filled from a and
		// b without running past either.
		int cols = (int)Math.Min(a.Size, b.Size);
		RealMatrixBuffer m = new RealMatrixBuffer(NativeBuffer<TSLVCSimpleRealMatrixBuffer>(8, 2, (uint)cols));
		for (int i = 0; i < cols; i++)
		{
			m[0][i] = a[i];
			m[1][i] = b[i];
		}
		RealMatrixBuffer d = 10 - m;
		Console.WriteLine("10 - [a;b]: " + string.Join(" | ", Enumerable.Range(0, 2).Select(r => string.Join(" ", Enumerable.Range(0, cols).Select(c => d[r][c].ToString(CultureInfo.InvariantCulture))))));
		Meter meter = new Meter(new Component());
		Access.VCL_SetStringProperty(meter.Get_VCL_Handle(), "Caption", "Level");
		Access.VCL_SetIntegerProperty(meter.Get_VCL_Handle(), "Gain", 75);
		Console.WriteLine("component:  Caption=" + Access.VCL_GetStringProperty(meter.Get_VCL_Handle(), "Caption")
			+ " Gain=" + Access.VCL_GetIntegerProperty(meter.Get_VCL_Handle(), "Gain"));
		Container form = new Container();
		Component root = new Component();
		form.Add(root, "Form1");
		Meter source = new Meter(root), sink = new Meter(root);
		form.Add(source, "Source");
		form.Add(sink, "Sink");
		// The source's output pin is connected to the sink's input pin before the names are
		// printed.
		source.Out.Connect(sink.In);
		Console.WriteLine("pins:       " + source.Out.FullName + " -> " + source.Out[0].FullName);
		source.Dispose();
		sink.Dispose();
		meter.Dispose();
		return 0;
	}
}
