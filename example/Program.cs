// Uses the library as a caller does and prints what it computed.
// Usage: SignalLabExample.exe [a1,a2,... b1,b2,...]
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Ixvotix.SignalLab;
using Vcl;
using Vcl.Native;

// A native component class, as the library's callers write them.
class Meter : VclComponent
{
	public Meter(IComponent root) : base(root) { MakeVCLInstance(false); }
	public override void MakeVCLInstance(bool FromAddRange) { OpenVcl("TMeter", false, true); }
}

static class Program
{
	static RealBuffer MakeBuffer(string text)
	{
		double[] values = text.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
		RealBuffer buffer = new RealBuffer();
		buffer.Resize(values.Length);
		for (int i = 0; i < values.Length; i++)
			buffer[i] = values[i];
		return buffer;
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
		fixed (int* p = rounded)
			a.ToInt(p, true);
		Console.WriteLine("ToInt(a):   " + string.Join(" ", rounded));
		Meter meter = new Meter(new Component());
		Access.VCL_SetStringProperty(meter.Get_VCL_Handle(), "Caption", "Level");
		Access.VCL_SetDoubleProperty(meter.Get_VCL_Handle(), "Gain", 0.75);
		Console.WriteLine("component:  Caption=" + Access.VCL_GetStringProperty(meter.Get_VCL_Handle(), "Caption")
			+ " Gain=" + Access.VCL_GetDoubleProperty(meter.Get_VCL_Handle(), "Gain").ToString(CultureInfo.InvariantCulture));
		meter.Dispose();
		return 0;
	}
}
