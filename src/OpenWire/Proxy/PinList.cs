/*
 * Mirrors a native engine pin list as managed Pin objects, reached through the owner's native
 * handle and the list's name. Register and PopulatePins build the pins by asking the engine for
 * the count and for each pin's type. IntNotify then keeps m_Pins in step as the engine reports
 * changes, deletes and exchanges. Connections are saved as one flat string array and split back
 * into per-pin groups, each starting with an '@' entry. Links set before their pins exist are held
 * in m_Links until Register applies them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using OpenWire.Native;
using Vcl;

namespace OpenWire.Proxy
{
	[TypeConverter(typeof(VCLPinListTypeConverter))]
	[Editor(typeof(VCLPinListEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public partial class PinList : PinBase, IEnumerable, IPin, IDisposable
	{
		/// <summary>
		/// Null only after the parameterless constructor, in which case Count and Get_VCL_Handle
		/// both return 0.
		/// </summary>
		internal IVclContainer m_Owner;

		internal string m_Name;

		internal ArrayList m_Pins;

		/// <summary>
		/// Holds links for indexes that have no pin yet. It is padded with nulls, and Register
		/// applies it and then clears it.
		/// </summary>
		internal ArrayList m_Links;

		private unsafe VCLPinListSynchronizer* m_Synchronizer;

		public override string[] SetConnections(string[] connections)
		{
			if (connections == null)
			{
				return null;
			}
			if (m_Owner == null)
			{
				return connections;
			}
			// Entries with no '@' at all make one group, which a list with no pins can't take yet.
			if (connections.Length != 0 && Count == 0)
			{
				return connections;
			}
			int num = 0;
			for (int i = 0; i < connections.Length; i++)
			{
				if (connections[i] != null && connections[i].Length > 0 && connections[i][0] == '@')
				{
					num++;
					if (num > Count)
					{
						return connections;
					}
				}
			}
			string[][] array = new string[Count][];
			num = 0;
			int num2 = 0;
			while (num2 < connections.Length)
			{
				int num3 = 0;
				bool flag = false;
				// Measures the group: it runs up to, but not including, the second '@' entry found
				// from num2.
				for (int j = num2; j < connections.Length; j++)
				{
					if (connections[j] != null && connections[j].Length > 0 && connections[j][0] == '@')
					{
						if (flag)
						{
							break;
						}
						flag = true;
					}
					num3++;
				}
				if (num3 == 0)
				{
					num++;
					num2++;
					continue;
				}
				string[] array2 = new string[num3];
				int num4 = 0;
				bool flag2 = false;
				int num5 = num2;
				while (true)
				{
					if (num5 >= connections.Length)
					{
						break;
					}
					if (connections[num5] != null && connections[num5].Length > 0 && connections[num5][0] == '@')
					{
						if (flag2)
						{
							break;
						}
						flag2 = true;
					}
					array2[num4] = connections[num5];
					num4++;
					// num2 is left on the group's last entry, so the num2++ below starts the next
					// scan at the next '@'.
					num2 = num5;
					num5++;
				}
				array[num] = this[num].SetConnections(array2);
				num++;
				num2++;
			}
			return null;
		}

		/// <summary>
		/// Concatenates every pin's connections in pin order, which is the layout SetConnections
		/// splits again.
		/// </summary>
		public override string[] GetConnections()
		{
			int num = 0;
			string[][] array = new string[Count][];
			for (int i = 0; i < Count; i++)
			{
				array[i] = this[i].GetConnections();
				num += array[i].Length;
			}
			string[] array2 = new string[num];
			num = 0;
			for (int j = 0; j < Count; j++)
			{
				for (int k = 0; k < array[j].Length; k++)
				{
					array2[num] = array[j][k];
					num++;
				}
			}
			return array2;
		}

		public virtual IEnumerator GetEnumerator()
		{
			return new PinListEnumerator(this);
		}

		/// <summary>
		/// An index past the current pins is held in m_Links. For example, index 3 with no held
		/// links adds four nulls and then sets slot 3.
		/// </summary>
		public void SetLink(int index, PinLink aLink)
		{
			if (index < m_Pins.Count)
			{
				((Pin)m_Pins[index]).Link = aLink;
			}
			else
			{
				if (m_Links == null)
				{
					m_Links = new ArrayList();
				}
				while (m_Links.Count < index + 1)
				{
					m_Links.Add(null);
				}
				m_Links[index] = aLink;
			}
		}

		public Pin this[int index]
		{
			get { return (Pin)m_Pins[index]; }
		}

		/// <summary>
		/// Strips everything up to and including the first '.', so a pin named "Pins.2" gives "2".
		/// </summary>
		public string get_Names(int index)
		{
				string text = null;
				text = ((Pin)m_Pins[index]).Name;
				int num = text.IndexOf('.');
				if (num >= 0)
				{
					text = text.Remove(0, num + 1);
				}
				return text;
		}

		/// <summary>The engine's count of the list (0 while the owner has no native object).</summary>
		public unsafe int Count
		{
			get
			{
				int count = 0;
				if (m_Owner != null && m_Owner.Get_VCL_Handle() != 0)
				{
					sbyte* ptr = Module1.StringToAnsi(m_Name + ".Count");
					Module1.VCL_GetIntegerProperty(m_Owner.Get_VCL_Handle(), ptr, &count);
					Marshal.FreeHGlobal(new IntPtr(ptr));
				}
				return count;
			}
		}

		/// <summary>The list's native object: the owner's sub-object of the list's name.</summary>
		public unsafe int Get_VCL_Handle()
		{
			int handle = 0;
			if (m_Owner != null && m_Owner.Get_VCL_Handle() != 0)
			{
				sbyte* ptr = Module1.StringToAnsi(m_Name);
				Module1.VCL_GetObjectProperty(m_Owner.Get_VCL_Handle(), ptr, &handle);
				Marshal.FreeHGlobal(new IntPtr(ptr));
			}
			return handle;
		}

		public IComponent Component
		{
			get { return m_Owner.Get_Component(); }
		}

		public PinList()
		{
			m_Pins = new ArrayList();
		}

		/// <summary>
		/// Ties this list to the engine through a native synchronizer, which csk destroys.
		/// </summary>
		public unsafe PinList(IVclContainer owner, string name)
		{
			m_Owner = owner;
			m_Name = name;
			m_Pins = new ArrayList();
			m_Synchronizer = Module1.NewPinListSynchronizer(this);
		}

		/// <summary>Takes over the other list's connection data, as Pin does.</summary>
		public PinList(IVclContainer owner, string name, PinList other)
			: this(owner, name)
		{
			fConnectionsData = other.fConnectionsData;
			if (fConnectionsData != null)
				fConnectionsData.SetOwner(this);
		}

		/// <summary>
		/// Destroys the synchronizer before reporting each pin as deleted. It nulls the pointer so
		/// that a second call skips the destroy.
		/// </summary>
		private unsafe void csk()
		{
			VCLPinListSynchronizer* synchronizer = m_Synchronizer;
			if (synchronizer != null)
			{
				Module1.PinListSynchronizerDeletingDestroy(synchronizer, 1u);
			}
			m_Synchronizer = null;
			for (int i = 0; i < Count; i++)
			{
				Pin.OWPinDeleted((Pin)m_Pins[i]);
			}
			IDisposable disposable = m_Pins as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		/// <summary>
		/// Builds and registers the pins first, because held links can only be applied to pins that
		/// exist. Links past Count are dropped when m_Links is cleared.
		/// </summary>
		internal virtual void Register()
		{
			PopulatePins();
			if (fConnectionsData != null)
			{
				fConnectionsData.SetOwner(this);
			}
			if (m_Links != null)
			{
				for (int i = 0; i < m_Links.Count && i < Count; i++)
				{
					if (m_Links[i] != null)
					{
						((Pin)m_Pins[i]).Link = (PinLink)m_Links[i];
					}
				}
				m_Links = null;
			}
			for (int j = 0; j < Count; j++)
			{
				Pin.OWPinRegister((Pin)m_Pins[j]);
			}
		}

		/// <summary>
		/// Ignores notifications while the list has no native object, and any whose aHandle belongs
		/// to a different object.
		/// </summary>
		internal void IntNotify(EVCL_PINLIST_ACTION Action, int aHandle, int PinIndex1, int PinIndex2)
		{
			if (Get_VCL_Handle() != 0)
			{
				Pin pin = null;
				object value = null;
				if (aHandle == Get_VCL_Handle() && m_Pins != null)
				{
					switch (Action)
					{
					case EVCL_PINLIST_ACTION.VCL_PINLIST_NOTIFY_CHANGE:
						// Creates every missing pin up to the reported index. For example, with 2
						// pins and index 4 it creates pins 2, 3 and 4.
						while (PinIndex1 >= m_Pins.Count)
						{
							pin = CreatePin(m_Pins.Count);
							m_Pins.Add(pin);
						}
						if (fConnectionsData != null)
						{
							fConnectionsData.SetOwner(this);
						}
						Pin.OWPinRegister(this[PinIndex1]);
						break;
					case EVCL_PINLIST_ACTION.VCL_PINLIST_NOTIFY_DELETE:
						// Deletes are skipped while a collection update is in progress.
						if (!VclCollectionBase.s_InUpdate && PinIndex1 < m_Pins.Count)
						{
							Pin.OWPinDeleted((Pin)m_Pins[PinIndex1]);
							m_Pins.RemoveAt(PinIndex1);
						}
						break;
					default:
						if (Action == EVCL_PINLIST_ACTION.VCL_PINLIST_NOTIFY_EXCHANGE && PinIndex1 < m_Pins.Count && PinIndex2 < m_Pins.Count)
						{
							value = m_Pins[PinIndex1];
							m_Pins[PinIndex1] = m_Pins[PinIndex2];
							m_Pins[PinIndex2] = value;
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Picks the managed class from the engine's pin type at index. Pins are named "&lt;list
		/// name&gt;.&lt;index&gt;", the form get_Names trims.
		/// </summary>
		protected unsafe Pin CreatePin(int index)
		{
			Pin pin = null;
			sbyte* ptr = Module1.StringToAnsi(m_Name);
			switch ((PIN_TYPE)Module1.VCL_GetPinListPinType(m_Owner.Get_VCL_Handle(), ptr, index))
			{
			case PIN_TYPE.PIN_TYPE_SOURCEPIN:
				pin = new SourcePin(m_Owner, m_Name + "." + index);
				break;
			case PIN_TYPE.PIN_TYPE_SINKPIN:
				pin = new SinkPin(m_Owner, m_Name + "." + index);
				break;
			default:
				pin = new Pin(m_Owner, m_Name + "." + index);
				break;
			}
			Marshal.FreeHGlobal(new IntPtr(ptr));
			return pin;
		}

		protected void PopulatePins()
		{
			Pin pin = null;
			// Only indexes past m_Pins get new pins, but every pin up to Count is registered.
			for (int i = 0; i < Count; i++)
			{
				if (i >= m_Pins.Count)
				{
					pin = CreatePin(i);
					m_Pins.Add(pin);
				}
				Pin.OWPinRegister(this[i]);
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool aDisposing)
		{
			if (aDisposing)
			{
				csk();
			}
		}

		public void Dispose()
		{
			Dispose(aDisposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
