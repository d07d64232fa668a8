using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vcl.Native
{
	/// <summary>
	/// Change some properties, that are unaccessable from the Dynamic-Linked VCL.
	/// Changes color and dash-style Values from .NET to VCL and backwards.
	/// </summary>
	public class Access
	{
		/// <summary>The managed name of each native class name the module's start registered.</summary>
		internal static readonly System.Collections.Generic.Dictionary<string, string> VclNames = new System.Collections.Generic.Dictionary<string, string>();

		public static void RegisterVclName(string VclName, string ManagedName)
		{
			VclNames[VclName] = ManagedName;
		}

		///<summary>
		/// Set a property value of integer type. This procedure
		/// is implemented to decrease the P/Invoke overhead of
		/// the default string marshalling. 
		///</summary>
		///<param name="Object">the pointer to the Object</param>
		///<param name="PropertyName">the name of the property</param>
		///<param name="PropertyValue">the value of the property</param>
		///<returns>only transfers the return value of the called function __VCL_SetIntegerProperty__</returns>
		public static unsafe System.Int32 VCL_SetIntegerProperty(int Object, String PropertyName, int PropertyValue)
		{ 
			// A zero Object returns 0 before any unmanaged memory is allocated, so the native
			// setter is never called with no object.
			if (Object == 0) return 0;
			// The name buffer is released with Marshal.FreeHGlobal, so it must come from the
			// HGlobal heap. The finally block frees it even when the native call throws.
			sbyte* tmpPropertyName = Module1.StringToAnsi(PropertyName);
			try
			{
				return Module1.VCL_SetIntegerProperty((int)Object, tmpPropertyName, PropertyValue);
			}
			finally
			{
				IntPtr tmpPtr = new IntPtr(tmpPropertyName);
				Marshal.FreeHGlobal(tmpPtr);
			}
		}
		
		///<summary>
		/// Set a property value of cardinal type. This procedure
		/// is implemented to decrease the P/Invoke overhead of
		/// the default string marshalling.
		///</summary>
		///<param name="Object">the pointer to the Object</param>
		///<param name="PropertyName">the name of the property</param>
		///<param name="PropertyValue">the value of the property</param>
		///<returns>only transfers the return value of the called function __VCL_SetCardinalProperty__</returns>
		public static unsafe System.Int32 VCL_SetCardinalProperty(int Object, String PropertyName, uint PropertyValue)
		{ 
			if (Object == 0) return 0;
			sbyte* tmpPropertyName = Module1.StringToAnsi(PropertyName);
			try
			{
				return Module1.VCL_SetCardinalProperty((int)Object, tmpPropertyName, PropertyValue);
			}
			finally
			{
				IntPtr tmpPtr = new IntPtr(tmpPropertyName);
				Marshal.FreeHGlobal(tmpPtr);
			}
		}

		///<summary>
		/// Set a property value of string type. This procedure
		/// is implemented to decrease the P/Invoke overhead of
		/// the default string marshalling.
		///</summary>
		///<param name="Object">the pointer to the Object</param>
		///<param name="PropertyName">the name of the property</param>
		///<param name="PropertyValue">the value of the property</param>
		///<returns>only transfers the return value of the called function __VCL_SetStringProperty__</returns>
		public static unsafe System.Int32 VCL_SetStringProperty(int Object, String PropertyName, String PropertyValue )
		{ 
			// There is no zero check here. A zero Object still reaches the native call, and both
			// buffers are allocated before it.
			sbyte* tmpPropertyName = Module1.StringToAnsi(PropertyName);
			sbyte* tmpPropertyValue = Module1.StringToAnsi(PropertyValue);
			try
			{
				return Module1.VCL_SetStringProperty((int)Object, tmpPropertyName, tmpPropertyValue);
			}
			finally
			{
				// Both buffers are freed as soon as the native call returns, so the native side
				// must copy the text if it needs it afterwards.
				IntPtr tmpPtr = new IntPtr(tmpPropertyValue);
				Marshal.FreeHGlobal(tmpPtr);
				IntPtr tmpPtr2 = new IntPtr(tmpPropertyName);
				Marshal.FreeHGlobal(tmpPtr2);
			}
		}

		///<summary>
		/// Set a property value of system.double type. This procedure
		/// is implemented to decrease the P/Invoke overhead of
		/// the default string marshalling.
		///</summary>
		///<param name="Object">the pointer to the Object</param>
		///<param name="PropertyName">the name of the property</param>
		///<param name="PropertyValue">the value of the property</param>
		///<returns>only transfers the return value of the called function __VCL_SetDoubleProperty__</returns>
		public static unsafe System.Int32 VCL_SetDoubleProperty(int Object, String PropertyName, double PropertyValue)
		{ 
			if (Object == 0) return 0;
			sbyte* tmpPropertyName = Module1.StringToAnsi(PropertyName);
			try
			{
				return Module1.VCL_SetDoubleProperty((int)Object, tmpPropertyName, PropertyValue);
			}
			finally
			{
				IntPtr tmpPtr = new IntPtr(tmpPropertyName);
				Marshal.FreeHGlobal(tmpPtr);
			}
		}

		///<summary>
		/// Set a property value of system.float type. This procedure
		/// is implemented to decrease the P/Invoke overhead of
		/// the default string marshalling.
		///</summary>
		///<param name="Object">the pointer to the Object</param>
		///<param name="PropertyName">the name of the property</param>
		///<param name="PropertyValue">the value of the property</param>
		///<returns>only transfers the return value of the called function __VCL_SetDoubleProperty__</returns>
		public static unsafe System.Int32 VCL_SetFloatProperty(int Object, String PropertyName, float PropertyValue)
		{ 
			if (Object == 0) return 0;
			sbyte* tmpPropertyName = Module1.StringToAnsi(PropertyName);
			try
			{
				// Widening a float to a double is exact, so the native side gets the same value.
				return Module1.VCL_SetDoubleProperty((int)Object, tmpPropertyName, PropertyValue); //the value is sent to VCL as double
			}
			finally
			{
				IntPtr tmpPtr = new IntPtr(tmpPropertyName);
				Marshal.FreeHGlobal(tmpPtr);
			}
		}

        /// <summary>
		/// Set a property of Method Type.
        /// This procedure is implemented to decrease the P/Invoke overhead of
        /// the default string marshalling.
        /// </summary>
        /// <param name="Object">the pointer to the Object</param>
        /// <param name="PropertyName">the name of the property</param>
        /// <param name="Function">the function of the event handler delegate</param>
        /// <param name="Data">the object of the event handler delegate</param>
        public static unsafe System.Int32 VCL_SetMethodProperty(int Object, String PropertyName, void* Function, void* Data)
        {
			sbyte* tmpPropertyName = Module1.StringToAnsi(PropertyName);
            try
            {
				// Function and Data are passed on as raw pointers, and nothing here keeps their
				// targets alive. They must stay valid for as long as the native object can raise
				// the event.
				return Module1.VCL_SetMethodProperty((int)Object, tmpPropertyName, Function, Data);
            }
            finally
            {
                IntPtr tmpPtr = new IntPtr(tmpPropertyName);
                Marshal.FreeHGlobal(tmpPtr);
            }
	    }

		/// <summary>
		/// Set a property of Method Type.
		/// This procedure is implemented to decrease the P/Invoke overhead of
		/// the default string marshalling.
		/// </summary>
		/// <param name="Object">the pointer to the Object</param>
        /// <param name="PropertyName">the name of the property</param>
        /// <param name="Function">the function of the event handler delegate</param>
        /// <param name="Data">the object of the event handler delegate</param>
        /// <param name="FunctionIndex">the Index of the Type</param>
        public static unsafe System.Int32 VCL_SetMethodPropertyAndType(int Object, String PropertyName, void* Function, void* Data, int FunctionIndex)
        {
			sbyte* tmpPropertyName = Module1.StringToAnsi(PropertyName);
			try
			{
				// FunctionIndex is forwarded unchanged and is not checked here.
				return Module1.VCL_SetMethodPropertyAndType((int)Object, tmpPropertyName, Function, Data, FunctionIndex);
			}
			finally
			{
				IntPtr tmpPtr = new IntPtr(tmpPropertyName);
				Marshal.FreeHGlobal(tmpPtr);
			}
        }
 
		/// <summary>
		/// Set a property value of object type. This procedure
		/// is implemented to decrease the P/Invoke overhead of
		/// the default string marshalling.
		/// </summary>
		/// <param name="Object">the pointer to the Object</param>
        /// <param name="PropertyName">the name of the property</param>
        /// <param name="PropertyObject">the object pointer</param>
        /// <returns> only transfers the return value of the called function __VCL_SetObjectProperty__</returns> 
		public static unsafe System.Int32 VCL_SetObjectProperty(int Object, String PropertyName, int PropertyObject)
        { 
			if (Object == 0) return 0;
			sbyte* tmpPropertyName = Module1.StringToAnsi(PropertyName);
            try
            {
				return Module1.VCL_SetObjectProperty((int)Object, tmpPropertyName, PropertyObject);
            }
            finally
            {
                IntPtr tmpPtr = new IntPtr(tmpPropertyName);
                Marshal.FreeHGlobal(tmpPtr);
            }
        }

		///<summary>
		/// Get a property value of integer type (0 when the object has none).
		///</summary>
		public static unsafe System.Int32 VCL_GetIntegerProperty(int Object, String PropertyName)
		{
			int PropertyValue = 0;
			if (Object == 0) return 0;
			sbyte* tmpPropertyName = Module1.StringToAnsi(PropertyName);
			Module1.VCL_GetIntegerProperty(Object, tmpPropertyName, &PropertyValue);
			Marshal.FreeHGlobal(new IntPtr(tmpPropertyName));
			return PropertyValue;
		}

		///<summary>
		/// Get a property value of cardinal type (0 when the object has none).
		///</summary>
		public static unsafe System.UInt32 VCL_GetCardinalProperty(int Object, String PropertyName)
		{
			uint PropertyValue = 0;
			if (Object == 0) return 0;
			sbyte* tmpPropertyName = Module1.StringToAnsi(PropertyName);
			Module1.VCL_GetCardinalProperty(Object, tmpPropertyName, &PropertyValue);
			Marshal.FreeHGlobal(new IntPtr(tmpPropertyName));
			return PropertyValue;
		}

		///<summary>
		/// Get a property value of string type ("" when the object has none). The engine hands
		/// the text over in an AnsiString, destroyed once it is copied.
		///</summary>
		public static unsafe String VCL_GetStringProperty(int Object, String PropertyName)
		{
			int tmpString = 0;
			sbyte* tmpPropertyName = Module1.StringToAnsi(PropertyName);
			String PropertyValue = new String(Module1.VCL_GetStringProperty(Object, tmpPropertyName, &tmpString));
			Module1.VCL_DestroyAnsiString(tmpString);
			Marshal.FreeHGlobal(new IntPtr(tmpPropertyName));
			return PropertyValue;
		}

		///<summary>
		/// Get the object a property of object type holds (0 when the object has none).
		///</summary>
		public static unsafe System.Int32 VCL_GetObjectProperty(int Object, String PropertyName)
		{
			int PropertyObject = 0;
			if (Object == 0) return 0;
			sbyte* tmpPropertyName = Module1.StringToAnsi(PropertyName);
			Module1.VCL_GetObjectProperty(Object, tmpPropertyName, &PropertyObject);
			Marshal.FreeHGlobal(new IntPtr(tmpPropertyName));
			return PropertyObject;
		}

        /// <summary>
		/// The Collection_Delete methode deletes the element index of the collection
        /// </summary>
		/// <param name="Property">the pointer to the collection</param>
        /// <param name="index">the element that become removed</param>
        public static void Collection_Delete(int Property, int index)
		{
			 // This forwards directly, with no zero or range check on Property or index.
			 Module1.VCL_Delete(Property, index);
		}
		/// <summary>
		/// The Collection_Clear methode deletes all elements of the collection
		/// </summary>
		/// <param name="Property">the pointer to the collection</param>
        public static void Collection_Clear(int Property)
		{
			Module1.VCL_Clear(Property);
		}
		 /// <summary>
		/// Adds a new elements to the collection and returns the object to take over the properties
        /// </summary>
		/// <param name="Property">the pointer to the collection</param>
        /// <returns>the pointer of the new object</returns> 
        public static System.Int32 Collection_Add(int Property)
		{
			// The returned pointer is the new item. Its properties are set through the setters
			// above.
			return Module1.VCL_Add(Property);
		}
        /// <summary>
		/// Creates a call to a specific function in a dll. This procedure
		/// is implemented to decrease the P/Invoke overhead of
		/// the default string marshalling.
        /// </summary>
		/// <param name="Library">the dll pointer</param>
		/// <param name="FunctionName">The name of the function</param>
		/// <param name="InstantiatorName">The name of the function, that is called on creating</param>
        /// <returns>only transfers the return value of the called function __VCL_CreateCall__</returns> 
		public static unsafe System.Int32 VCL_CreateCall(int Library, sbyte* FunctionName,  sbyte* InstantiatorName)
		{
			// The name pointers are passed as given and are not freed here, so the caller keeps
			// ownership of them.
			return Module1.VCL_CreateCall((int)Library, FunctionName, InstantiatorName);
		}

		///<summary>
		/// Converts a system color from the VCL to a color from the
		/// .Net framwork
		///</summary>
		///<param name="rgb">the VCL-color</param>
		///<returns>Returns the corresponding color of the .Net framework</returns>
		public static Color GetFromColorVCL(int rgb)
		{
			// A negative value has its top byte set and selects a system colour by the index in
			// its low 24 bits. For example, -16777211 is 0xFF000005, which is index 5,
			// SystemColors.Window.
			if (rgb < 0) 
			{
				switch (rgb & 0xFFFFFF) 
				{
					case 0x00:
						return SystemColors.ScrollBar;
					case 0x01:
						return SystemColors.Desktop;
					case 0x02:
						return SystemColors.ActiveCaption;
					case 0x03:
						return SystemColors.InactiveCaption;
					case 0x04:
						return SystemColors.Menu;
					case 0x05:
						return SystemColors.Window;
					case 0x06:
						return SystemColors.WindowFrame;
					case 0x07:
						return SystemColors.MenuText;
					case 0x08:
						return SystemColors.WindowText;
					case 0x09:
						return SystemColors.ActiveCaptionText;
					case 0x0A:
						return SystemColors.ActiveBorder;
					case 0x0B:
						return SystemColors.InactiveBorder;
					case 0x0C:
						return SystemColors.AppWorkspace;
					case 0x0D:
						return SystemColors.Highlight;
					case 0x0E:
						return SystemColors.HighlightText;
					case 0x0F:
						return SystemColors.Control;
					case 0x10:
						return SystemColors.ButtonShadow;
					case 0x11:
						return SystemColors.GrayText;
					case 0x12:
						return SystemColors.ControlText;
					case 0x13:
						return SystemColors.InactiveCaptionText;
					case 0x14:
						return SystemColors.ButtonHighlight;
					case 0x15:
						return SystemColors.ControlDarkDark;
					case 0x16:
						return SystemColors.ControlLight;
					case 0x17:
						return SystemColors.InfoText;
					case 0x18:
						return SystemColors.Info;
					case 0x19:
						return Color.Black;
					case 0x1A:
						return SystemColors.HotTrack;
					case 0x1B:
						return SystemColors.GradientActiveCaption;
					case 0x1C:
						return SystemColors.GradientInactiveCaption;
					case 0x1D:
						return SystemColors.MenuHighlight;
					case 0x1E:
						return SystemColors.MenuBar;

					// Unknown indices fall back to black instead of throwing.
					default:
						return Color.Black;
				}		
			}
			// Here red sits in the low byte, so 0x0000FF gives (255, 0, 0) and 0xFF0000 gives (0,
			// 0, 255). No alpha is carried, so the result is opaque.
			return Color.FromArgb(rgb & 0xff, (rgb >> 8) & 0xff, (rgb >> 16) & 0xff);
		}

		///<summary>
		/// Converts a system color from the VCL to a color from the
		/// .Net framwork including a Alpha channel for opaque.
		///</summary>
		///<param name="argb">the VCL-color with Alpha</param>
		///<returns>Returns the corresponding color of the .Net framework</returns>
		public static Color GetFromAlphaColorVCL(uint argb)
		{
			// Unlike the plain colour, this layout runs alpha, red, green, blue from the high byte
			// down. For example, 0x80FF0000 gives red with alpha 128.
			return Color.FromArgb((int)(argb >> 24) & 0xff, (int)(argb >> 16) & 0xff, (int)(argb >> 8) & 0xff, (int)argb & 0xff);
		}

		///<summary>
		/// Converts a system color from the .Net framwork to VCL
		///</summary>
		///<param name="value">the color of the .Net framwork</param>
		///<returns>Value: Returns the corresponding color of the VCL</returns>
		public static int GetVCLColor(Color value)
		{
			// Only system colours take this branch. Named colours such as Color.Red are not system
			// colours, so they go through the RGB packing below.
			if (value.IsSystemColor)
			{
				// Each value is 0xFF000000 plus the index that GetFromColorVCL reads back, so
				// these colours survive a round trip through both methods.
				if (value == SystemColors.ScrollBar)  return -16777216;		// -16777216	clrScrollBar
				else if (value == SystemColors.Desktop)  return -16777215;				// -16777215	clrBackground
				else if (value == SystemColors.ActiveCaption)  return -16777214;			// -16777214	clrActiveCaption
				else if (value == SystemColors.InactiveCaption)  return -16777213;		// -16777213	clrInactiveCaption
				else if (value == SystemColors.Menu)  return -16777212;				// -16777212	clrMenu
				else if (value == SystemColors.Window)  return -16777211;				// -16777211	clrWindow
				else if (value == SystemColors.WindowFrame)  return -16777210;		// -16777210	clrWindowFrame
				else if (value == SystemColors.MenuText)  return -16777209;			// -16777209	clrMenuText
				else if (value == SystemColors.WindowText)  return -16777208;			// -16777208	clrWindowText
				else if (value == SystemColors.ActiveCaptionText)  return -16777207;		// -16777207	clrCaptionText
				else if (value == SystemColors.ActiveBorder)  return -16777206;			// -16777206	clrActiveBorder
				else if (value == SystemColors.InactiveBorder)  return -16777205;			// -16777205	clrInactiveBorder
				else if (value == SystemColors.AppWorkspace)  return -16777204;			// -16777204	clrAppWorkspace
				else if (value == SystemColors.Highlight)  return -16777203;			// -16777203	clrHighlight
				else if (value == SystemColors.HighlightText)  return -16777202;			// -16777202	clrHighlightText
				else if (value == SystemColors.Control)  return -16777201;			// -16777201	clrBtnFace
				else if (value == SystemColors.ButtonShadow)  return -16777200;		// -16777200	clrBtnShadow
				else if (value == SystemColors.GrayText)  return -16777199;			// -16777199	clrGrayText
				else if (value == SystemColors.ControlText)  return -16777198;			// -16777198	clrBtnText
				else if (value == SystemColors.InactiveCaptionText)  return -16777197;	// -16777197	clrInactiveCaptionText
				else if (value == SystemColors.ButtonHighlight)  return -16777196;	// -16777196	clrBtnHighlight
				else if (value == SystemColors.ControlDarkDark)  return -16777195;		// -16777195	clr3DDkShadow
				else if (value == SystemColors.ControlLight)  return -16777194;			// -16777194	clr3DLight
				else if (value == SystemColors.InfoText)  return -16777193;			// -16777193	clrInfoText
				else if (value == SystemColors.Info)  return -16777192;				// -16777192	clrInfoBk
				else if (value == SystemColors.HotTrack)  return -16777190;			// -16777190	clrHotLight
				else if (value == SystemColors.GradientActiveCaption)  return -16777189; // -16777189	clrGradientActiveCaption
				else if (value == SystemColors.GradientInactiveCaption)  return -16777188; //-16777188	clrGradientInActiveCaption
				else if (value == SystemColors.MenuHighlight)  return -16777187;		// -16777187	clrMenuHighlight
				else if (value == SystemColors.MenuBar)  return -16777186;			// -16777186	clrMenuBar
				// A system colour without an entry here becomes 0, which reads back as black.
				return 0;
			}
			// Alpha is dropped. Each component is at most 255, so the result stays within
			// 0..0xFFFFFF and never falls into the negative system colour range. For example,
			// (255, 128, 0) gives 0x0080FF, which is 33023.
			return value.R + (value.G << 8) + (value.B << 16);
		}
		
		///<summary>
		/// Converts a system value for the dash style from the VCL to
		/// a value from the .Net framwork.
		///</summary>
		///<param name="AValue">The value from the VCL</param>
		///<returns>Value: Returns the corresponding value from the .Net framework</returns>
		///<returns> As the corresponding value has an Enum "vaCstm" and "DashStyles.Custom" the switch AValue has been moved one up</returns>
		public static DashStyle ConvertToStyle(int AValue)
		{
			// After the shift, 1 gives Dash and 5 gives Custom. Zero, negative values and anything
			// above 5 all give Solid.
			switch (AValue-1)  
			{	
				case 0:
					return DashStyle.Dash;	
				case 1:
					return DashStyle.Dot;
				case 2:
					return DashStyle.DashDot;
				case 3:
					return DashStyle.DashDotDot;
				case 4:
					return DashStyle.Custom;
				default:
					return DashStyle.Solid;
			}
		}

		///<summary>
		/// Get the count of data structure. It is used to get the count of elements,
		/// that were placed into the structure for example at the "vyByNode" event.
		///</summary>
		///<param name="array">the pointer to the last data structur</param>
		///<returns>count of elements</returns>
		unsafe public static System.Int32 VCL_Get_ArrayCount(void* array)
		{
			// The element count is the 32-bit integer stored in the four bytes just before the
			// first element. The array must point at the first element of such a block and must
			// not be null, because the read happens at array - 4.
			int* arr = (int*)array;
			return ((int*)((byte*)arr - 4))[0];
		}
	}
}
