/*
 * Wraps a native brush's color and fill style so they can be read and written both before and
 * after a native object is usable. While the private storage object is non-null, the Color and
 * Style accessors read and write it. Once it is null, they go through Native.Access on the VCL
 * handle, using the property names "Color" and "Style". VCL_PopulateStorage moves a live brush
 * into storage mode, and VCL_PopulateFromStorage pushes its assigned values back to the native
 * side.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Vcl
{
	[TypeConverter(typeof(VclBrushConverter))]
	public class VclBrush : VclProperty
	{
		#region Delphi Builder support
		// Tmp handling of form objects that haven't been initialized yet
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<System.Drawing.Color> Color;
			public VclTmpStorage<BrushStyle> Style;
		}
		/// <summary>
		/// Non-null means storage mode: every property accessor uses this object instead of the
		/// native handle.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool result = (__VCL_TMP_Storage__ != null);
			return result;
		}
		
		/// <summary>
		/// Enters storage mode only if not already in it, so a second call keeps the pending
		/// values. When Get_Own_Handle() is zero, the storage starts with no values captured. The
		/// base call runs in every case.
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
					temp.Style.Set(this.Style);
				}
				__VCL_TMP_Storage__ = temp;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}
		
		/// <summary>
		/// The field is cleared before the assignments so the setters take their native branch;
		/// otherwise they would only write back into the same storage. Slots that were never set
		/// leave the native values untouched.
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
				if (temp.Style.IsAssigned())
					this.Style = temp.Style.Get();
				if (temp is IDisposable)
					((IDisposable)temp).Dispose();
			}
			base.VCL_PopulateFromStorage();
		}

#endregion
		/// <summary>
		/// Storage is created first when the container is in storage mode, so the copied values
		/// land there instead of on a handle. The values come from other's assigned slots if other
		/// is in storage mode, and from its live properties otherwise. A null other copies nothing.
		/// If anything throws, Bootstrap stays false and the finally block disposes the base.
		/// </summary>
		public VclBrush(Vcl.IVclContainer container, string property_name, VclBrush other)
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
					if (other.__VCL_TMP_Storage__.Style.IsAssigned()) // Check if the property is assigned ! (RTL pre-declaration)
						this.Style = other.__VCL_TMP_Storage__.Style.Get();
					Bootstrap = true;
					return;
				}
				{
					System.Drawing.Color temp;
					temp = other.Color;
					this.Color = temp;
				}
				this.Style = other.Style;
				Bootstrap = true;
			}
			finally
			{
				if (!Bootstrap) 
					base.Dispose(true);
			}
		}

		public VclBrush(Vcl.IVclContainer container, string property_name)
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
		/// Always starts in storage mode, so color and style are held as pending values.
		/// </summary>
		public VclBrush(System.Drawing.Color color, BrushStyle style)
		{
			bool Bootstrap = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				this.Color = color;
				this.Style = style;
				Bootstrap = true;
			}
			finally
			{
				if (!Bootstrap) 
					base.Dispose(true);
			}
		}
		public VclBrush()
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
		/// In native mode the integer from the handle is converted with GetFromColorVCL, and values
		/// written are converted with GetVCLColor.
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

		public BrushStyle Style
		{
			get
			{
				if (__VCL_TMP_Storage__ != null)
					return __VCL_TMP_Storage__.Style.Get();
				return (BrushStyle)Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Style");
			}
			set
			{
				if (__VCL_TMP_Storage__ != null)
					__VCL_TMP_Storage__.Style.Set(value);
				else
					Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Style", (int)value);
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
		/// When disposing, the storage is released first, and the base dispose still runs if that
		/// throws.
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
