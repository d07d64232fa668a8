/*
 * Exercises the native sub-object helpers through integer handles. A component made by NewObject
 * yields sub-object handles through Access.VCL_GetObjectProperty. Static wrapper classes then read
 * and write lists, points, sizes, images and bitmaps through those handles. Command wrappers are
 * checked by reading back integer properties of the same names. The last test checks the
 * class-name map and the function lookup chains.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab.Native;
using Vcl.Native;
using Xunit;

public unsafe class SubObjectTests
{
	static int NewObject() { return Module1.VCL_NewComponent(null, 0, 0, false); }

	[Fact]
	public unsafe void SubObjectListsAndValuesKeepWhatIsPut()
	{
		int h = NewObject(), points = Access.VCL_GetObjectProperty(h, "Points");
		// The adds are bracketed by BeginUpdate and EndUpdate, and the count reads 2 once the
		// update ends.
		TLPGPPoints.BeginUpdate(points);
		TLPGPPoints.Add(points, 1, 2);
		TLPGPPoints.Add(points, 3, 4);
		TLPGPPoints.EndUpdate(points);
		Assert.Equal(2, TLPGPPoints.GetCount(points));
		TLPGPPoints.Clear(points);
		Assert.Equal(0, TLPGPPoints.GetCount(points));

		int colors = Access.VCL_GetObjectProperty(h, "Colors");
		TLPGPColors.Add(colors, Color.Red);
		TLPGPColors.SetItem(colors, 0, Color.Blue);
		Assert.Equal(Color.Blue.ToArgb(), TLPGPColors.GetItem(colors, 0).ToArgb());
		Assert.Equal(1, TLPGPColors.GetCount(colors));

		int gradient = Access.VCL_GetObjectProperty(h, "Gradient");
		TLPGPInterpolationColors.Add(gradient, Color.Lime, 0.25f);
		Assert.Equal(1, TLPGPInterpolationColors.GetCount(gradient));

		int dashes = Access.VCL_GetObjectProperty(h, "Dashes");
		TLPGPSingleArray.Add(dashes, 1.5f);
		// TLPGPSingleArray and TLPGPPenCompound both add to the same Dashes list. Its items are
		// therefore 1.5 then 2.5 before the first is set to 3.5.
		TLPGPPenCompound.Add(dashes, 2.5f);
		TLPGPSingleArray.SetItemProp(dashes, 0, 3.5f);
		Assert.Equal(new[] { 3.5f, 2.5f }, new[] { TLPGPSingleArray.GetItem(dashes, 0), TLPGPSingleArray.GetItem(dashes, 1) });

		int point = Access.VCL_GetObjectProperty(h, "Center"), size = Access.VCL_GetObjectProperty(h, "Size");
		TLPGPPoint.SetX(point, 7);
		TLPGPSize.SetHeight(size, 9);
		TLPLayerCollectionItem.SetLayerIndex(h, 3);
		Access.VCL_SetIntegerProperty(h, "HasEnable", 1);
		Assert.Equal(new object[] { 7f, 9f, 3, true, false }, new object[] { TLPGPPoint.GetX(point), TLPGPSize.GetHeight(size),
			TLPLayerCollectionItem.GetLayerIndex(h), TLPDrawLayer.GetHasEnable(h), TLPDrawLayer.GetCanDisable(h) });

		TLPTransparentControl.InvalidateBackground(h);
		TSLBasicGenericFilter.SendStartCommand(h, 8000);
		TSLBasicGenericComplex.SendStopCommand(h);
		TSLBasicGenericComplex.ClearQueue(h);
		// Each command is expected to leave its same-named integer property at 1.
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { Access.VCL_GetIntegerProperty(h, "InvalidateBackground"), Access.VCL_GetIntegerProperty(h, "SendStartCommand"),
			Access.VCL_GetIntegerProperty(h, "SendStopCommand"), Access.VCL_GetIntegerProperty(h, "ClearQueue") });
		Module1.VCL_Delete(h);
	}

	[Fact]
	public void EmptyListReadsNothing()
	{
		int list = Access.VCL_GetObjectProperty(NewObject(), "Factors");
		Assert.Equal(0, TLPGPSingleArray.GetCount(list));
		// An index past the end reads 0 rather than throwing, and a write there adds nothing.
		Assert.Equal(0f, TLPGPSingleArray.GetItem(list, 0));
		TLPGPSingleArray.SetItemProp(list, 0, 1);
		Assert.Equal(0, TLPGPSingleArray.GetCount(list));
	}

	[Fact]
	public void ImageLoadsReportsItsSizeAndSavesBackUnchanged()
	{
		// GetTempFileName creates the file, the PNG is written over it, and the saved copy goes
		// beside it.
		string path = Path.GetTempFileName(), copy = path + ".png";
		using (Bitmap bitmap = new Bitmap(5, 3))
			bitmap.Save(path, ImageFormat.Png);
		int image = NewObject();
		TLPGPImage.LoadFromFile(image, path);
		TLPGPImage.SaveToFile(image, copy, "png");
		Assert.Equal(new[] { 5, 3 }, new[] { TLPGPImage.GetWidth(image), TLPGPImage.GetHeight(image) });
		// Byte-for-byte equality of the two files is the round-trip check.
		Assert.Equal(File.ReadAllBytes(path), File.ReadAllBytes(copy));
		TLPGPImage.Clear(image);
		Assert.True(TLPGPImage.IsEmpty(image));
		File.Delete(path);
		File.Delete(copy);
	}

	[Fact]
	public void ImageFromAMissingFileStaysEmpty()
	{
		int image = NewObject();
		// A missing file raises nothing, and the image stays empty with width 0.
		TLPGPImage.LoadFromFile(image, "/nonexistent/none.png");
		Assert.True(TLPGPImage.IsEmpty(image));
		Assert.Equal(0, TLPGPImage.GetWidth(image));
	}

	[Fact]
	public unsafe void BitmapKeepsItsSizeFormatAndPixels()
	{
		int bitmap = NewObject();
		TVLBasicBitmap.SetPixelFormat(bitmap, Vcl.PixelFormat.pf24bit);
		TVLBasicBitmap.SetSize(bitmap, 3, 2);
		byte[] pixels = new byte[24], back = new byte[24];
		for (int i = 0; i < pixels.Length; i++)
			pixels[i] = (byte)(i + 1);
		fixed (byte* source = pixels, target = back)
		{
			// The stride 12 covers one 24-bit row of 3 pixels, 9 bytes rounded up to 12. Two rows
			// make up the 24-byte buffers.
			TVLBasicBitmap.FromBuffer(bitmap, source, 12);
			TVLBasicBitmap.ToBuffer(bitmap, target, 12);
		}
		Assert.Equal(pixels, back);
		TVLBasicBitmap.Resize(bitmap, 4, 5);
		// Resizing to 4 by 5 and then setting the width to 6 leaves 6 by 5, and the pixel format
		// is kept.
		TVLBasicBitmap.SetWidth(bitmap, 6);
		Assert.Equal(new object[] { 6, 5, Vcl.PixelFormat.pf24bit }, new object[] { TVLBasicBitmap.GetVC_Width(bitmap),
			TVLBasicBitmap.GetVC_Height(bitmap), TVLBasicBitmap.GetPixelFormat(bitmap) });
	}

	static unsafe int Lookup(System.Func<System.IntPtr, int> chain, string name)
	{
		// The ANSI copy is freed with Marshal.FreeHGlobal once the chain returns, so it lives only
		// for that call.
		sbyte* text = Module1.StringToAnsi(name);
		int result = chain((System.IntPtr)text);
		Marshal.FreeHGlobal((System.IntPtr)text);
		return result;
	}

	[Fact]
	public unsafe void ClassesAreRegisteredAndFunctionsResolveThroughTheirChain()
	{
		// The VclNames entries are read after Module1.bhk has run.
		Module1.bhk();
		Assert.Equal("Ixvotix.SignalLab.GPPoints", Access.VclNames["TLPGPPoints"]);
		Assert.Equal("Ixvotix.SignalLab.BasicControl", Access.VclNames["TULBasicControl"]);
		Assert.Equal("Ixvotix.SignalLab.BasicGenericInt", Access.VclNames["TSLBasicGenericInt"]);
		Assert.Equal("Ixvotix.SignalLab.BasicBitmap", Access.VclNames["TVLBasicBitmap"]);

		System.Func<System.IntPtr, int> centerPoint = n => Module1.GetGPCenterPointFunction((sbyte*)n),
			startComplex = n => Module1.GetBasicStartGenericComplexFunction((sbyte*)n),
			points = n => Module1.GetGPPointsFunction((sbyte*)n);
		// A found name gives a nonzero result, and 0 means not found.
		Assert.NotEqual(0, Lookup(centerPoint, "TLPGPPoint_GetX"));
		// A name the class's library lacks falls through to the engine's base classes...
		Assert.Equal(Lookup(startComplex, "VCL_Delete"), Lookup(n => Module1.cdy((sbyte*)n), "VCL_Delete"));
		Assert.NotEqual(0, Lookup(startComplex, "VCL_Delete"));
		// ...but not for a class whose chain has no such parent, nor for an unknown name.
		Assert.Equal(0, Lookup(points, "VCL_Delete"));
		Assert.Equal(0, Lookup(startComplex, "NoSuchFunction"));
	}
}
