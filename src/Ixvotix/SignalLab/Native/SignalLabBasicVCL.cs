/*
 * Static wrappers that reach native SignalLab and GDI+ objects through an int Instance handle,
 * forwarding each call unchanged to a NativeMethods or Module1 entry point. Strings are copied
 * into ANSI buffers with Module1.StringToAnsi before a call and freed with Marshal.FreeHGlobal
 * after it. Colors are converted with Vcl.Native.Access on the way in and on the way out. The
 * list-like types pair Clear, Add and Count calls with BeginUpdate and EndUpdate entry points, and
 * the same Instance value must be passed to each of them. Many classes here declare no members.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab.Native
{
	public class TSLPair
	{
		/// <summary>
		/// Returns the result of Module1.bhk without checking it.
		/// </summary>
		public static int _LoagVCLLibrary_()
		{
			return Module1.bhk();
		}
	}

	public class TLPOptionalProperty
	{
	}

	public class TVLOptionalPenProperty
	{
	}

	public class TLPDrawLayer
	{
		/// <summary>
		/// Instance is handed to the native side as is; nothing here checks that it refers to a
		/// live draw layer.
		/// </summary>
		public static bool GetHasEnable( int Instance )
		{
			return NativeMethods.TLPDrawLayer_GetHasEnable( Instance );
		}

		public static bool GetCanDisable( int Instance )
		{
			return NativeMethods.TLPDrawLayer_GetCanDisable( Instance );
		}
	}

	public class TLPControlDrawLayer
	{
	}

	public class TLPDrawLayers
	{
	}

	public class TLPLayerCollectionItem
	{
		/// <summary>
		/// Both the setter and the getter forward the raw index, so any range rule for AValue is
		/// enforced natively, if anywhere.
		/// </summary>
		public static void SetLayerIndex( int Instance, int AValue )
		{
			NativeMethods.TLPLayerCollectionItem_SetLayerIndex( Instance, AValue );
		}

		public static int GetLayerIndex( int Instance )
		{
			return NativeMethods.TLPLayerCollectionItem_GetLayerIndex( Instance );
		}
	}

	public class TLPLayerCollection
	{
	}

	public class TLPGPImage
	{
		/// <summary>
		/// The ANSI copy of FileName is freed as soon as the native call returns, so the native
		/// side must not hold on to the pointer after the call.
		/// </summary>
		public static unsafe void LoadFromFile( int Instance, string FileName )
		{
			sbyte* fileName = Module1.StringToAnsi( FileName );
			NativeMethods.TLPGPImage_LoadFromFile( Instance, fileName );
			Marshal.FreeHGlobal( new IntPtr( fileName ) );
		}

		public static unsafe void SaveToFile( int Instance, string FileName )
		{
			sbyte* fileName = Module1.StringToAnsi( FileName );
			NativeMethods.TLPGPImage_SaveToFile( Instance, fileName );
			Marshal.FreeHGlobal( new IntPtr( fileName ) );
		}

		/// <summary>
		/// Two separate ANSI buffers are allocated, one for the file name and one for the format.
		/// Each is released after the native call, in the same order they were created.
		/// </summary>
		public static unsafe void SaveToFile( int Instance, string FileName, string Format )
		{
			sbyte* fileName = Module1.StringToAnsi( FileName );
			sbyte* format = Module1.StringToAnsi( Format );
			NativeMethods.TLPGPImage_SaveToFile( Instance, fileName, format );
			Marshal.FreeHGlobal( new IntPtr( fileName ) );
			Marshal.FreeHGlobal( new IntPtr( format ) );
		}

		/// <summary>
		/// Only the handle returned by AFormats.Get_VCL_Handle crosses to native code, so the
		/// native call works on the object that handle refers to, not on the managed wrapper.
		/// </summary>
		public static void GetFormats( int Instance, Vcl.Strings AFormats )
		{
			NativeMethods.TLPGPImage_GetFormats( Instance, AFormats.Get_VCL_Handle() );
		}

		public static bool IsEmpty( int Instance )
		{
			return NativeMethods.TLPGPImage_IsEmpty( Instance );
		}

		public static void Clear( int Instance )
		{
			NativeMethods.TLPGPImage_Clear( Instance );
		}

		public static int GetHeight( int Instance )
		{
			return NativeMethods.TLPGPImage_GetHeight( Instance );
		}

		public static int GetWidth( int Instance )
		{
			return NativeMethods.TLPGPImage_GetWidth( Instance );
		}
	}

	public class TLPGPPoint
	{
		/// <summary>
		/// Coordinates cross the boundary as 32-bit floats in both directions.
		/// </summary>
		public static float GetY( int Instance )
		{
			return NativeMethods.TLPGPPoint_GetY( Instance );
		}

		public static void SetY( int Instance, float AValue )
		{
			NativeMethods.TLPGPPoint_SetY( Instance, AValue );
		}

		public static float GetX( int Instance )
		{
			return NativeMethods.TLPGPPoint_GetX( Instance );
		}

		public static void SetX( int Instance, float AValue )
		{
			NativeMethods.TLPGPPoint_SetX( Instance, AValue );
		}
	}

	public class TLPGPSize
	{
		public static float GetHeight( int Instance )
		{
			return NativeMethods.TLPGPSize_GetHeight( Instance );
		}

		public static void SetHeight( int Instance, float AValue )
		{
			NativeMethods.TLPGPSize_SetHeight( Instance, AValue );
		}

		public static float GetWidth( int Instance )
		{
			return NativeMethods.TLPGPSize_GetWidth( Instance );
		}

		public static void SetWidth( int Instance, float AValue )
		{
			NativeMethods.TLPGPSize_SetWidth( Instance, AValue );
		}
	}

	public class TLPGPBlends
	{
		/// <summary>
		/// The blend count comes from Module1 rather than NativeMethods.
		/// </summary>
		public static int GetCount( int Instance )
		{
			return Module1.GetBlendCount( Instance );
		}
	}

	public class TLPGPBlendShape
	{
	}

	public class TLPGPBlend
	{
	}

	/// <summary>
	/// Clear, BeginUpdate, EndUpdate and Count go through Module1, while Add goes through
	/// NativeMethods. All of them are keyed by the same Instance.
	/// </summary>
	public class TLPGPPoints
	{
		public static void Clear( int Instance )
		{
			Module1.ClearPoints( Instance );
		}

		public static void Add( int Instance, float X, float Y )
		{
			NativeMethods.TLPGPPoints_Add( Instance, X, Y );
		}

		public static void BeginUpdate( int Instance )
		{
			Module1.BeginPointUpdate( Instance );
		}

		public static void EndUpdate( int Instance )
		{
			Module1.EndPointUpdate( Instance );
		}

		public static int GetCount( int Instance )
		{
			return Module1.GetPointCount( Instance );
		}
	}

	public class TLPGPColors
	{
		public static void Clear( int Instance )
		{
			Module1.ClearColors( Instance );
		}

		/// <summary>
		/// The System.Drawing.Color is turned into a VCL color value by GetVCLColor before it is
		/// passed natively.
		/// </summary>
		public static void Add( int Instance, Color AColor )
		{
			NativeMethods.TLPGPColors_Add( Instance, Vcl.Native.Access.GetVCLColor( AColor ) );
		}

		public static void BeginUpdate( int Instance )
		{
			Module1.BeginColorUpdate( Instance );
		}

		public static void EndUpdate( int Instance )
		{
			Module1.EndColorUpdate( Instance );
		}

		public static Color GetItem( int Instance, int AIndex )
		{
			// GetItem converts the native VCL color back with GetFromColorVCL, the inverse of the
			// conversion SetItem and Add use. AIndex is not range-checked here.
			return Vcl.Native.Access.GetFromColorVCL( Module1.GetColorItem( Instance, AIndex ) );
		}

		public static void SetItem( int Instance, int AIndex, Color AValue )
		{
			Module1.SetColorItem( Instance, AIndex, Vcl.Native.Access.GetVCLColor( AValue ) );
		}

		public static int GetCount( int Instance )
		{
			return Module1.GetColorCount( Instance );
		}
	}

	public class TLPGPInterpolationColors
	{
		public static void Clear( int Instance )
		{
			Module1.ClearInterpolationColors( Instance );
		}

		/// <summary>
		/// Each interpolation entry is a color plus a float position, both passed to
		/// Module1.AddColor in one call.
		/// </summary>
		public static void Add( int Instance, Color AColor, float APosition )
		{
			Module1.AddColor( Instance, Vcl.Native.Access.GetVCLColor( AColor ), APosition );
		}

		public static void BeginUpdate( int Instance )
		{
			Module1.BeginInterpolationUpdate( Instance );
		}

		public static void EndUpdate( int Instance )
		{
			Module1.EndInterpolationUpdate( Instance );
		}

		public static int GetCount( int Instance )
		{
			return Module1.GetInterpolationColorCount( Instance );
		}
	}

	public class TLPGPHatch
	{
	}

	public class TLPGPCenterPoint
	{
	}

	public class TGPCenterColor
	{
	}

	public class TLPGPGradient
	{
	}

	public class TLPGPBrush
	{
	}

	public class TLPGPSingleArray
	{
		public static void Clear( int Instance )
		{
			Module1.ClearFactors( Instance );
		}

		/// <summary>
		/// The factor list goes through the Module1 factor routines, while BeginUpdate and
		/// EndUpdate use NativeMethods.
		/// </summary>
		public static void Add( int Instance, float AValue )
		{
			Module1.AddFactor( Instance, AValue );
		}

		public static void BeginUpdate( int Instance )
		{
			NativeMethods.TLPGPSingleArray_BeginUpdate( Instance );
		}

		public static void EndUpdate( int Instance )
		{
			NativeMethods.TLPGPSingleArray_EndUpdate( Instance );
		}

		/// <summary>
		/// Reads and writes a single factor by AIndex, passed through to Module1 without a bounds
		/// check.
		/// </summary>
		public static float GetItem( int Instance, int AIndex )
		{
			return Module1.GetFactor( Instance, AIndex );
		}

		public static void SetItemProp( int Instance, int AIndex, float AValue )
		{
			Module1.SetFactor( Instance, AIndex, AValue );
		}

		public static int GetCount( int Instance )
		{
			return Module1.GetFactorCount( Instance );
		}
	}

	public class TLPGPCustomDash
	{
	}

	public class TLPGPDashStyle
	{
	}

	public class TLPGPPenCompound
	{
		/// <summary>
		/// Uses the same Module1.AddFactor routine as TLPGPSingleArray.Add, so which native list
		/// receives the value depends only on Instance.
		/// </summary>
		public static void Add( int Instance, float AValue )
		{
			Module1.AddFactor( Instance, AValue );
		}
	}

	public class TLPGPPen
	{
	}

	public class TLPGPPenCollectionItem
	{
	}

	public class TLPGPPenCollection
	{
	}

	public class TLPGPOptionalPen
	{
	}

	public class TLPGPOptionalMultiPen
	{
	}

	public class TLPGPBasicFont
	{
	}

	public class TLPGPSimpleBrushFont
	{
	}

	public class TLPGPSimpleFont
	{
	}

	public class TLPGPBrushFont
	{
	}

	public class TLPGPFont
	{
	}

	public class TLPGPOptionalText
	{
	}

	public class TLPGPColorItem
	{
	}

	public class TLPGPBasicColorItems
	{
	}

	public class TLPGPColorItems
	{
	}

	public class TLPControlProperty
	{
	}

	public class TLPTransparentControl
	{
		public static void InvalidateBackground( int Instance )
		{
			NativeMethods.TLPTransparentControl_InvalidateBackground( Instance );
		}
	}

	public class TSLBasicGenericComplex
	{
		/// <summary>
		/// ARate is passed through as a double. Start, stop and queue clearing have the same shape
		/// here as in TSLBasicGenericFilter, with each call routed to its own class-specific native
		/// function.
		/// </summary>
		public static void SendStartCommand( int Instance, double ARate )
		{
			NativeMethods.TSLBasicGenericComplex_SendStartCommand( Instance, ARate );
		}

		public static void SendStopCommand( int Instance )
		{
			NativeMethods.TSLBasicGenericComplex_SendStopCommand( Instance );
		}

		public static void ClearQueue( int Instance )
		{
			NativeMethods.TSLBasicGenericComplex_ClearQueue( Instance );
		}
	}

	public class TSLBasicStartGenericComplex
	{
	}

	public class TSLBasicGenericFilter
	{
		/// <summary>
		/// Mirrors TSLBasicGenericComplex but calls the filter-specific native functions, so
		/// handles of the two kinds must not be mixed.
		/// </summary>
		public static void SendStartCommand( int Instance, double ARate )
		{
			NativeMethods.TSLBasicGenericFilter_SendStartCommand( Instance, ARate );
		}

		public static void SendStopCommand( int Instance )
		{
			NativeMethods.TSLBasicGenericFilter_SendStopCommand( Instance );
		}

		public static void ClearQueue( int Instance )
		{
			NativeMethods.TSLBasicGenericFilter_ClearQueue( Instance );
		}
	}

	public class TSLBasicStartGenericFilter
	{
	}
}
