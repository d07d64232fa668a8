/*
 * Tests pin wiring on Box components, each of which carries one source, one sink, one multi-sink
 * and one state pin. Root makes a named component inside a new container, so pins get
 * root-qualified names such as R.A.Out. A Box opened with MakeVCLInstance gets a native object and
 * registers its pins; a Box built with open set to false stays without one. Registered scans the
 * global pin registry, and the tests dispose their boxes so that pins and dispatchers leave it.
 */
using System.ComponentModel;
using OpenWire.Proxy;
using Vcl;
using Xunit;

// A component with pins as the library's callers write them: pin fields made with (this, name).
public class Box : VclComponent
{
	SourcePin fOut; SinkPin fIn; MultiSinkPin fMulti; StatePin fState;

	public Box(IComponent root, string name, bool open = true) : base(root)
	{
		// The pins are created before the component joins the container and before any native
		// object is opened.
		fOut = new SourcePin(this, "Out");
		fIn = new SinkPin(this, "In");
		fMulti = new MultiSinkPin(this, "Multi");
		fState = new StatePin(this, "State");
		root.Site.Container.Add(this, name);
		if (open)
			MakeVCLInstance(false);
	}

	public SourcePin Out { get { return fOut; } }
	public SinkPin In { get { return fIn; } }
	public MultiSinkPin Multi { get { return fMulti; } }
	public StatePin State { get { return fState; } }
	public override void MakeVCLInstance(bool FromAddRange) { OpenVcl("TBox", false, true); }
}

public class PinTests
{
	internal static Component Root(string name)
	{
		Component root = new Component();
		// Adding the root to the container gives it its name, which prefixes the pins' root names.
		new Container().Add(root, name);
		return root;
	}

	static bool Registered(Pin pin)
	{
		for (int i = 0; i < Pin.AllPinsCount; i++)
			if (Pin.get_AllPins(i) == pin)
				return true;
		return false;
	}

	[Fact]
	public void SourceAndSinkPinsWireFromEitherSide()
	{
		Component root = Root("W");
		Box a = new Box(root, "A"), b = new Box(root, "B"), c = new Box(root, "C");
		Assert.True(a.Out.Connect(b.In));
		Assert.True(c.In.Connect(a.Out));
		Assert.True(a.Out.IsConnectedTo(c.In) && b.In.IsConnectedTo(a.Out));
		// Connections keep the order they were made in, whichever side called Connect.
		Assert.Equal(new Pin[] { b.In, c.In }, new[] { a.Out[0], a.Out[1] });
		Assert.True(a.Out.CanConnectAfter(b.Multi, b.In));
		// ConnectAfter inserts B.Multi right after B.In, at index 1, and records B.In as its
		// after-pin. C.In moves to index 2.
		Assert.True(a.Out.ConnectAfter(b.Multi, b.In));
		Assert.Same(b.Multi, a.Out[1]);
		Assert.Same(b.In, a.Out.get_AfterPins(1));
		Assert.Null(a.Out.get_AfterPins(0));
		Assert.Equal(3, a.Out.AllConnectedPinCount);
		Assert.True(c.State.Connect(b.State) && b.State.IsConnected());

		// A sink has one source: connecting it elsewhere drops the first.
		Assert.True(c.In.Connect(b.Out));
		Assert.False(a.Out.IsConnectedTo(c.In));
		// Also when the source wired it with ConnectAfter, as restored wiring does.
		Box d = new Box(root, "D");
		Assert.True(a.Out.ConnectAfter(d.In, b.Multi) && d.In.Connect(c.Out));
		Assert.False(a.Out.IsConnectedTo(d.In));
		d.Dispose();
		// Removing B.In moves B.Multi to index 0 and clears its after-pin, because that pin is no
		// longer connected.
		b.In.Disconnect();
		Assert.False(b.In.IsConnected());
		Assert.Equal(new Pin[] { b.Multi }, new[] { a.Out[0] });
		Assert.Null(a.Out.get_AfterPins(0));
		a.Dispose(); b.Dispose(); c.Dispose();
	}

	[Fact]
	public void StateDispatchersHoldTheirPinsInOrder()
	{
		Component root = Root("S");
		Box a = new Box(root, "A"), b = new Box(root, "B"), c = new Box(root, "C"), d = new Box(root, "D");
		int before = StateDispatcher.DispatcherCount;
		Assert.True(a.State.ConnectByState(b.State));
		Assert.True(a.State.IsStateConnected() && a.State.IsConnectedByStateTo(b.State));
		StateDispatcher s = a.State.get_Dispatchers(0);
		// A new dispatcher is appended to the global list, so it sits at the count taken
		// beforehand.
		Assert.Same(s, StateDispatcher.get_Dispatchers(before));
		Assert.True(c.State.CanConnectToState(s) && c.State.ConnectToState(s));
		Assert.True(d.State.ConnectToStateAfter(s, a.State));
		// B.Out and B.In are linked by a dispatcher of their own, which leaves s with its four
		// members.
		Assert.True(b.Out.ConnectByStateAfter(b.In, b.Out) && b.Out.IsConnectedByStateTo(b.In));
		// ConnectToStateAfter put D.State right after A.State, which pushes B and C back.
		Assert.Equal(new Pin[] { a.State, d.State, b.State, c.State }, new[] { s[0], s[1], s[2], s[3] });
		Assert.Same(a.State, s.get_AfterPins(1));
		Assert.True(c.State.IsConnectedToState(s));
		// A pin already in the dispatcher can neither be added again nor reported as addable.
		Assert.False(c.State.CanConnectToState(s) || c.State.ConnectToState(s));
		// The count is of the dispatcher's other members: D, B and C.
		Assert.Equal(3, a.State.AllConnectedPinCount);

		Assert.False(StateDispatcher.IsUniqueName(s.Name));
		s.Name = "Clock";
		Assert.Equal("Clock", s.Name);
		Assert.True(StateDispatcher.IsUniqueName("Other"));
		a.Dispose(); b.Dispose(); c.Dispose(); d.Dispose();
		// Disposing all four boxes removes both dispatchers made here: s and the one joining B's
		// own pins.
		Assert.Equal(before, StateDispatcher.DispatcherCount);
	}

	[Fact]
	public void OpenedPinsAreRegisteredByNameAndLeaveWithTheirComponent()
	{
		Component root = Root("R");
		Box a = new Box(root, "A"), b = new Box(root, "B"), closed = new Box(root, "Z", false);
		Assert.True(Registered(a.Out) && Registered(b.State));
		Assert.False(Registered(closed.Out));
		Assert.Equal("Out", a.Out.Name);
		Assert.Equal("A.Out", a.Out.FullName);
		Assert.Equal("R.A", a.Out.RootOwnerName);
		Assert.Equal("R.A.Out", a.Out.RootFullName);
		// With a null root the name must be root-qualified. With a root the name is resolved
		// relative to that root, so B.In alone finds nothing globally.
		Assert.Same(a.Out, Pin.GetPinByName("R.A.Out", null));
		Assert.Same(b.In, Pin.GetPinByName("B.In", root));
		Assert.Null(Pin.GetPinByName("B.In", null));

		// The engine's notices: a dispatcher made and deleted, pins deleted with their object.
		a.State.ConnectByState(b.State);
		int dispatcher = a.State.get_Dispatchers(0).fHandle;
		a.Dispose();
		Assert.False(Registered(a.Out) || Registered(a.State));
		// The dispatcher's handle stays in the module's table while B.State still belongs to it,
		// and is removed once B is disposed.
		Assert.True(Module1.DispatcherHandles.ContainsKey(dispatcher));
		b.Dispose();
		Assert.False(Module1.DispatcherHandles.ContainsKey(dispatcher));
	}

	[Fact]
	public void LinksMadeBeforeOpeningAreWiredAndAnUnlinkedSourceDropsItsSinks()
	{
		Component root = Root("L");
		Box a = new Box(root, "A", false), b = new Box(root, "B", false), c = new Box(root, "C", false);
		PinLink link = new PinLink();
		a.Out.SetLink(link);
		b.In.SetLink(link);
		c.Multi.SetLink(link);
		// The boxes open in a different order from the one their pins were linked in, and the
		// wiring still appears.
		c.MakeVCLInstance(false);
		a.MakeVCLInstance(false);
		b.MakeVCLInstance(false);
		Assert.True(a.Out.IsConnectedTo(b.In) && a.Out.IsConnectedTo(c.Multi));
		// Taking the source off the link disconnects every sink it reached through the link.
		a.Out.SetLink(null);
		Assert.False(a.Out.IsConnected() || b.In.IsConnected() || c.Multi.IsConnected());
		a.Dispose(); b.Dispose(); c.Dispose();
	}

	[Fact]
	public void ConnectRulesForClosedSelfTwiceAndUnconnectedPins()
	{
		Component root = Root("X");
		Box a = new Box(root, "A"), b = new Box(root, "B"), closed = new Box(root, "Z", false);
		// A pin of a component with no native object: nothing to wire yet, which is no failure.
		Assert.True(a.State.Connect(closed.State));
		Assert.False(a.State.IsConnected() || a.State.CanConnectTo(closed.State));
		// ConnectAfter to a closed component's pin returns false, unlike Connect.
		Assert.False(a.Out.ConnectAfter(closed.In, b.In));

		Assert.False(a.State.CanConnectTo(a.State) || a.State.Connect(a.State));
		Assert.True(a.State.Connect(b.State));
		// A second link to the same pin is refused.
		Assert.False(a.State.CanConnectTo(b.State) || a.State.Connect(b.State));
		Assert.False(a.State.ConnectByState(a.State));
		Assert.Equal(1, a.State.ConnectedPinCount);

		// Disconnecting B's multi-sink, which has no connections, leaves the state link in place.
		b.Multi.Disconnect();
		Assert.True(a.State.IsConnectedTo(b.State));
		a.Dispose(); b.Dispose(); closed.Dispose();
	}
}
