/*
 * Checks that a PinListOwner's pins track the count the native engine reports, and that saved
 * wiring comes back when components are rebuilt. Mixer makes its list before it joins the
 * container and opens its native object. Registered scans the global pin registry. Save and Load
 * pass PinConnections through BinaryFormatter, which is how the second test carries wiring from
 * one set of components to the next.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using OpenWire;
using OpenWire.Proxy;
using Vcl;
using Vcl.Native;
using Xunit;

// A component with a pin list whose count it sets.
public class Mixer : VclComponent
{
	PinListOwner fInputs;

	public Mixer(IComponent root, string name) : base(root)
	{
		fInputs = new PinListOwner(this, "Inputs");
		root.Site.Container.Add(this, name);
		MakeVCLInstance(false);
	}

	public PinListOwner Inputs { get { return fInputs; } }
	public override void MakeVCLInstance(bool FromAddRange) { OpenVcl("TMixer", false, true); }
}

public class PinListTests
{
	static bool Registered(Pin pin)
	{
		return Enumerable.Range(0, Pin.AllPinsCount).Any(i => Pin.get_AllPins(i) == pin);
	}

	static byte[] Save(PinConnections data)
	{
		MemoryStream stream = new MemoryStream();
		new BinaryFormatter().Serialize(stream, data);
		return stream.ToArray();
	}

	static PinConnections Load(byte[] data)
	{
		return (PinConnections)new BinaryFormatter().Deserialize(new MemoryStream(data));
	}

	[Fact]
	public void PinListFollowsTheEngineCount()
	{
		Component root = PinTests.Root("PL");
		Mixer m = new Mixer(root, "M");
		Box a = new Box(root, "A");
		// The list's pin type is set on the native side first, so the pins created for the new
		// count are sink pins.
		Access.VCL_SetIntegerProperty(m.Get_VCL_Handle(), "Inputs.PinType", (int)PIN_TYPE.PIN_TYPE_SINKPIN);
		m.Inputs.Count = 3;
		Pin[] pins = m.Inputs.Cast<Pin>().ToArray();
		Assert.Equal(new[] { "Inputs.0", "Inputs.1", "Inputs.2" }, pins.Select(p => p.Name));
		Assert.All(pins, p => Assert.IsType<SinkPin>(p));
		Assert.True(pins.All(Registered));
		Assert.True(a.Out.Connect(pins[1]) && a.Out.Connect(pins[2]));
		Assert.Equal("M.Inputs.1", a.Out[0].FullName);

		// Shrinking removes the last pins. Pin 0 stays the same object, and the dropped pins are
		// disconnected and unregistered.
		m.Inputs.Count = 1;
		Assert.Equal(1, ((PinList)m.Inputs).Count);
		Assert.Equal(new[] { pins[0] }, m.Inputs.Cast<Pin>());
		Assert.False(a.Out.IsConnected() || Registered(pins[1]) || Registered(pins[2]));
		m.Inputs.Count = 2;
		// A negative count is ignored and the list keeps its 2 pins. Inputs.1 is a newly made pin
		// and is registered.
		m.Inputs.Count = -1;
		Assert.Equal(2, ((PinList)m.Inputs).Count);
		Assert.Equal("Inputs.1", m.Inputs[1].Name);
		Assert.True(Registered(m.Inputs[1]) && a.Out.Connect(m.Inputs[1]));

		Pin second = m.Inputs[1];
		// An exchange notice for positions 0 and 1 swaps the existing pin objects rather than
		// making new ones.
		m.Inputs.IntNotify(EVCL_PINLIST_ACTION.VCL_PINLIST_NOTIFY_EXCHANGE, m.Inputs.Get_VCL_Handle(), 0, 1);
		Assert.Same(second, m.Inputs[0]);
		// A list whose connection data was set to null still grows with the engine's notices.
		m.Inputs.ConnectionData = null;
		m.Inputs.Count = 3;
		Assert.True(Registered(m.Inputs[2]));
		// Disposing the list unregisters the pins it held, including one moved by the exchange.
		m.Inputs.Dispose();
		Assert.False(Registered(pins[0]) || Registered(second));
		m.Dispose(); a.Dispose();
	}

	[Fact]
	public void SavedWiringIsRestoredOnFreshComponentsAsTheirPinsAppear()
	{
		Component root = PinTests.Root("SR");
		Mixer m = new Mixer(root, "M");
		Box a = new Box(root, "A"), b = new Box(root, "B"), d = new Box(root, "D");
		// Entries with no pin's group marker wait while the list has no pin to take them.
		string[] entries = { "SR.A.Out" };
		// The same array comes back, showing the entries were stored as given.
		Assert.Same(entries, m.Inputs.SetConnections(entries));
		m.Inputs.Count = 2;
		a.Out.Connect(m.Inputs[0]);
		a.Out.ConnectAfter(b.In, m.Inputs[0]);
		b.Out.Connect(m.Inputs[1]);
		a.State.ConnectByState(b.State);
		StateDispatcher s = a.State.get_Dispatchers(0);
		s.Name = "Clk";
		d.State.ConnectToStateAfter(s, a.State);
		// Each other member once, after its after-pin.
		Assert.Equal(new[] { "@SR.A", "^Clk", "~SR.A.State", "SR.D.State", "SR.B.State" }, a.State.GetConnections());
		// Entries start with @ and the owner's root name. A ~ entry names the after-pin of the
		// entry that follows it, and a ^ entry gives a dispatcher's name.
		Assert.Equal(new[] { "@SR.A", "SR.M.Inputs.0", "~SR.M.Inputs.0", "SR.B.In" }, a.Out.GetConnections());
		byte[] output = Save(a.Out.ConnectionData), inputs = Save(m.Inputs.ConnectionData), state = Save(b.State.ConnectionData);
		m.Dispose(); a.Dispose(); b.Dispose(); d.Dispose();

		// The new root gets the same name, so saved root-qualified names such as SR.A.Out resolve
		// again.
		root = PinTests.Root("SR");
		a = new Box(root, "A");
		a.Out.ConnectionData = Load(output);
		m = new Mixer(root, "M");
		m.Inputs.ConnectionData = Load(inputs);
		// The entry for A.Out resolves only once the list's pins appear. The resolved name is then
		// removed from A's pending list.
		m.Inputs.Count = 2;
		Assert.True(a.Out.IsConnectedTo(m.Inputs[0]));
		// B's pins are not there yet: its entries are kept.
		Assert.Equal(new[] { "@SR.A", "~SR.M.Inputs.0", "SR.B.In" }, a.Out.ConnectionData.fConnections);
		b = new Box(root, "B");
		b.State.ConnectionData = Load(state);
		// With B present, M's saved data wires B.Out to Inputs.1, and A.Out's pending entries
		// finish, which clears its list.
		Assert.True(b.Out.IsConnectedTo(m.Inputs[1]));
		Assert.Null(a.Out.ConnectionData.fConnections);
		Assert.Equal(new[] { m.Inputs[0], b.In }, new[] { a.Out[0], a.Out[1] });
		Assert.Same(m.Inputs[0], a.Out.get_AfterPins(1));
		Assert.True(b.State.IsConnectedByStateTo(a.State));
		// D does not exist yet, so B's state entries wait.
		Assert.Equal(new[] { "@SR.B", "^Clk", "~SR.A.State", "SR.D.State" }, b.State.ConnectionData.fConnections);
		d = new Box(root, "D");
		s = b.State.get_Dispatchers(0);
		Assert.Equal("Clk", s.Name);
		// The dispatcher is rebuilt from B's side: B comes first, then A, then D placed after A.
		Assert.Equal(new[] { b.State, a.State, d.State }, new[] { s[0], s[1], s[2] });
		Assert.Same(a.State, s.get_AfterPins(2));
		m.Dispose(); a.Dispose(); b.Dispose(); d.Dispose();
	}
}
