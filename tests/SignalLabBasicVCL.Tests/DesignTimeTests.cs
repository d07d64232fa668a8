/*
 * Checks the library's design-time parts: converters that turn pens, brushes, fonts, times and
 * component-collection members into constructor calls or strings and back, a font style set during
 * initialisation, colour conversion between .NET and native values, and a collection editor. Owner
 * gives a test a root component named in a new container and a Widget on that root. Remake runs a
 * value through its converter's InstanceDescriptor and invokes it, so each assertion compares the
 * rebuilt value with the one written. Tests that make a widget dispose it at the end.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using Vcl;
using Vcl.Native;
using Xunit;

/// <summary>
/// Binds the generic collection editor to Bands and Band. The test drives it only through AddOne
/// and never opens its form.
/// </summary>
public class BandsEditor : VCLCustomCollectionEditor<Bands, Band>
{
	public BandsEditor() : base(typeof(Bands)) { }

	// What the editor's form does when the user adds an item and closes it.
	public object AddOne(object collection)
	{
		object[] items = GetItems(collection);
		// GetItems gives the current items as an array. A copy one slot longer, with a fresh item
		// of the editor's item type in that last slot, then goes to SetItems, which is expected to
		// return the collection it was given.
		Array.Resize(ref items, items.Length + 1);
		items[items.Length - 1] = CreateInstance(CollectionItemType);
		return SetItems(collection, items);
	}
}

// A component class as callers write them for component collections.
public class Part : VclComponent
{
	/// <summary>
	/// Holds Module1.IFormCount as it was when the parameterless constructor last ran, so a test
	/// can see what the counter held when an editor created a part.
	/// </summary>
	public static int FormCount;

	public Part() { FormCount = Module1.IFormCount; }
	/// <summary>
	/// The root constructor opens the native object at once; the parameterless one only records the
	/// form count.
	/// </summary>
	public Part(IComponent root, bool FormInitSection) : base(root, FormInitSection) { MakeVCLInstance(false); }
	public override void MakeVCLInstance(bool FromAddRange) { OpenVcl("TPart", false, true); }
}

public class DesignTimeTests
{
	static Widget Owner(string name)
	{
		Component root = new Component();
		new Container().Add(root, name);
		return new Widget(root, true);
	}

	/// <summary>
	/// Asks the value's registered converter for the InstanceDescriptor that designer code is
	/// written from, then invokes it to build a new object of type T.
	/// </summary>
	static T Remake<T>(object value)
	{
		InstanceDescriptor code = (InstanceDescriptor)TypeDescriptor.GetConverter(value).ConvertTo(value, typeof(InstanceDescriptor));
		return (T)code.Invoke();
	}

	[Fact]
	public void ConvertersWriteConstructorCallsThatMakeEqualValues()
	{
		VclPen pen = Remake<VclPen>(new VclPen(Color.Red, PenMode.Xor, PenStyle.Dot, 3));
		Assert.Equal(Color.Red.ToArgb(), pen.Color.ToArgb());
		Assert.Equal(PenMode.Xor, pen.Mode);
		Assert.Equal(PenStyle.Dot, pen.Style);
		Assert.Equal(3, pen.Width);
		VclBrush brush = Remake<VclBrush>(new VclBrush(Color.Blue, BrushStyle.Cross));
		Assert.Equal(Color.Blue.ToArgb(), brush.Color.ToArgb());
		Assert.Equal(BrushStyle.Cross, brush.Style);
		VclFont font = Remake<VclFont>(new VclFont(Color.Green, "Arial", FontCharset.Greek, FontPitch.Fixed, true, 11, new FontStyles(5)));
		Assert.Equal(Color.Green.ToArgb(), font.Color.ToArgb());
		Assert.Equal("Arial", font.Name);
		Assert.Equal(FontCharset.Greek, font.Charset);
		Assert.Equal(FontPitch.Fixed, font.Pitch);
		// The font is built with size 11, and the rebuilt one is expected to read it back as
		// Height -11.
		Assert.Equal(-11, font.Height);
		Assert.Equal(5, font.Style.AsInt());
		DateTime time = new DateTime(2024, 3, 5, 14, 30, 15);
		VclTimeConverter times = new VclTimeConverter();
		// The time goes to a string and back, and it must compare equal to the original, seconds
		// included.
		Assert.Equal(time, times.ConvertFrom(times.ConvertTo(time, typeof(string))));

		// A component of a component collection is made again on its root, as a collection member.
		Widget w = Owner("Form11");
		VclComponentCollectionBase parts = new VclComponentCollectionBase(w, "Parts");
		Part part = new Part(w.Get_RootComponent(), false);
		parts.Add(part);
		VCLCopmonentConverter components = new VCLCopmonentConverter();
		InstanceDescriptor code = (InstanceDescriptor)components.ConvertTo(part, typeof(InstanceDescriptor));
		// The descriptor is not complete, yet invoking it still gives a part on the same root that
		// already belongs to a component collection.
		Assert.False(code.IsComplete);
		Part again = (Part)code.Invoke();
		Assert.Same(w.Get_RootComponent(), again.Get_RootComponent());
		Assert.True(again.GetBelongsToComponentCollection());

		// One outside a collection is no constructor call.
		Assert.Throws<NotSupportedException>(() => components.ConvertTo(w, typeof(InstanceDescriptor)));
		again.Dispose();
		w.Dispose();
	}

	[Fact]
	public void ParkedFontStyleIsKeptUntilTheNativeFontOpens()
	{
		Widget w = Owner("Form12");
		// Between BeginInit and EndInit the style is held on the managed side, where it can be
		// read at once. It reaches the native Font.Style only after EndInit.
		w.BeginInit();
		w.Font.Style = new FontStyles(6);
		Assert.Equal(6, w.Font.Style.AsInt());
		w.EndInit();
		Assert.Equal(6, Access.VCL_GetIntegerProperty(w.Get_VCL_Handle(), "Font.Style"));
		w.Dispose();
	}

	[Fact]
	public void ColoursConvertToVclValuesAndBack()
	{
		// Orange is red 255, green 165, blue 0, so the expected native value 0x00A5FF holds red in
		// its lowest byte and blue in the highest of the three; converting back must give the same
		// ARGB.
		Assert.Equal(0x00A5FF, Access.GetVCLColor(Color.Orange));
		Assert.Equal(Color.Orange.ToArgb(), Access.GetFromColorVCL(0x00A5FF).ToArgb());
		// Each known system colour with a nonzero native value must come back as an equal Color,
		// not just the same ARGB.
		foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
		{
			Color color = Color.FromKnownColor(known);
			if (color.IsSystemColor && Access.GetVCLColor(color) != 0)
				Assert.Equal(color, Access.GetFromColorVCL(Access.GetVCLColor(color)));
		}
		// These two native values are expected to come back as the matching SystemColors entries.
		Assert.Equal(SystemColors.ControlText, Access.GetFromColorVCL(-16777198));
		Assert.Equal(SystemColors.Desktop, Access.GetFromColorVCL(-16777215));
		Color glass = Color.FromArgb(128, 10, 20, 30);
		// The ARGB bits go in as unsigned, and the alpha of 128 must survive the round trip.
		Assert.Equal(glass, Access.GetFromAlphaColorVCL((uint)glass.ToArgb()));

		// A system colour the table does not hold is black both ways.
		Assert.Equal(0, Access.GetVCLColor(SystemColors.ButtonFace));
		Assert.Equal(Color.Black, Access.GetFromColorVCL(unchecked((int)0xFF000019)));
	}

	[Fact]
	public void CustomCollectionEditorAddsItemsOfTheItemTypeMirroredNatively()
	{
		Widget w = Owner("Form13");
		Bands bands = new Bands(w);
		bands.Add();
		BandsEditor editor = new BandsEditor();
		// AddOne must give back the same Bands object. It should then hold two items, the second
		// of the item type, mirrored at Bands.0 and Bands.1 on the owner, with nothing at Bands.2.
		Assert.Same(bands, editor.AddOne(bands));
		Assert.Equal(2, bands.Count);
		Assert.IsType<Band>(bands.GetItem(1));
		for (int i = 0; i < 2; i++)
			Assert.Equal(bands.GetItem(i).Get_VCL_Handle(), Access.VCL_GetObjectProperty(w.Get_VCL_Handle(), "Bands." + i));
		Assert.Equal(0, Access.VCL_GetObjectProperty(w.Get_VCL_Handle(), "Bands.2"));
		w.Dispose();
	}
}
