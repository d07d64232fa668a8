using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vcl;
using Vcl.Native;
using Xunit;

// A control class as callers write them: its native control shows its Text as Caption and its
// BackColor as Color; it has a pin.
public class Knob : VclControl
{
	OpenWire.Proxy.SourcePin fOut;
	public Knob() { fOut = new OpenWire.Proxy.SourcePin(this, "Out"); }
	public OpenWire.Proxy.SourcePin Out { get { return fOut; } }
	public override void MakeVCLInstance(bool FromAddRange) { OpenVcl("TKnob", false, true); }
	protected override int GetIntTextType() { return 1; }
	protected override int GetIntColorType() { return 1; }
}

public class Band : VclCollectionItem
{
	public Band() { }
	public Band(int handle) : base(handle) { }
	public Band(IVclContainer container, string name, Band other) : base(container, name, other) { }
}

public class Bands : VclCollectionProperty<Band>
{
	public Bands(IVclContainer container) : base(container, "Bands") { }
	protected override Band CreateInstance() { return new Band(); }
	protected override Band CreateInstance(int item) { return new Band(item); }
	protected override Band CreateInstance(IVclContainer c, string name, Band other) { return new Band(c, name, other); }
	public void InsertAt(int index, Band item) { Insert(index, item); }
}

public class ControlCollectionTests
{
	static Widget Owner(string name)
	{
		Component root = new Component();
		new Container().Add(root, name);
		return new Widget(root, true);
	}

	// The native items, in order, are the managed ones.
	static void AssertMirrored(Widget w, Bands bands)
	{
		for (int i = 0; i < bands.Count; i++)
			Assert.Equal(bands.GetItem(i).Get_VCL_Handle(), Access.VCL_GetObjectProperty(w.Get_VCL_Handle(), "Bands." + i));
		Assert.Equal(0, Access.VCL_GetObjectProperty(w.Get_VCL_Handle(), "Bands." + bands.Count));
	}

	[Fact]
	public void ControlOnAFormGetsItsNativeControlWithItsTextAndColours()
	{
		// In designer code's order: the native control is made with the window, holding what was set.
		Form form = new Form();
		Knob knob = new Knob { Size = new Size(40, 30), BackColor = Color.Olive };
		knob.BeginInit();
		knob.Text = "Bass";
		form.Controls.Add(knob);
		knob.EndInit();
		Assert.Equal(0, knob.Get_VCL_Handle());
		form.Show();
		int h = knob.Get_VCL_Handle();
		Assert.NotEqual(0, h);
		Assert.Equal("Bass", Access.VCL_GetStringProperty(h, "Caption"));
		Assert.Equal(Color.Olive.ToArgb(), Access.GetFromColorVCL(Access.VCL_GetIntegerProperty(h, "Color")).ToArgb());
		Assert.Equal(h, knob.Get_Own_Handle());
		Assert.Contains(knob.Out, System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(0, OpenWire.Proxy.Pin.AllPinsCount), OpenWire.Proxy.Pin.get_AllPins));
		Assert.Equal(40, Access.VCL_GetIntegerProperty(h, "Width"));
		knob.Text = "Gain";
		knob.BackColor = Color.Navy;
		Assert.Equal("Gain", Access.VCL_GetStringProperty(h, "Caption"));
		Assert.Equal(Color.Navy.ToArgb(), Access.GetFromColorVCL(Access.VCL_GetIntegerProperty(h, "Color")).ToArgb());

		form.Dispose();
		Assert.Equal(0, Module1.VCL_Delete(h));
	}

	[Fact]
	public void CollectionKeepsTheNativeItemsInItsOrder()
	{
		Widget w = Owner("Form7");
		Bands bands = new Bands(w);
		bands.Add();
		bands.Add(new Band());
		bands.AddRange(new[] { new Band(), new Band() });
		Assert.Equal(4, bands.Count);
		AssertMirrored(w, bands);
		Band inserted = new Band();
		bands.InsertAt(1, inserted);
		Assert.Same(inserted, bands.GetItem(1));
		AssertMirrored(w, bands);
		bands.Remove(bands.GetItem(3));
		bands.Remove(0);
		Assert.Equal(3, bands.Count);
		AssertMirrored(w, bands);

		// The owner made again from its binary image brings its items back, in order.
		Access.VCL_SetStringProperty(bands.GetItem(2).Get_VCL_Handle(), "DisplayName", "treble");
		w.BeginInit();
		w.EndInit();
		Assert.NotEqual(0, bands.GetItem(2).Get_VCL_Handle());
		Assert.Equal("treble", Access.VCL_GetStringProperty(bands.GetItem(2).Get_VCL_Handle(), "DisplayName"));
		AssertMirrored(w, bands);
		bands.Clear();
		AssertMirrored(w, bands);
		w.Dispose();
	}

	[Fact]
	public void NativeAddsAndRemovesReachTheCollectionOnce()
	{
		Widget w = Owner("Form8");
		Bands bands = new Bands(w), other = new Bands(Owner("Form9"));
		bands.Add();
		int item = Access.Collection_Add(bands.Get_Own_Handle());
		Assert.Equal(2, bands.Count);
		Assert.Equal(item, bands.GetItem(1).Get_VCL_Handle());
		Access.Collection_Delete(bands.Get_Own_Handle(), 0);
		Assert.Single(bands);
		Assert.Empty(other);
		AssertMirrored(w, bands);

		// A disposed collection hears no more notices.
		int handle = bands.Get_Own_Handle();
		bands.Dispose();
		Access.Collection_Add(handle);
		Assert.Single(bands);
		w.Dispose();
	}

	[Fact]
	public void ComponentJoinsTheNativeListAndLeavesItWhenRemoved()
	{
		Widget w = Owner("Form10");
		VclComponentCollectionBase parts = new VclComponentCollectionBase(w, "Parts");
		Knob knob = new Knob();
		parts.Add(knob);
		Assert.True(knob.GetBelongsToComponentCollection());
		Assert.NotEqual(0, knob.Get_VCL_Handle());
		Assert.Equal(knob.Get_VCL_Handle(), Access.VCL_GetObjectProperty(parts.Get_Own_Handle(), "0"));

		// Leaving the collection with the native control still there, then being removed.
		knob.SetComponentCollection(null, false);
		Assert.False(knob.GetBelongsToComponentCollection());
		parts.Remove(knob);
		Assert.Equal(0, knob.Get_VCL_Handle());
		Assert.Equal(0, Access.VCL_GetObjectProperty(parts.Get_Own_Handle(), "0"));
		// Removed while still in it and added again, it gets a native control again.
		parts.Add(knob);
		parts.Remove(knob);
		parts.Add(knob);
		Assert.Equal(knob.Get_VCL_Handle(), Access.VCL_GetObjectProperty(parts.Get_Own_Handle(), "0"));
		Assert.NotEqual(0, knob.Get_VCL_Handle());
		// One made on a handle alone, with no container, is disposed as well.
		new VclComponentCollectionBase(parts.Get_Own_Handle()).Dispose();
		w.Dispose();
	}
}
