/*
 * Font settings are passed between .NET designer code and native VCL objects, which are reached
 * through integer handles and named properties. FontStyles packs bold, italic, underline and
 * strikeout into bits 1, 2, 4 and 8. When it is bound to a handle and property name, it reads the
 * native property before each access and writes it back after each change. VclFont keeps its
 * values in a private storage object while it has one, and otherwise on the native handle;
 * VCL_PopulateStorage parks the handle's values there and VCL_PopulateFromStorage replays them and
 * drops the storage. The converters describe fonts, pens, brushes and components as constructor
 * calls for designer serialization, and parse strings into DateTime values.
 */
namespace Vcl
{
	[System.ComponentModel.TypeConverterAttribute(typeof(_FontStyles_VclConverter_))]
	public partial struct FontStyles
	{
		/// <summary>
		/// Zero means unbound, so AsInt and FromInt touch only m_Value; nonzero routes both through
		/// the native property named by m_Name.
		/// </summary>
		private int m_Handle;
		private string m_Name;
		private int m_Value;
		private int m_Getter;
		private int m_Setter;

		[System.ComponentModel.Description("The font is boldfaced.")]
		public bool Bold
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				// Refreshing first makes a bound struct report the native bits as they are now,
				// not the value captured when it was created.
				AsInt();
				bool returnResult = (m_Value & 1) != 0;
				return returnResult;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				// The whole integer is rewritten by FromInt, so the current bits are read first to
				// keep the other flags: native 3 (bold+italic) with Bold set to false gives 3 & ~1
				// = 2.
				AsInt();
				if (value)
					m_Value |= 1;
				else
					m_Value &= ~1;
				// FontStyles is a struct, so on an unbound copy the change stays in that copy; a
				// bound copy still reaches the native property here.
				FromInt(m_Value);
			}
		}

		[System.ComponentModel.Description("The font is italicized.")]
		public bool Italic
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				AsInt();
				bool returnResult = (m_Value & 2) != 0;
				return returnResult;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				AsInt();
				if (value)
					m_Value |= 2;
				else
					m_Value &= ~2;
				FromInt(m_Value);
			}
		}

		[System.ComponentModel.Description("The font is underlined.")]
		public bool Underline
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				AsInt();
				bool returnResult = (m_Value & 4) != 0;
				return returnResult;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				AsInt();
				// Example: native value 3, Underline set to true, gives 3 | 4 = 7, which is
				// written back as a whole.
				if (value)
					m_Value |= 4;
				else
					m_Value &= ~4;
				FromInt(m_Value);
			}
		}

		[System.ComponentModel.Description("The font is displayed with a horizontal line through it.")]
		public bool StrikeOut
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				AsInt();
				bool returnResult = (m_Value & 8) != 0;
				return returnResult;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				AsInt();
				if (value)
					m_Value |= 8;
				else
					m_Value &= ~8;
				FromInt(m_Value);
			}
		}

		/// <summary>
		/// Unbound form: new FontStyles(5) reports Bold and Underline true, and changes stay in
		/// m_Value.
		/// </summary>
		public FontStyles(int value)
		{
			m_Handle = 0;
			m_Name = "";
			m_Value = value;
			m_Getter = 0;
			m_Setter = 0;
		}

		public FontStyles(int handle, int getter, int setter, int value)
		{
			m_Handle = handle;
			m_Name = "";
			m_Value = value;
			m_Getter = getter;
			m_Setter = setter;
		}

		/// <summary>
		/// Bound form that VclFont.Style builds with the name "Style"; it passes 0 for value
		/// because the first AsInt overwrites it with the native property.
		/// </summary>
		public FontStyles(int handle, string name, int value)
		{
			m_Handle = handle;
			m_Name = name;
			m_Value = value;
			m_Getter = 0;
			m_Setter = 0;
		}

		/// <summary>
		/// The flags as an integer; bound flags are read from the property first.
		/// </summary>
		public int AsInt()
		{
			// An unbound struct returns whatever was last stored, with no native call.
			if (m_Handle != 0)
				m_Value = Native.Access.VCL_GetIntegerProperty(m_Handle, m_Name);
			return m_Value;
		}

		/// <summary>
		/// Sets the flags from an integer; bound flags are written to the property too.
		/// </summary>
		public void FromInt(int value)
		{
			m_Value = value;
			if (m_Handle != 0)
				Native.Access.VCL_SetIntegerProperty(m_Handle, m_Name, value);
		}
	}

	[System.ComponentModel.TypeConverterAttribute(typeof(VclFontConverter))]
	[System.ComponentModel.ToolboxItem(false)]
	public partial class VclFont : VclProperty
	{
		/// <summary>
		/// While this is non-null the font is parked: every property getter and setter uses it
		/// instead of the native handle from Get_VCL_Handle().
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			// True exactly while values are parked here rather than on the native handle.
			return __VCL_TMP_Storage__ != null;
		}

		public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
		{
			// Storage is built only once; if the font is already parked, its values are kept and
			// only the base call runs.
			if (__VCL_TMP_Storage__ == null)
			{
				__T_VCL_TMP_STORAGE__  VCL_TEMP_VALUE = new __T_VCL_TMP_STORAGE__();
				// Without an own handle there is nothing to read, so the new storage is kept
				// without copying any values into it.
				if (Get_Own_Handle() != 0)
				{
					// These reads happen before the storage is assigned below, so the getters
					// still go to the native handle; assigning first would make them read the new,
					// unfilled storage.
					System.Drawing.Color color = Color;
					VCL_TEMP_VALUE.Color.Set(color);
					VCL_TEMP_VALUE.Name.Set(Name);
					VCL_TEMP_VALUE.Charset.Set(Charset);
					VCL_TEMP_VALUE.Pitch.Set(Pitch);
					VCL_TEMP_VALUE.Size.Set(Size);
					VCL_TEMP_VALUE.Height.Set(Height);

					FontStyles style = Style;
					// Style is bound to the handle's "Style" property here, so AsInt fetches the
					// native bits, and the storage keeps them as a plain int.
					VCL_TEMP_VALUE.Style.Set(style.AsInt());
				}

				__VCL_TMP_Storage__ = VCL_TEMP_VALUE;
			}

			base.VCL_PopulateStorage(InvalidateHandle);
		}

		public override void VCL_PopulateFromStorage()
		{
			// Nothing is replayed when the font is not parked; only the base step runs.
			if (__VCL_TMP_Storage__ != null)
			{
				__T_VCL_TMP_STORAGE__ ATempStorage = __VCL_TMP_Storage__;
				// The field is cleared before replaying so the setters below write to the native
				// handle instead of back into the storage being read.
				__VCL_TMP_Storage__ = null;

				// Only entries that were assigned while parked are written, so untouched
				// properties keep their native values.
				if (ATempStorage.Color.IsAssigned())
				{
					System.Drawing.Color color = ATempStorage.Color.Get();
					Color = color;
				}

				if (ATempStorage.Name.IsAssigned())
					Name = ATempStorage.Name.Get();

				if (ATempStorage.Charset.IsAssigned())
					Charset = ATempStorage.Charset.Get();

				if (ATempStorage.Pitch.IsAssigned())
					Pitch = ATempStorage.Pitch.Get();

				if (ATempStorage.Size.IsAssigned())
					Size = ATempStorage.Size.Get();

				if (ATempStorage.Height.IsAssigned())
					Height = ATempStorage.Height.Get();

				if (ATempStorage.Style.IsAssigned())
				{
					// The stored int is wrapped unbound; the Style setter then writes it through a
					// FontStyles bound to the handle.
					Style = new FontStyles(ATempStorage.Style.Get());
				}

				if (ATempStorage as System.IDisposable != null)
					(ATempStorage as System.IDisposable).Dispose();
			}

			base.VCL_PopulateFromStorage();
		}

		/// <summary>
		/// Builds a font from a System.Drawing.Font, copying only name, height, style and size;
		/// color, charset and pitch are left as they are. Size rounds SizeInPoints with
		/// Math.Round's default to-even rule, so 10.5 gives 10 and 11.5 gives 12, while Height is
		/// truncated by the cast. DoDispose is set on every normal exit, including the early return
		/// for a null font, so base.Dispose(true) runs only when an exception leaves the try.
		/// </summary>
		public VclFont(IVclContainer container, string property_name, System.Drawing.Font other) : base(container, property_name)
		{
			bool DoDispose = false;
			try
			{
				// Storage is created only when the container is itself parked; otherwise the
				// setters below write straight to this property's native handle.
				if (container.Get_Has_Storage())
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if (other == null)
				{
					DoDispose = true;
					return;
				}

				Name = other.Name;
				Height = (int)other.Height;
				// The System.Drawing.FontStyle value is cast straight to an int, so its Bold,
				// Italic, Underline and Strikeout bits land on the same positions FontStyles uses.
				Style = new FontStyles((int)other.Style);
				Size = (int)System.Math.Round((double)other.SizeInPoints);
				DoDispose = true;
			}
			finally
			{
				if(!DoDispose)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Copies from another VclFont. If the other font is parked, only its assigned storage
		/// entries are copied. If it has neither storage nor its own handle, nothing is copied.
		/// Otherwise its live native values are read through its getters.
		/// </summary>
		public VclFont(IVclContainer container, string property_name, VclFont other) : base(container, property_name, other)
		{
			bool DoDispose = false;
			try
			{
				if (container.Get_Has_Storage())
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if (other == null)
				{
					DoDispose = true;
					return;
				}

				if (other.__VCL_TMP_Storage__ != null)
				{
					if (other.__VCL_TMP_Storage__.Color.IsAssigned())
					{
						System.Drawing.Color color = other.__VCL_TMP_Storage__.Color.Get();
						Color = color;
					}

					if (other.__VCL_TMP_Storage__.Name.IsAssigned())
						Name = other.__VCL_TMP_Storage__.Name.Get();

					if (other.__VCL_TMP_Storage__.Charset.IsAssigned())
						Charset = other.__VCL_TMP_Storage__.Charset.Get();

					if (other.__VCL_TMP_Storage__.Pitch.IsAssigned())
						Pitch = other.__VCL_TMP_Storage__.Pitch.Get();

					if (other.__VCL_TMP_Storage__.Size.IsAssigned())
						Size = other.__VCL_TMP_Storage__.Size.Get();

					if (other.__VCL_TMP_Storage__.Height.IsAssigned())
						Height = other.__VCL_TMP_Storage__.Height.Get();

					if (other.__VCL_TMP_Storage__.Style.IsAssigned())
					{
						Style = new FontStyles(other.__VCL_TMP_Storage__.Style.Get());
					}

					DoDispose = true;
					return;
				}

				// An other font with no storage and no own handle has no values to read, so this
				// font keeps its defaults.
				if (!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
				{
					DoDispose = true;
					return;
				}

				// The other font's getters read its native handle; this font's setters then write
				// to its own storage or handle, depending on whether it is parked.
				System.Drawing.Color the_color = other.Color;
				Color = the_color;
				Name = other.Name;
				Charset = other.Charset;
				Pitch = other.Pitch;
				// Height is copied with its sign, as the storage path above copies it.
				Height = other.Height;

				// The other font returns a FontStyles bound to its own handle, so the setter's
				// AsInt reads that font's native "Style" at this moment.
				Style = other.Style;
				Size = other.Size;

				DoDispose = true;
			}
			finally
			{
				if(!DoDispose)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// The font stays bound to the native handle unless the container is parked, in which case
		/// it starts with empty storage.
		/// </summary>
		public VclFont(IVclContainer container, string property_name) : base(container, property_name)
		{
			bool DoDispose = false;
			try
			{
				if (!container.Get_Has_Storage())
				{
					DoDispose = true;
					return;
				}

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				DoDispose = true;
			}
			finally
			{
				if(!DoDispose)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// This is the constructor that VclFontConverter targets; the font is always parked. Height
		/// arrives as a magnitude plus sign flag, so (true, 13) stores -13. Size is not a parameter
		/// and is not set here.
		/// </summary>
		public VclFont(
				System.Drawing.Color color,
				string name,
				FontCharset charset,
				FontPitch pitch,
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool IsHeightNegative,
				int height,
				FontStyles style
			)
		{   
			bool DoDispose = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				Name = name;
				Charset = charset;
				Pitch = pitch;
				if (IsHeightNegative)
					Height = -height;
				else
					Height = height;
				Style = style;
				Color = color;
				DoDispose = true;
			}
			finally
			{
				if(!DoDispose)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// This overload takes raw integers: charset is cast to FontCharset, and style is cast to
		/// int and wrapped unbound, so 3u becomes bold+italic.
		/// </summary>
		public VclFont(
				System.Drawing.Color color,
				string name,
				int charset,
				FontPitch pitch,
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool IsHeightNegative,
				int height,
				uint style
			)
		{
			bool DoDispose = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				Name = name;
				Charset = (FontCharset)charset;
				Pitch = pitch;
				if (IsHeightNegative)
					Height = -height;
				else
					Height = height;
					
				Style = new FontStyles((int)style);
				Color = color;
				DoDispose = true;
			}
			finally
			{
				if(!DoDispose)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// With no container, the font is always parked from the start.
		/// </summary>
		public VclFont() : base()
		{
			bool DoDispose = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				DoDispose = true;
			}
			finally
			{
				if(!DoDispose)
					base.Dispose(true);
			}
		}

		public System.Drawing.Color Color
		{
			get
			{
				// A parked color is returned as it was stored; a bound one is read as an integer
				// and converted with GetFromColorVCL, and the setter converts back with
				// GetVCLColor.
				if (__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Color.Get();
				return Native.Access.GetFromColorVCL(Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Color"));
			}
			set
			{
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Color.Set(value);
				else
					Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Color", Native.Access.GetVCLColor(value));
			}
		}

		public string Name
		{
			get
			{
				if (__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Name.Get();
				return Native.Access.VCL_GetStringProperty(Get_VCL_Handle(), "Name");
			}
			set
			{
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Name.Set(value);
				else
					Native.Access.VCL_SetStringProperty(Get_VCL_Handle(), "Name", value);
			}
		}

		public FontCharset Charset
		{
			get
			{
				if (__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Charset.Get();
				// Charset and Pitch cross the native boundary as plain integers through enum
				// casts, so a native value with no enum member still comes back as that number.
				return (FontCharset)Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Charset");
			}
			set
			{
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Charset.Set(value);
				else
					Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Charset", (int)value);
			}
		}

		public FontPitch Pitch
		{
			get
			{
				if (__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Pitch.Get();
				return (FontPitch)Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Pitch");
			}
			set
			{
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Pitch.Set(value);
				else
					Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Pitch", (int)value);
			}
		}

		/// <summary>
		/// Size and Height are kept as separate values; while the font is parked, setting one does
		/// not change the other.
		/// </summary>
		public int Size
		{
			get
			{
				if (__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Size.Get();
				return Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Size");
			}
			set
			{
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Size.Set(value);
				else
					Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Size", value);
			}
		}

		public int Height
		{
			get
			{
				if (__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Height.Get();
				return Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Height");
			}
			set
			{
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Height.Set(value);
				else
					Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Height", value);
			}
		}

		void _Dispose()
		{
			if (__VCL_TMP_Storage__ != null)
			{
				if (__VCL_TMP_Storage__ as System.IDisposable != null)
					(__VCL_TMP_Storage__ as System.IDisposable).Dispose();
			}
		}

		/// <summary>
		/// The font is built in points from Size, with the style bits cast straight to
		/// System.Drawing.FontStyle, so bits 1, 2, 4 and 8 must keep meaning bold, italic,
		/// underline and strikeout.
		/// </summary>
		public System.Drawing.Font GetFont()
		{
			System.Drawing.Font result;
			FontStyles _Style = Style;
			// Height is not used; the integer Size becomes the em size, Charset is narrowed to a
			// byte for gdiCharSet, and the final false is gdiVerticalFont.
			result = new System.Drawing.Font(Name, Size, (System.Drawing.FontStyle)_Style.AsInt(), System.Drawing.GraphicsUnit.Point, (byte)Charset, false);
			return result;
		}

		[System.ComponentModel.Editor(typeof(Ixvotix.Design.SignalLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description("Determines whether the font is normal, italic, underlined, bold, and so on.")]
		[System.ComponentModel.Browsable(true)]
		public FontStyles Style
		{
			get
			{
				if (__VCL_TMP_Storage__ != null)
				{
					// A parked style comes back as an unbound copy, so flag changes on it reach
					// the font only when it is assigned back through this setter.
					FontStyles returnResult = new FontStyles(__VCL_TMP_Storage__.Style.Get());
					return returnResult;
				}

				// A bound result is tied to the handle and "Style", so each flag read or write on
				// it, even on a copy, goes straight to the native property.
				FontStyles temp = new FontStyles(Get_VCL_Handle(), "Style", 0);
				return temp;
			}
			set
			{
				// A parked style is kept in the storage, a bound one written to the handle.
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Style.Set(value.AsInt());
				else
					new FontStyles(Get_VCL_Handle(), "Style", 0).FromInt(value.AsInt());
			}
		}

		/// <summary>
		/// When disposing, the storage is released first, and the finally makes base.Dispose(true)
		/// run even if that release throws.
		/// </summary>
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					_Dispose();
				}
				finally
				{
					base.Dispose(true);      
				}
			}
			else
				base.Dispose(false);      
		}

		/// <summary>
		/// There is one slot per property; Style is held as a plain int rather than a FontStyles.
		/// </summary>
		class __T_VCL_TMP_STORAGE__ 
		{
			public VclTmpStorage<System.Drawing.Color> Color;
			public VclTmpStorage<string> Name;
			public VclTmpStorage<FontCharset> Charset;
			public VclTmpStorage<FontPitch> Pitch;
			public VclTmpStorage<int> Size;
			public VclTmpStorage<int> Height;
			public VclTmpStorage<int> Style;
		}
	}

	/// <summary>
	/// This is a designer collection editor whose new items are created as _TIPE_ITEM_.
	/// </summary>
	public class VCLCustomCollectionEditor<_TIPE_COL_, _TIPE_ITEM_> : System.ComponentModel.Design.CollectionEditor
	{
		public VCLCustomCollectionEditor(System.Type type) : base(type) {}

		/// <summary>
		/// The items made are of the collection's own item type.
		/// </summary>
		protected override System.Type CreateCollectionItemType()
		{
			return typeof(_TIPE_ITEM_);
		}

		protected override object SetItems(object editValue, object[] value)
		{
			VclCollectionBase current = null;
			// A non-collection editValue fails here with an InvalidCastException.
			current = (VclCollectionBase)editValue;
			// The result depends on the counts. For a current collection of 3: 5 incoming items
			// are written by the base but the same collection is returned; 3 incoming items write
			// nothing at all; 2 incoming items return whatever the base produces.
			if (current.Count < value.Length)
			{
				base.SetItems(editValue, value);
				return current;
			}
	
			if (current.Count == value.Length)
				return current;

			return base.SetItems(editValue, value);
		}
	}

	public class VCLCopmonentConverter : System.ComponentModel.TypeConverter
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// A VclComponent or VclControl that belongs to a component collection is described by its
		/// (IComponent, bool) constructor, called with the root component and true. isComplete is
		/// false, so the serializer still emits property assignments. Any other case, including a
		/// missing constructor, falls through to the base converter.
		/// </summary>
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
		{
			object[] constructorParameters;
			System.Type[] constructorConstructed = null;
			System.ComponentModel.IComponent component = null;
			System.Reflection.ConstructorInfo constructor = null;
			constructorParameters = null;

			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				// VclComponent is tested first, so a value that is both takes the VclComponent
				// branch.
				if (value is VclComponent || value is VclControl)
				{
					bool belongsToComponentCollection = false;
					if (value is VclComponent)
					{
						component = (value as VclComponent).Get_RootComponent();
						belongsToComponentCollection = (value as VclComponent).GetBelongsToComponentCollection();
					}
					else
					{
						component = (value as VclControl).Get_RootComponent();
						belongsToComponentCollection = (value as VclControl).GetBelongsToComponentCollection();
					}

					if (belongsToComponentCollection)
					{  
						constructorConstructed = new System.Type[2];
						constructorConstructed[0] = typeof(System.ComponentModel.IComponent);
						constructorConstructed[1] = typeof(bool);
						constructor = value.GetType().GetConstructor(constructorConstructed);
						if (constructor != null)
						{
							constructorParameters = new object[2];
							constructorParameters[0] = component;
							constructorParameters[1] = true;
							return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, constructorParameters, false);
						}
					} 
					else
						return base.ConvertTo(context, culture, value, destinationType);
				}
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	public class VclPenConverter : System.ComponentModel.ExpandableObjectConverter
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// A pen is described as a call to its (Color, PenMode, PenStyle, int) constructor using
		/// its current color, mode, style and width. isComplete is true, so that call alone
		/// recreates it. Without such a constructor the base converter is used.
		/// </summary>
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
		{
			object[] constructorParameters;
			System.Type[] constructorConstructed = null;
			VclPen v = null;
			System.Reflection.ConstructorInfo constructor = null;
			constructorParameters = null;

			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				v = value as VclPen;
				if (v != null)
				{  
					constructorConstructed = new System.Type[4];
					constructorConstructed[0] = typeof(System.Drawing.Color);
					constructorConstructed[1] = typeof(PenMode);
					constructorConstructed[2] = typeof(PenStyle);
					constructorConstructed[3] = typeof(int);
					constructor = value.GetType().GetConstructor(constructorConstructed);
					if (constructor != null)
					{
						constructorParameters = new object[4];
						System.Drawing.Color pen_color = v.Color;
						constructorParameters[0] = pen_color;
						constructorParameters[1] = v.Mode;
						constructorParameters[2] = v.Style;
						constructorParameters[3] = v.Width;
				
						return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, constructorParameters, true);
					}
				}
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}	
	}

	public class VclBrushConverter : System.ComponentModel.ExpandableObjectConverter
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// A brush is described as a call to its (Color, BrushStyle) constructor with its current
		/// color and style, marked complete. Without such a constructor the base converter is used.
		/// </summary>
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
		{
			object[] constructorParameters;
			System.Type[] constructorConstructed = null;
			VclBrush v = null;
			System.Reflection.ConstructorInfo constructor = null;
			constructorParameters = null;

			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				v = value as VclBrush;
				if (v != null)
				{  
					constructorConstructed = new System.Type[2];
					constructorConstructed[0] = typeof(System.Drawing.Color);
					constructorConstructed[1] = typeof(BrushStyle);
					constructor = value.GetType().GetConstructor(constructorConstructed);
					if (constructor != null)
					{
						constructorParameters = new object[2];
						System.Drawing.Color brush_color = v.Color;
						constructorParameters[0] = brush_color;
						constructorParameters[1] = v.Style;
						return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, constructorParameters, true);
					}
				}
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}	
	}

	public class VclFontConverter : System.ComponentModel.ExpandableObjectConverter
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// A font is described as a call to the seven-argument VclFont constructor that takes
		/// FontCharset and FontStyles, not the int/uint overload. Height is split into a sign flag
		/// and magnitude: -13 becomes (true, 13) and 16 becomes (false, 16), which that constructor
		/// recombines. Size is not serialized.
		/// </summary>
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
		{
			VclFont vclFont = null;
			object[] constructorConstructedFirst;
			object[] constructorConstructedSecond;
			System.Type[] constructorParameters = null;
			System.Reflection.ConstructorInfo constructor = null;
			constructorConstructedSecond = null;
			constructorConstructedFirst = null;

			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				vclFont = value as VclFont;
				if (vclFont != null)
				{
					constructorParameters = new System.Type[7];
					constructorParameters[0] = typeof(System.Drawing.Color);
					constructorParameters[1] = typeof(string);
					constructorParameters[2] = typeof(FontCharset);
					constructorParameters[3] = typeof(FontPitch);
					constructorParameters[4] = typeof(bool);
					constructorParameters[5] = typeof(int);
					constructorParameters[6] = typeof(FontStyles);
					constructor = value.GetType().GetConstructor(constructorParameters);
					if (constructor != null)
					{
						// Each Height, Color or Style read goes through the font's getters, so a
						// bound font reads its native handle every time.
						if (vclFont.Height < 0)
						{
							constructorConstructedFirst = new object[7];
							System.Drawing.Color font_color = vclFont.Color;
							constructorConstructedFirst[0] = font_color;
							constructorConstructedFirst[1] = vclFont.Name;
							constructorConstructedFirst[2] = vclFont.Charset;
							constructorConstructedFirst[3] = vclFont.Pitch;
							constructorConstructedFirst[4] = true;
							constructorConstructedFirst[5] = -vclFont.Height;
							FontStyles font_style = vclFont.Style;
							constructorConstructedFirst[6] = font_style;
							return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, constructorConstructedFirst, true);
						}

						constructorConstructedSecond = new object[7];
						System.Drawing.Color font_color_second = vclFont.Color;
						constructorConstructedSecond[0] = font_color_second;
						constructorConstructedSecond[1] = vclFont.Name;
						constructorConstructedSecond[2] = vclFont.Charset;
						constructorConstructedSecond[3] = vclFont.Pitch;
						constructorConstructedSecond[4] = false;
						constructorConstructedSecond[5] = vclFont.Height;
						FontStyles font_style_second = vclFont.Style;
						constructorConstructedSecond[6] = font_style_second;

						return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, constructorConstructedSecond, true);   
					}
				}
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	public class VclTimeConverter : System.ComponentModel.TypeConverter
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			if (destinationType == typeof(string))
				return true;

			return base.CanConvertTo(context, destinationType); 
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType)
		{
			if (sourceType == typeof(string))
				return true;

			return base.CanConvertFrom(context, sourceType); 
		}

		/// <summary>
		/// TryParse uses the current culture, not the culture argument; unparsable text yields
		/// default(DateTime), DateTime.MinValue, rather than an exception.
		/// </summary>
		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if (value is string)
			{
				System.DateTime date_time_value;
				if (System.DateTime.TryParse((string)value, out date_time_value))
					return date_time_value;

				return new System.DateTime();
			}

			return base.ConvertFrom(context, culture, value);
		}
	}
}
