/*
 * Defines fixed-layout value structs: a rectangle that can be filled from a raw pointer, plus a
 * GUID and wave-format headers whose fields follow the order of the Windows GUID, WAVEFORMATEX and
 * WAVEFORMATEXTENSIBLE types.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using OpenWire;
 
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Microsoft.VisualC;

using VRangeList = System.Collections.ArrayList;

using AudioLab = Ixvotix.AudioLab;
using PrefixFix  = Ixvotix.SignalLab;

namespace Ixvotix.SignalLab
{
  public struct ImageRect
  { 
    public int X;
    public int Y;
    public int Width;
    public int Height;

    /// <summary>
    /// Adding 1 to an int* moves 4 bytes, so X is read at offset 0, Y at 4, Width at 8 and Height
    /// at 12; __Other must point to at least 16 readable bytes.
    /// </summary>
    public unsafe ImageRect( void* __Other )
    {
      X = *((int*)__Other);
      Y = *((int*)__Other+1);
      Width = *((int*)__Other+2);
      Height = *((int*)__Other+3);
    }
  }
}

namespace Ixvotix.AudioLab
{

  public struct MGUID
  {
    public uint Data1;
    public ushort Data2;
    public ushort Data3;
    public byte Data4_1;
    public byte Data4_2;
    public byte Data4_3;
    public byte Data4_4;
    public byte Data4_5;
    public byte Data4_6;
    public byte Data4_7;
    public byte Data4_8;
  }

  public struct WaveFormatEx
  {
    public ushort FormatTag;
    public ushort Channels;
    public uint SamplesPerSec;
    public uint AvgBytesPerSec;
    public ushort BlockAlign;
    public ushort BitsPerSample;
    public ushort Size;
  }

  public struct WaveFormatExtensible
  {
    public WaveFormatEx Format;
    public ushort SamplesPerBlock;
    public uint ChannelMask;
    public MGUID SubFormat;
  }
}
