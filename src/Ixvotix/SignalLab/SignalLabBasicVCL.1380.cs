/*
 * Declares shared value types for the signal library: enums for display, windowing, timing, font
 * and pen settings, plain data structs, event-handler delegate shapes and interfaces across the
 * Ixvotix.SignalLab, OpenWire, Vcl and Vcl.Native namespaces. None of these types has behaviour;
 * other code relies on the numbers and method sets they fix. Several Vcl enums set explicit
 * values, and TVLBasicBitmap casts PixelFormat to and from a raw number, so reordering or
 * renumbering members changes what those casts produce.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Microsoft.VisualC;

using OpenWire;

using PrefixFix  = Ixvotix.SignalLab;

namespace Ixvotix.SignalLab
{
  /// <summary>
  /// As with every enum here, the first member is 0, which is also the value a new field of the
  /// type holds; here that is None.
  /// </summary>
  public enum BevelStyle
  {
    None,
    Raised,
    Lowered
  }

  public enum BorderShape
  {
    Ellipse,
    Rectangle,
    RoundRectangle,
    Diamond,
    RoundDiamond
  }

  public enum ClockSource
  {
    Internal,
    External
  }

  /// <summary>
  /// Like the other delegates here, it takes the sender and a typed argument object and returns
  /// nothing.
  /// </summary>
  public delegate void BlockBufferGenEvent( object Sender, BlockGenerateEventArgs Args );

  public enum CombFeed
  {
    Forward,
    Back
  }

  public enum CoordinateMode
  {
    LeftTop,
    LeftBottom,
    LeftCenter,
    RightTop,
    RightBottom,
    RightCenter,
    TopCenter,
    BottomCenter,
    Center
  }

  public enum DelayMode
  {
    Milliseconds,
    Samples
  }

  public enum DisplayMarkerShape
  {
    Point,
    Circle,
    Square,
    Diamond,
    Plus,
    Cross,
    Star,
    TriangleUp,
    TriangleDown,
    TriangleLeft,
    TriangleRight,
    HLine,
    VLine
  }

  /// <summary>
  /// The first six members match WindowType in name and order, so Rect to Kaiser have the values 0
  /// to 5 in both enums; the four further windows start at 6.
  /// </summary>
  public enum ExtendedWindowType
  {
    Rect,
    Bartlett,
    Blackman,
    Hamming,
    Hanning,
    Kaiser,
    FourTermCosSum,
    SixTermCosSum,
    ElevenTermCosSum,
    FlatTop
  }

  public enum FourierNormalization
  {
    None,
    Normalize,
    NormalizeSqrt
  }

  public enum GPBlendShapeType
  {
    None,
    Triangular,
    Bell
  }

  public struct GPInterpolationColor
  {
    public float Position;
    public Color Color;
  }

  public enum GPLinerGradientBrushMode
  {
    Horizontal,
    Vertical,
    ForwardDiagonal,
    BackwardDiagonal,
    Points
  }

  public enum LevelDetectMode
  {
    Above,
    AboveEqual,
    Below,
    BelowEqual
  }

  public enum MixerChannelWaitType
  {
    None,
    Start
  }

  public delegate void ProcessBlockNotify( object Sender, BlockProcessDataEventArgs Args );

  public delegate void ProcessRealMatrixNotify( object Sender, RealMatrixProcessDataEventArgs Args );

  public delegate void ProcessRealNotify( object Sender, RealProcessDataEventArgs Args );

  public delegate void RealBufferGenEvent( object Sender, RealBufferGenEventArgs Args );

  public struct RealComplex
  {
    public Double Real;
    public Double Imaginary;
  }

  public enum SynchronizeType
  {
    None,
    SingleBuffer,
    Queue
  }

  public enum WindowType
  {
    Rect,
    Bartlett,
    Blackman,
    Hamming,
    Hanning,
    Kaiser
  }
}

namespace OpenWire
{
  public interface IPin
  {
    string[] SetConnections( string[] connections );
    string[] GetConnections();
  }
}

namespace Vcl
{
  public enum BrushStyle
  {
    Solid, 
    Clear, 
    Horizontal, 
    Vertical, 
    FDiagonal, 
    BDiagonal, 
    Cross, 
    DiagCross
  }

  public enum FontCharset
  {
    Ansi, 
    Default, 
    Symbol, 
    /// <summary>
    /// Mac is set to 77 and Shiftjis to 128, while Hangeul has no value of its own and takes the
    /// next one, 129; the members after it are set explicitly.
    /// </summary>
    Mac = 77, 
    Shiftjis = 128, 
    Hangeul, 
    Johab = 130,
    GB2312 = 134,
    ChineseBig5 = 136,
    Greek = 161,
    Turkish = 162,
    Hebrew = 177,
    Arabic = 178,
    Balitic = 186,
    Russian = 204,
    Thai = 222,
    EastEurope = 238,
    OEM = 255
  }

  public enum FontPitch
  {
    Default, 
    Variable, 
    Fixed
  }

  /// <summary>
  /// Values run 0 to 3 in steps of one rather than as bit flags, so OR-ing two members gives
  /// another member's value (Italic | Underline is 3, StrikeOut).
  /// </summary>
  internal enum FontStyle
  { 
    Bold,
    Italic,
    Underline,
    StrikeOut
  }

  public interface IVclComponent
  {
    /// <summary>
    /// U1 marshals the bool as one byte instead of the default four-byte Win32 BOOL; the bool
    /// return and parameter in IVclContainer are marshalled the same way.
    /// </summary>
    void SetComponentCollection( VclComponentCollectionBase aValue, [MarshalAs(UnmanagedType.U1)] bool FromAddRange );
    void IntDestroy();
  }
  public interface IVclContainer
  {
    [return: MarshalAs(UnmanagedType.U1)]
    bool Get_Has_Storage();
    int Get_VCL_Handle();
    int Get_VCL_NoList_Handle();
    int Get_Parent_VCL_Handle();
    int Get_VCL_FunctionHandle();
    string Get_VCL_Name();
    string Get_VCL_Name_Root();
    Component Get_Component();
    IComponent Get_RootComponent();
    IContainer Get_RootContainer();
    void Add_VCL_Child( IVclContainer item );
    void Remove_VCL_Child( IVclContainer item );
    void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle );

    void VCL_PopulateFromStorage();
    int Get_Own_Handle();
    void Set_Own_Handle( int value );
    IVclContainer GetContainer();
    string GetItemName();
    void _VCL_RegisterPins();
    void _VCL_UnRegisterPins();
    void RefreshRootName();
    void SetRootName( string name );
    ISite GetSite();
  }
  public interface IVclDesigner
  {
    void OnModify();
    void OnExecute( int index );
    object GetIntService( Type serviceType );
  }
  /// <summary>
  /// Each member is pinned to a value from 0 to 15, so the sixteen values stay the same if the
  /// members are reordered.
  /// </summary>
  public enum PenMode
  {
    Black       = 0,
    White       = 1,
    Nop         = 2,
    Not         = 3,
    Copy        = 4,
    NotCopy     = 5,
    MergePenNot = 6,
    MaskPenNot  = 7,
    MergeNotPen = 8,
    MaskNotPen  = 9,
    Merge       = 10,
    NotMerge    = 11,
    Mask        = 12,
    NotMask     = 13,
    Xor         = 14,
    NotXor      = 15
  }

  public enum PenStyle
  {
    Solid, 
    Dash, 
    Dot,
    DashDot, 
    DashDotDot, 
    Clear,
    InsideFrame
  }

  /// <summary>
  /// pfDevice is 0 and pfCustom is 8; TVLBasicBitmap reads this back with a cast, so a returned
  /// value outside 0 to 8 still converts but names no member.
  /// </summary>
  public enum PixelFormat
  { 
    pfDevice, 
    pf1bit, 
    pf4bit, 
    pf8bit, 
    pf15bit, 
    pf16bit, 
    pf24bit, 
    pf32bit, 
    pfCustom 
  }

  public enum PumpType
  {
    None,
    Slave,
    Master,
    Hardware
  }

  public enum ThreadPriority
  {
    Idle,
    Lowest,
    Lower,
    Normal,
    Higher,
    Highest,
    TimeCritical
  }
}

namespace Vcl.Native
{
  public delegate void VclDesignerEvent( Object Sender, VclDesignerEventArgs Args );
}
