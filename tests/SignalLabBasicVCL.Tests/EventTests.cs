/*
 * Checks that native start notices and input events reach managed handler objects, and stop once
 * those handlers are unhooked. Each handler class overrides Delegate to log its arguments to the
 * shared Log. It hooks onto a native object with SetReff and unhooks with ClearReff, naming the
 * event each time. The tests fire events through the engine's VCL_RaiseEvent entry point or a
 * SendStartCommand call, then compare log lines. Log is static and grows across tests, so
 * assertions look only at its newest lines, or at its count before and after a call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab.Native;
using Vcl;
using Xunit;
using UL = Ixvotix.SignalLab.Native.ULBasicControl;

namespace Ixvotix.SignalLab.Native.Tests;

// Handlers as the library's callers write them: each logs what reaches its Delegate.
static class Log { public static List<string> Lines = new List<string>(); public static string Last => Lines[Lines.Count - 1]; }
/// <summary>
/// Each handler passes null to its base constructor. Its log line starts with a tag for its class,
/// then the sender handle and the arguments.
/// </summary>
class FilterStart : SLBasicGenericFilter._StartNotifyBase_ { public FilterStart() : base(null) { } public override void Delegate(int s, double r) { Log.Lines.Add("Filter " + s + " " + r); } }
class ComplexStart : SLBasicGenericComplex._StartNotifyBase_ { public ComplexStart() : base(null) { } public override void Delegate(int s, double r) { Log.Lines.Add("Complex " + s + " " + r); } }
class IntStart : SLBasicGenericInt._StartNotifyBase_ { public IntStart() : base(null) { } public override void Delegate(int s, double r) { Log.Lines.Add("Int " + s + " " + r); } }
class RealStart : SLBasicGenericReal._StartNotifyBase_ { public RealStart() : base(null) { } public override void Delegate(int s, double r) { Log.Lines.Add("Real " + s + " " + r); } }
class GenStart : SLCommonGen._StartNotifyBase_ { public GenStart() : base(null) { } public override void Delegate(int s, double r) { Log.Lines.Add("Gen " + s + " " + r); } }
class RealEvent : SLBasicGenericReal._EventHandlerBase_ { public RealEvent() : base(null) { } public override void Delegate(int s) { Log.Lines.Add("Event " + s); } }
/// <summary>
/// Logs the key, then sets it to zero through the ref parameter, so the test can see that change in
/// the caller's variable.
/// </summary>
class Key : UL._KeyEventHandlerBase_ { public Key() : base(null) { } public override void Delegate(int s, ref ushort k, byte shift) { Log.Lines.Add("Key " + s + " " + k + " " + shift); k = 0; } }
/// <summary>
/// The signed byte is logged as a char, so 'q' shows as q.
/// </summary>
class KeyPress : UL._KeyPressEventHandlerBase_ { public KeyPress() : base(null) { } public override void Delegate(int s, ref sbyte k) { Log.Lines.Add("KeyPress " + s + " " + (char)k); } }
class Click : UL._EventHandlerBase_ { public Click() : base(null) { } public override void Delegate(int s) { Log.Lines.Add("Click " + s); } }
class Mouse : UL._MouseEventHandlerBase_ { public Mouse() : base(null) { } public override void Delegate(int s, MouseButton b, byte shift, int x, int y) { Log.Lines.Add("Mouse " + s + " " + b + " " + shift + " " + x + " " + y); } }
class MouseMove : UL._MouseMoveEventHandlerBase_ { public MouseMove() : base(null) { } public override void Delegate(int s, byte shift, int x, int y) { Log.Lines.Add("Move " + s + " " + shift + " " + x + " " + y); } }

/// <summary>
/// Unsafe because the input test passes the addresses of local variables as event arguments.
/// </summary>
public unsafe class EventTests
{
	// The host's part: input on a native control raises its event.
	[DllImport("VclEngine", EntryPoint = "VCL_RaiseEvent")]
	static extern int RaiseEvent(int handle, string name, IntPtr a, IntPtr b, IntPtr c, IntPtr d);

	/// <summary>
	/// Each call gives a new native object for a test to hook.
	/// </summary>
	static int NewObject() { return Module1.VCL_NewComponent(null, 0, 0, false); }

	[Fact]
	public void StartNoticesAndEventsReachTheirHandlersUntilUnhooked()
	{
		FilterStart f = new FilterStart(); ComplexStart x = new ComplexStart(); IntStart i = new IntStart(); RealStart r = new RealStart(); GenStart g = new GenStart();
		// Pairs each handler's SetReff and ClearReff so the loop can run the same hook, fire,
		// unhook and fire again steps over all five start-notice types.
		var hooks = new (Action<int, string> set, Action<int, string> clear)[] {
			(f.SetReff, f.ClearReff), (x.SetReff, x.ClearReff), (i.SetReff, i.ClearReff), (r.SetReff, r.ClearReff), (g.SetReff, g.ClearReff) };
		int rate = 1000;
		foreach (var hook in hooks)
		{
			int h = NewObject();
			hook.set(h, "OnStart");
			// rate goes up before each send, so each pass logs a rate no earlier pass used: 1001
			// for the first handler, 1002 for the next. This way EndsWith cannot match a stale
			// line.
			TSLBasicGenericComplex.SendStartCommand(h, ++rate);
			Assert.EndsWith(" " + h + " " + rate, Log.Last);
			hook.clear(h, "OnStart");
			int count = Log.Lines.Count;
			// Every handler type is first sent its notice through TSLBasicGenericComplex and then
			// checked through TSLBasicGenericFilter, so the sending class need not match the
			// handler's.
			TSLBasicGenericFilter.SendStartCommand(h, rate);
			Assert.Equal(count, Log.Lines.Count);
		}
		int c = NewObject();
		RealEvent e = new RealEvent();
		e.SetReff(c, "OnChange");
		// VCL_RaiseEvent is expected to return 1 while a handler is hooked and 0 once ClearReff
		// has run.
		Assert.Equal(1, RaiseEvent(c, "OnChange", IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero));
		Assert.Equal("Event " + c, Log.Last);
		e.ClearReff(c, "OnChange");
		Assert.Equal(0, RaiseEvent(c, "OnChange", IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero));
	}

	[Fact]
	public void ControlInputReachesKeyMouseAndEventHandlers()
	{
		int h = NewObject();
		new Key().SetReff(h, "OnKeyDown");
		new KeyPress().SetReff(h, "OnKeyPress");
		new Click().SetReff(h, "OnClick");
		new Mouse().SetReff(h, "OnMouseDown");
		new MouseMove().SetReff(h, "OnMouseMove");
		ushort key = 65;
		sbyte ch = (sbyte)'q';
		// OnKeyDown gets a pointer to key and a shift of 1. The Key handler zeroes the key, and
		// the last assertion reads that back from the local.
		RaiseEvent(h, "OnKeyDown", (IntPtr)(&key), (IntPtr)1, IntPtr.Zero, IntPtr.Zero);
		RaiseEvent(h, "OnKeyPress", (IntPtr)(&ch), IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
		RaiseEvent(h, "OnClick", IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
		// The mouse arguments are button, shift, x and y; button 1 is expected to log as Right.
		RaiseEvent(h, "OnMouseDown", (IntPtr)1, (IntPtr)2, (IntPtr)10, (IntPtr)20);
		// OnMouseMove takes shift, x and y, and its fourth argument is zero.
		RaiseEvent(h, "OnMouseMove", (IntPtr)4, (IntPtr)5, (IntPtr)6, IntPtr.Zero);
		// GetRange takes the last five lines, which must be in firing order.
		Assert.Equal(new[] { "Key " + h + " 65 1", "KeyPress " + h + " q", "Click " + h, "Mouse " + h + " Right 2 10 20", "Move " + h + " 4 5 6" },
			Log.Lines.GetRange(Log.Lines.Count - 5, 5));
		Assert.Equal(0, key);
	}

	[Fact]
	public void ClearReffWithAZeroHandleAndDisposeTwiceFreeTheRecordOnce()
	{
		int h = NewObject();
		IntStart first = new IntStart(), second = new IntStart();
		first.SetReff(h, "OnStart");
		// ClearReff runs first with a zero handle and then with the real one. The second handler
		// is then disposed twice and cleared after that. None of these calls may throw, and the
		// final notice must add no line, so neither handler is still hooked.
		first.ClearReff(0, "OnStart");
		first.ClearReff(h, "OnStart");
		second.SetReff(h, "OnStart");
		second.Dispose();
		second.Dispose();
		second.ClearReff(h, "OnStart");
		int count = Log.Lines.Count;
		TSLBasicGenericFilter.SendStartCommand(h, 1);
		Assert.Equal(count, Log.Lines.Count);
	}
}
