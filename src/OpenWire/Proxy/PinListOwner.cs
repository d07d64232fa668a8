/*
 * Extends a pin list so that the managed side sets its size. Count is kept in m_Count and is
 * written to the engine as the list's Count property whenever the owner has a native object.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Vcl;

namespace OpenWire.Proxy
{
	[TypeConverter(typeof(VCLPinListOwnerTypeConverter))]
	[Editor(typeof(VCLPinListOwnerEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[DefaultMember("Item")]
	public class PinListOwner : PinList
	{
		protected int m_Count;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public new int Count
		{
			get { return m_Count; }
			set
			{
				unsafe
				{
					m_Count = value;
					if (m_Owner.Get_VCL_Handle() != 0)
					{
						sbyte* ptr = Module1.StringToAnsi(m_Name + ".Count");
						Module1.VCL_SetIntegerProperty(m_Owner.Get_VCL_Handle(), ptr, value);
						Marshal.FreeHGlobal(new IntPtr(ptr));
					}
				}
			}
		}

		public PinListOwner(IVclContainer owner, string name, PinList other)
			: base(owner, name, other)
		{
		}

		public PinListOwner(IVclContainer owner, string name)
			: base(owner, name)
		{
		}

		/// <summary>
		/// Writes the stored count to the engine before base registration, so PopulatePins reads
		/// the intended size.
		/// </summary>
		internal override void Register()
		{
			Count = m_Count;
			base.Register();
		}
	}
}
