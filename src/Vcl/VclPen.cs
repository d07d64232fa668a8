/*
 * Wraps a native pen's color, mode, style and width so they can be set before a native object is
 * usable and applied to it later. A private storage object decides where each accessor goes: while
 * it exists, values are read and written there; once it is null, they become integer properties on
 * the VCL handle. VCL_PopulateStorage captures the live values into fresh storage when the pen has
 * its own handle. VCL_PopulateFromStorage later replays only the values that were assigned and
 * leaves storage mode. The constructors choose the starting mode and can copy another pen in
 * either of its modes.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vcl
{
	[TypeConverter(typeof(VclPenConverter))]
	public class VclPen : VclProperty
	{
		#region Delphi Builder support
        
		/// <summary>
		/// One slot per pen property; IsAssigned tells whether a slot was ever set, so only
		/// explicitly set values get replayed or copied.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<System.Drawing.Color> Color;
			public VclTmpStorage<PenMode> Mode;
			public VclTmpStorage<PenStyle> Style;
			public VclTmpStorage<int> Width;
		}
		/// <summary>
		/// Non-null means storage mode for all four properties at once; there is no per-property
		/// mode.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        [return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool result = (__VCL_TMP_Storage__ != null);
			return result;
		}

		/// <summary>
		/// Leaves any existing storage as it is, so repeated calls do not overwrite pending values.
		/// All four values are captured only when Get_Own_Handle() is nonzero; otherwise the new
		/// storage starts empty. The base call then runs in every case.
		/// </summary>
		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
		{
			__T_VCL_TMP_STORAGE__ temp = null;
			if (__VCL_TMP_Storage__ == null)
			{       // We can only dump our properties when we only have our OWN HANDLE
				temp = new __T_VCL_TMP_STORAGE__();
				if (Get_Own_Handle() != 0)
				{
					temp.Color.Set(this.Color);
					temp.Mode.Set(this.Mode);
					temp.Style.Set(this.Style);
					temp.Width.Set(this.Width);
				}
				__VCL_TMP_Storage__ = temp;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}

		/// <summary>
		/// Clearing the field before the assignments sends each setter down its native branch. For
		/// example, if only Width was set to 3, only "Width" is written to the handle, and Color,
		/// Mode and Style keep their native values.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			__T_VCL_TMP_STORAGE__ temp = null;
			if (__VCL_TMP_Storage__ != null)
			{
				temp = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				System.Drawing.Color temp1;
				if (temp.Color.IsAssigned())
				{
					temp1 = temp.Color.Get();
					this.Color = temp1;
				}
				if (temp.Mode.IsAssigned())
					this.Mode = temp.Mode.Get();
				if (temp.Style.IsAssigned())
					this.Style = temp.Style.Get();
				if (temp.Width.IsAssigned())
					this.Width = temp.Width.Get();
				if (temp is IDisposable)
					((IDisposable)temp).Dispose();
			}
			base.VCL_PopulateFromStorage();
		}

		#endregion

		/// <summary>
		/// Reads from other's storage when other is still in storage mode, copying only its
		/// assigned slots; otherwise it reads all four live values. This pen's own mode comes from
		/// the container, so the copy targets either new storage or the handle. On an exception,
		/// Bootstrap stays false and the base is disposed.
		/// </summary>
		public VclPen(Vcl.IVclContainer container, string property_name, VclPen other)
			: base(container, property_name, other)
		{
			bool Bootstrap = false;
			try
			{
				if (container.Get_Has_Storage())
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				if (other == null)
				{
					Bootstrap = true;
					return;
				}
				// Hot copy from TMP_STORAGE_TYPE
				if (other.__VCL_TMP_Storage__ != null)
				{
					if (other.__VCL_TMP_Storage__.Color.IsAssigned()) // Check if the property is assigned ! (RTL pre-declaration)
					{
						System.Drawing.Color temp1;
						temp1 = other.__VCL_TMP_Storage__.Color.Get();
						this.Color=temp1;
					}
					if (other.__VCL_TMP_Storage__.Mode.IsAssigned()) // Check if the property is assigned ! (RTL pre-declaration)
						this.Mode = other.__VCL_TMP_Storage__.Mode.Get();
					if (other.__VCL_TMP_Storage__.Style.IsAssigned()) // Check if the property is assigned ! (RTL pre-declaration)
						this.Style = other.__VCL_TMP_Storage__.Style.Get();
					if (other.__VCL_TMP_Storage__.Width.IsAssigned()) // Check if the property is assigned ! (RTL pre-declaration)
						this.Width = other.__VCL_TMP_Storage__.Width.Get();
					Bootstrap = true;
					return;
				}
				{
					System.Drawing.Color temp;
					temp = other.Color;
					this.Color = temp;
				}
				this.Mode = other.Mode;
				this.Style = other.Style;
				this.Width = other.Width;
				Bootstrap = true;
			}
			finally
			{
				if (!Bootstrap) 
					base.Dispose(true);
			}
		}

        /// <summary>
        /// Starts in storage mode only when the container is itself in storage mode.
        /// </summary>
        public VclPen(Vcl.IVclContainer container, string property_name)
			: base(container, property_name)
		{
			bool Bootstrap = false;
			try
			{
				if (!container.Get_Has_Storage()) { Bootstrap = true; return; }

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				Bootstrap = true;
			}
			finally
			{
				if (!Bootstrap) 
					base.Dispose(true);
			}
		}

        /// <summary>
        /// Always starts in storage mode, so all four arguments are held as pending values until
        /// replayed.
        /// </summary>
        public VclPen(System.Drawing.Color color, PenMode mode, PenStyle style, int width)
		{
			bool Bootstrap = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				this.Color = color;
				this.Mode = mode;
				this.Style = style;
				this.Width = width;
				Bootstrap = true;
			}
			finally
			{
				if (!Bootstrap) 
					base.Dispose(true);
			}
		}

        public VclPen()
		{
			bool Bootstrap = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				Bootstrap = true;
			}
			finally
			{
				if (!Bootstrap) 
					base.Dispose(true);
			}
		} // CTor without Container !

		/// <summary>
		/// In native mode colors are converted with GetFromColorVCL when read and GetVCLColor when
		/// written.
		/// </summary>
		public System.Drawing.Color Color
		{
			get
			{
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

		/// <summary>
		/// Mode and Style cross to the native side as their integer enum values.
		/// </summary>
		public PenMode Mode
		{
			get
			{
				if (__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Mode.Get();
				return (PenMode)Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Mode");
			}
			set
			{
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Mode.Set(value);
				else
					Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Mode", (int)value);
			}
		}

		public PenStyle Style
		{
			get
			{
				if (__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Style.Get();
				return (PenStyle)Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Style");
			}
			set
			{
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Style.Set(value);
				else
					Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Style", (int)value);
			}
		}

		/// <summary>
		/// Width is passed through as a plain integer with no range check here.
		/// </summary>
		public int Width
		{
			get
			{
				if (__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Width.Get();
				return Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Width");
			}
			set
			{
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Width.Set(value);
				else
					Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Width", value);
			}
		}

		private void _DisposeChildren()
		{
			if (__VCL_TMP_Storage__ != null)
			{
				if (__VCL_TMP_Storage__ is IDisposable)
					((IDisposable)__VCL_TMP_Storage__).Dispose();
			}
		}

		/// <summary>
		/// When disposing, the storage is released first, and the finally block still runs the base
		/// dispose if that throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if (disposing)
			{
				try
				{
					_DisposeChildren();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
