/*
 * Exposes a bitmap held behind an int Instance handle through static calls into Module1, one
 * Module1 member per method, with arguments passed through as given and results returned as they
 * come. No state is kept here; the only added work is the cast between Vcl.PixelFormat and the raw
 * value in the pixel-format pair.
 */
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.VisualC;
using OpenWire;

using PrefixFix = Ixvotix.SignalLab;

namespace Ixvotix.SignalLab.Native
{
  public class TVLBasicBitmap
  {
    public static int _LoagVCLLibrary_()
    {
      return Module1.bhk();
    }

    public static void Resize(int Instance, int AWidth, int AHeight)
    {
      Module1.cre(Instance, AWidth, AHeight);
    }

    public static void SetSize(int Instance, int AWidth, int AHeight)
    {
      Module1.crf(Instance, AWidth, AHeight);
    }

    /// <summary>
    /// APtr comes with a scanline step but no length, so nothing here checks that the buffer is
    /// large enough for the bitmap.
    /// </summary>
    public unsafe static void FromBuffer(int Instance, byte* APtr, int AScanlineStep)
    {
      Module1.crg(Instance, APtr, AScanlineStep);
    }

    public unsafe static void ToBuffer(int Instance, byte* APtr, int AScanlineStep)
    {
      Module1.crh(Instance, APtr, AScanlineStep);
    }
    public unsafe static HDC__* GetDC(int Instance)
    {
      return Module1.crj(Instance);
    }

    public static Vcl.PixelFormat GetPixelFormat(int Instance)
    {
      return (Vcl.PixelFormat)Module1.crk(Instance);
    }

    /// <summary>
    /// The enum is narrowed to a byte; its members run from 0 (pfDevice) to 8 (pfCustom), so each
    /// one fits.
    /// </summary>
    public static void SetPixelFormat(int Instance, Vcl.PixelFormat AValue)
    {
      Module1.crl(Instance, (byte)AValue);
    }

    public static void SetHeight(int Instance, int AHeight)
    {
      Module1.crm(Instance, AHeight);
    }

    public static void SetWidth(int Instance, int AWidth)
    {
      Module1.crn(Instance, AWidth);
    }

    public static int GetVC_Height(int Instance)
    {
      return Module1.cro(Instance);
    }

    public static int GetVC_Width(int Instance)
    {
      return Module1.crp(Instance);
    }
  }
}
