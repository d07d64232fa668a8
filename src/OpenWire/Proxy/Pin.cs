/*
 * Wraps one named pin of a component in the native engine. Almost every query turns the pin name
 * into an ANSI string, calls a Module1.VCL_ function with the owner's native handle, and frees the
 * string. A static registry of pins serves name lookups when saved connections are loaded;
 * GetConnections writes these as string arrays and SetConnections reads them back, keeping what it
 * cannot resolve for later. Connections asked for before the owner has a native handle count as
 * made. Subclasses record them in a shared PinLink through the Link hooks, and OWPinRegister wires
 * them once the pin is registered.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using OpenWire.Native;

namespace OpenWire.Proxy
{
	public unsafe class Pin : PinBase
	{
		/// <summary>
		/// Supplies the native handle (zero until the native object exists), the root component and
		/// the container chain used to build names.
		/// </summary>
		internal Vcl.IVclContainer m_Owner;
		internal string m_Name = null;
		/// <summary>
		/// Shared with the other end: a source and all its sinks hold the same PinLink, which the
		/// subclasses keep up to date.
		/// </summary>
		internal PinLink m_Link = null;
		/// <summary>
		/// Owner path loaded from the "@" entry; RootOwnerName falls back to it when there is no
		/// owner, no root component or no site.
		/// </summary>
		internal string m_OwnerName = null;
    internal IContainer m_container = null;

		/// <summary>
		/// List pins are not added to s_AllPins; registering one only calls the list's Register.
		/// </summary>
		public static void OWPinRegister(PinList APinList)
		{
			//Register PinList and return formatting version
			APinList.Register();
		}

		public static void OWPinDeleted(PinList APinLis)
		{
		}

		/// <summary>
		/// Every registered pin, in registration order; GetPinByName returns the first match in
		/// this order, and OWPinRegister walks it to retry pending connections.
		/// </summary>
		static System.Collections.ArrayList s_AllPins = new System.Collections.ArrayList();

		/// <summary>
		/// Puts the pin in the registry and the engine's handle map, wires a link made while it had
		/// no native object, and hands stored connections that were waiting for pins to their pins.
		/// </summary>
		public static void OWPinRegister(Pin APin)
		{
			// The check keeps a pin listed once even if it is registered again.
			if (!s_AllPins.Contains(APin))
				s_AllPins.Add(APin);
			Module1.MapPin(APin);
			if (APin.m_Link != null)
				APin.ConnectToLink();
			// Each registration retries the stored connections of every registered pin, because
			// the new pin may be one that an earlier pin's saved names point to; a copy is walked
			// so the registry may change during the loop.
			foreach (Pin pin in s_AllPins.ToArray())
				if (pin.fConnectionsData != null && pin.fConnectionsData.fConnections != null)
					pin.fConnectionsData.SetOwner(pin);
		}

		public static void OWPinDeleted(Pin APin)
		{
			// Removing a pin that is not listed does nothing.
			s_AllPins.Remove(APin);
			Module1.UnmapPin(APin);
		}

		public static int AllPinsCount
		{
			get { return s_AllPins.Count; }
		}

		public static Pin get_AllPins(int index)
		{
			return (Pin)s_AllPins[index];
		}

		/// <summary>The engine's pin notices: a deleted pin leaves the registry.</summary>
		internal static void IntNotify(EVCL_PIN_ACTION Action, int PinHandle)
		{
			// The handle may map to no pin, and actions other than delete are ignored.
			Pin pin = Module1.PinFromHandle(PinHandle);
			if (Action == EVCL_PIN_ACTION.VCL_PIN_NOTIFY_DELETE && pin != null)
				OWPinDeleted(pin);
		}

		public string Name
		{
			get { return m_Name; }
		}

		/// <summary>The i-th connected pin.</summary>
		public Pin this[int index]
		{
			get
			{
				// The ANSI copy lives in unmanaged memory and is freed right after the native
				// call, as in every method here; PinFromHandle maps the returned handle back to
				// its managed pin.
				sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
				int Result = Module1.VCL_GetConnectedPin( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, index );
				Marshal.FreeHGlobal((IntPtr)ptrSourceName);
				return Module1.PinFromHandle(Result);
			}
		}

		/// <summary>The pin the i-th connected pin was placed after, or null.</summary>
		public Pin get_AfterPins(int index)
		{
			sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
			int Result = Module1.VCL_GetConnectedAfterPin( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, index );
			Marshal.FreeHGlobal((IntPtr)ptrSourceName);
			return Module1.PinFromHandle(Result);
		}

		/// <summary>The i-th state dispatcher the pin belongs to.</summary>
		public StateDispatcher get_Dispatchers(int index)
		{
			sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
			int Result = Module1.VCL_GetConnectedDispatcher( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, index );
			Marshal.FreeHGlobal((IntPtr)ptrSourceName);
			return Module1.DispatcherFromHandle(Result);
		}

		/// <summary>
		/// Takes what GetConnections writes: "@" and the root owner name, "~" and a pin the next one
		/// goes after, "^" and a dispatcher name that the pins after it share with this one. Connects
		/// each pin it finds by name and returns what it cannot resolve yet (null when nothing is
		/// left), which it also keeps in its own connection data, as a list's pin must, for
		/// OWPinRegister to retry; with no native object yet, everything is kept.
		/// </summary>
		public override string[] SetConnections(string[] connections)
		{
			if (connections == null)
				return null;
			// Without a native object nothing can be connected yet, so the input is returned whole
			// and m_OwnerName is left unchanged.
			if (m_Owner == null || m_Owner.Get_VCL_NoList_Handle() == 0)
				return connections;
			// left gathers unresolved entries in input order; dispatcherName and dispatcher track
			// the current "^" group, and after and afterName a pending "~" entry for the next pin.
			System.Collections.ArrayList left = new System.Collections.ArrayList();
			string dispatcherName = null;
			StateDispatcher dispatcher = null;
			Pin after = null;
			string afterName = null;
			// Example: ["@Form1.Panel1", "^D1", "Form1.Panel2.In"] sets m_OwnerName, looks up D1,
			// then puts Panel2.In into D1, creating and naming D1 if needed. If Panel2.In is
			// missing, the result is ["@Form1.Panel1", "^D1", "Form1.Panel2.In"].
			foreach (string entry in connections)
			{
				if (entry == null || entry.Length == 0)
					continue;
				if (entry[0] == '@')
				{
					m_OwnerName = entry.Substring(1);
					continue;
				}
				if (entry[0] == '^')
				{
					dispatcherName = entry.Substring(1);
					// Each "^" starts a new group; the loop keeps the last dispatcher with that
					// name, and this pin joins it at once when one exists.
					dispatcher = null;
					for (int i = 0; i < StateDispatcher.DispatcherCount; i++)
						if (StateDispatcher.get_Dispatchers(i).Name == dispatcherName)
							dispatcher = StateDispatcher.get_Dispatchers(i);
					if (dispatcher != null)
						ConnectToState(dispatcher);
					// The name is kept even when found, so pins after it that stay unresolved are
					// retried in the same group; the loop below drops it if none follow.
					left.Add(entry);
					continue;
				}
				if (entry[0] == '~')
				{
					afterName = entry;
					// The after pin is looked up now but applies only to the next pin entry; a "^"
					// or "@" entry in between leaves it pending.
					after = GetPinByName(entry.Substring(1), RootComponent);
					continue;
				}
				Pin other = GetPinByName(entry, RootComponent);
				// A missing after pin sends the pin back as well, with its "~" entry first, so
				// their order survives the retry.
				if (other == null || (afterName != null && after == null))
				{
					if (afterName != null)
						left.Add(afterName);
					left.Add(entry);
				}
				else if (dispatcherName == null)
				{
					// Pins already connected are skipped, so a retry over the same entries adds
					// nothing twice.
					if (!IsConnectedTo(other))
					{
						if (after != null)
							ConnectAfter(other, after);
						else
							Connect(other);
					}
				}
				else if (dispatcher == null)
				{
					// The first member found makes the dispatcher, named as it was saved.
					if (after != null)
						ConnectByStateAfter(other, after);
					else
						ConnectByState(other);
					// The new dispatcher is taken to be the last one this pin reports, and it gets
					// the saved name so later "^" lookups and saves find it.
					dispatcher = get_Dispatchers(ConnectedDispatcherCount - 1);
					dispatcher.Name = dispatcherName;
				}
				else if (!other.IsConnectedToState(dispatcher))
				{
					if (after != null)
						other.ConnectToStateAfter(dispatcher, after);
					else
						other.ConnectToState(dispatcher);
				}
				// A "~" entry is used up by exactly one pin entry, whether that pin resolved or
				// not.
				after = null;
				afterName = null;
			}
			// Dispatcher names with no unresolved pin after them are dropped.
			for (int i = left.Count - 1; i >= 0; i--)
				if (((string)left[i])[0] == '^' && (i == left.Count - 1 || ((string)left[i + 1])[0] == '^'))
					left.RemoveAt(i);
			string[] result = null;
			if (left.Count != 0)
			{
				// The owner entry goes first so the next call restores m_OwnerName before it
				// resolves names.
				left.Insert(0, "@" + m_OwnerName);
				result = (string[])left.ToArray(typeof(string));
			}
			// ConnectionData may have been set to null; OWPinRegister checks for that too.
			if (fConnectionsData != null)
				fConnectionsData.fConnections = result;
			return result;
		}
		
		/// <summary>
		/// Drops the text through the first dot, so "Form1.Panel1" gives "Panel1". With no dot,
		/// IndexOf gives -1 and Remove(0, 0) leaves the text whole; a leading dot is kept.
		/// </summary>
		private string RemoveRootName( String value )
		{
			int dot = value.IndexOf(".");
			if (dot!=0) {
				value = value.Remove(0, dot + 1);
			}
		return value;
		}
		/// <summary>
		/// Keeps the text before the first dot, so "Form1.Panel1" gives "Form1"; with no dot or
		/// with a leading dot, the text is returned whole.
		/// </summary>
		private string ExtractRootName( String value )
		{
			int dot = value.IndexOf(".");
			if (dot > 0) {
				value = value.Substring(0, dot);
			}
			return value;

		}

		// Registers for the engine's pin notices.
		static private unsafe VCLPinSynchronizer* fSynchronizer = Module1.NewPinSynchronizer();

		/// <summary>
		/// Shares the other pin's connection data and points its owner at this pin; other must not
		/// be null.
		/// </summary>
		public Pin(Vcl.IVclContainer owner, string name , Pin other )
		{
			m_Owner = owner;
			m_Name = name;
			fConnectionsData = other.fConnectionsData;
			if (fConnectionsData != null)
				fConnectionsData.SetOwner(this);
		}

		public Pin(Vcl.IVclContainer owner, string name)
		{
			m_Owner = owner;
			m_Name = name;
		}

		public Pin()
		{
		}

    public void SetLink( PinLink aLink )
    {
      Link = aLink;
    }

    internal PinLink Link
		{
			get
			{
				return m_Link;
			}
			set
			{
				// Assigning the same link does nothing. Otherwise the old link is left before
				// m_Link changes, because both hooks read m_Link to know which link to touch.
				if (m_Link != value )
				{
					// undo link
					if ( m_Link != null )
					DisconnectFromLink();
					m_Link = value;
					//update link
					if ( m_Link != null )
					ConnectToLink();
				}			
			}
		}
		/// <summary>
		/// Hooks run by Link and OWPinRegister; a base pin keeps no link, so both do nothing here.
		/// </summary>
		protected virtual void ConnectToLink()
		{
		}
		protected virtual void DisconnectFromLink()
		{
		}

		internal System.ComponentModel.Component GetComponent()
    {
      System.ComponentModel.Component r = m_Owner.Get_Component();
      return r;
    }

    internal Vcl.IVclContainer GetOwner()
		{
			return m_Owner;
		}

    /// <summary>
    /// Each dispatcher's count includes this pin, hence the minus one: two direct pins plus a
    /// four-member dispatcher give 2 + 3 = 5.
    /// </summary>
    internal int AllConnectedPinCount
		{
			get
			{
				int i;
				int Result= ConnectedPinCount;
				for ( i = 0; i < ConnectedDispatcherCount; i = i + 1)
					Result = Result + ( get_Dispatchers(i).ConnectedPinCount - 1);
				return Result;
			}
		}

		public int ConnectedPinCount
		{
			get
			{
				sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
				int Result = Module1.VCL_GetConnectedPinCount( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName ) ;
				Marshal.FreeHGlobal((IntPtr)ptrSourceName);
				return Result;
			}
		}

		public int ConnectedDispatcherCount
		{
			get
			{
				sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
				int Result = Module1.VCL_GetConnectedDispatcherCount( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName ) ;
				Marshal.FreeHGlobal((IntPtr)ptrSourceName);
				return Result;
			}
		}

		/// <summary>
		/// Null when the pin has no owner; RootOwnerName and GetPinByName compare against it.
		/// </summary>
		public IComponent RootComponent
		{
			get
			{
				if (m_Owner!=null) {
					return m_Owner.Get_RootComponent();
				}		
				else	
					return null;
			}		
		}

    /// <summary>
    /// Root part of the loaded owner name when there is one, otherwise of the live name.
    /// </summary>
    protected string GetSavedRoot()
    {
      if ( m_OwnerName != null )
      return ExtractRootName( m_OwnerName );
      else
      return RootName;
    }

		/// <summary>
		/// For example "Form1.Panel1.Out"; GetPinByName matches saved names against this, or
		/// against FullName within the same root.
		/// </summary>
		public string RootFullName
		{
			get
			{
        String Result;
				Result = RootOwnerName + '.' + Name;
				return Result;
			}
		}

		/// <summary>
		/// Owner path without the root: "Panel1.Out" when RootOwnerName is "Form1.Panel1".
		/// </summary>
		public string FullName
		{
			get
			{
        String Result;
        Result = OwnerName + '.' + Name;
				return Result;
			}
		}

    public string FullSaveName
    {
      get
      {
        String Result;
        Result = RootOwnerName + '.' + SaveName;
        return Result;
      }
    }

    public string SaveName
    {
      get
      {
        String Result;
        Result = m_Name;
        return Result;
      }
    }

    public string RootName
    {
      get
      {
        String Result = null;
        Result = RootOwnerName;
        if ( Result != null )
        Result = ExtractRootName( Result );
        return Result;
      }
    }

    public string OwnerName
    {
      get
      {
        String Result = null;
        Result = RootOwnerName;
        if ( Result != null )
        Result = RemoveRootName( RootOwnerName );
        return Result;
      }
    }

    public string RootOwnerName
    {
      get
      {
        Vcl.IVclContainer v = null;
        String Result;
        String rootName = null;
        String sharpRootName = null;
        if (m_Owner == null) 
          Result = m_OwnerName; 
        else
          if (RootComponent == null) 
          Result = m_OwnerName; 
        else
          if (RootComponent.Site == null) 
            Result = m_OwnerName; 
        else
          {
            // Climbs to the outermost container, whose item name follows the root's site name:
            // site "Form1" and item "Panel1" give "Form1.Panel1".
            v = m_Owner;
            while (v.GetContainer() != null) 
              v = v.GetContainer();
            rootName = (RootComponent.Site.Name+ '.' + v.GetItemName());
            if (rootName == null) 
              Result = m_OwnerName; 
            else
              {
                if (v.GetContainer()!=null)
                sharpRootName = sharpRootName + rootName + ('.' + ""); 
                else
                sharpRootName = sharpRootName + rootName; 
                Result = sharpRootName;
              }
          }

        return Result;
      }
    }
    
		public IComponent Component
		{
			get
			{
				return m_Owner.Get_Component();
			}
		}

		/// <summary>
		/// False when either pin or either owner is missing. When either side has no native object
		/// yet, it returns true with no native call, so callers still record the link for
		/// OWPinRegister to wire later. Otherwise the engine decides.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal bool IntConnectTo(Pin other)
		{
			bool Result;
			if ( other == null)
				Result = false;
			else
				if ( m_Owner == null)
					Result = false;
				else
					if ( other.m_Owner == null)
						Result = false;
					else
						if ( ((m_Owner.Get_VCL_NoList_Handle() == 0) || (other.m_Owner.Get_VCL_NoList_Handle() == 0)) )
						Result = true;
				else
					{
						m_Owner.RefreshRootName();
						other.m_Owner.RefreshRootName();
						sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
						sbyte* ptrSinkName = Module1.StringToAnsi(other.m_Name);
						bool tmp = Module1.VCL_ConnectPins( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, other.m_Owner.Get_VCL_NoList_Handle(), ptrSinkName) != 0 ? true:false;
						Marshal.FreeHGlobal((IntPtr)ptrSinkName);
						Marshal.FreeHGlobal((IntPtr)ptrSourceName);
						Result = tmp;
					}
			return Result;
		}

		/// <summary>
		/// Unlike IntConnectTo, a missing native object on any of the three pins gives false rather
		/// than a deferred true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal bool IntConnectAfterTo(Pin other, Pin after_pin)
		{
			bool Result;
			if ( other == null)
				Result = false;
			else
				if ( after_pin == null)
					Result = false;
				else
					if ( m_Owner == null)
						Result = false;
					else
						if ( other.m_Owner == null)
							Result = false;
						else
							if ( ((m_Owner.Get_VCL_NoList_Handle() == 0) || (other.m_Owner.Get_VCL_NoList_Handle() == 0)) || (after_pin.m_Owner.Get_VCL_NoList_Handle() == 0))
							Result = false;
						else
							{
								m_Owner.RefreshRootName();
								other.m_Owner.RefreshRootName();
								after_pin.m_Owner.RefreshRootName();
								sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
								sbyte* ptrSinkName = Module1.StringToAnsi(other.m_Name);
								sbyte* ptrAfterName = Module1.StringToAnsi(after_pin.m_Name);
								bool tmp = Module1.VCL_ConnectAfterPins( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, other.m_Owner.Get_VCL_NoList_Handle(), ptrSinkName, after_pin.m_Owner.Get_VCL_NoList_Handle(), ptrAfterName) != 0;
								Marshal.FreeHGlobal((IntPtr)ptrAfterName);
								Marshal.FreeHGlobal((IntPtr)ptrSinkName);
								Marshal.FreeHGlobal((IntPtr)ptrSourceName);
								Result = tmp;
							}
			return Result;
		}

		internal void IntDisconnect()
		{
			// There is nothing to undo before the native object exists; m_Owner must be set.
			if (m_Owner.Get_VCL_NoList_Handle()==0)	return;
			sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
			Module1.VCL_DisconnectPin( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName);
			Marshal.FreeHGlobal((IntPtr)ptrSourceName);
		}

		public static Pin GetPinByName( string name, IComponent form)
		{
			int i;
			Pin Result;
			for ( i = 0; i < AllPinsCount; i = i + 1)
				if (get_AllPins(i).RootFullName == name)
				{
					Result = get_AllPins(i);
					return Result;
				}
				else
					if ( (get_AllPins(i).RootComponent == form) && (get_AllPins(i).FullName == name) )
					{
						Result = get_AllPins(i);
						return Result;
					}
			Result = null;
			return Result;
		}

		/// <summary>
		/// Two passes: the first counts slots so the array fits exactly, and the second fills it in
		/// the same order, so both must skip this pin inside dispatchers the same way. Example: one
		/// pin with an after pin, plus a three-member dispatcher whose two other members have no
		/// after pins, gives 1 + 2 + 1 + 2 = 6.
		/// </summary>
		public override string[] GetConnections()
		{
			int count;
			int i1;
			int i2;
			string[] Result=null;
			count = 1;
			int i;
			for ( i = 0; i < ConnectedPinCount; i = i + 1)
				if (this.get_AfterPins(i)!=null)
					count = count + 2;
				else
					count = count + 1;
			for ( i = 0; i < ConnectedDispatcherCount; i = i + 1)
			{
				count = count + 1;
				int j;
				for ( j = 0; j < get_Dispatchers(i).ConnectedPinCount; j = j + 1)
					if ( get_Dispatchers(i)[j] != this )
					{
						if (get_Dispatchers(i).get_AfterPins(j) != null)
							count = count + 2;
						else
							count = count + 1;
					}
			}
			Result = new string[count];
			// SetConnections reads this entry back into m_OwnerName.
			Result[0] = "@" + RootOwnerName;
			count = 1;
			for ( i1 = 0; i1 < ConnectedPinCount; i1 = i1 + 1)
			{
				if (this.get_AfterPins(i1)!=null)
				{
					Result[count] = "~" + this.get_AfterPins(i1).FullSaveName;
					count = count + 1;
				}
				// FullSaveName equals RootFullName, which is the first form GetPinByName tries.
				Result[count] = this[i1].FullSaveName;
				count = count + 1;
			}
			for ( i1 = 0; i1 < ConnectedDispatcherCount; i1 = i1 + 1)
			{
				Result[count] = "^" + get_Dispatchers(i1).Name;
				count = count + 1;
				for ( i2 = 0; i2 < get_Dispatchers(i1).ConnectedPinCount; i2 = i2 + 1)
					if ( get_Dispatchers(i1)[i2] != this )
					{
						if (get_Dispatchers(i1).get_AfterPins(i2) != null)
						{
							Result[count] = "~" + get_Dispatchers(i1).get_AfterPins(i2).FullSaveName;
							count = count + 1;
						}
						Result[count] = get_Dispatchers(i1)[i2].FullSaveName;
						count = count + 1;
					}
			}
			return Result;
		}
		/// <summary>
		/// A base pin connects natively only, with no PinLink bookkeeping; SinkPin and MultiSinkPin
		/// add that, and SourcePin hands the call to the sink.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Connect(Pin other)
		{
			bool Result = IntConnectTo(other);
			return Result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ConnectAfter(Pin other, Pin after_pin)
		{
			bool Result = IntConnectAfterTo(other, after_pin);
			return Result;
		}

		public virtual void Disconnect()
		{
			IntDisconnect();
		}
	
		/// <summary>
		/// With no native object on either side, it reports true without a call; both owners must
		/// be set.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ConnectByState(Pin other)
		{
			bool Result;
			if ( other == null )
				Result = false;
			else
				if ( ((m_Owner.Get_VCL_NoList_Handle() == 0) || (other.m_Owner.Get_VCL_NoList_Handle() == 0)) )
				Result = true;
			else
				{
					sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
					sbyte* ptrSinkName = Module1.StringToAnsi(other.m_Name);
					bool tmp = Module1.VCL_ConnectPinsByState( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, other.m_Owner.Get_VCL_NoList_Handle(), ptrSinkName) != 0;
					Marshal.FreeHGlobal((IntPtr)ptrSinkName);
					Marshal.FreeHGlobal((IntPtr)ptrSourceName);
					Result = tmp;
				}
			return Result;
		}

		/// <summary>
		/// Same as ConnectByState with an after pin; a null after pin gives false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ConnectByStateAfter(Pin other, Pin after)
		{
			bool Result;
			if (other == null )
				Result = false;
			else
				if ( after == null )
					Result = false;
			else
				if ( ((m_Owner.Get_VCL_NoList_Handle() == 0) || (other.m_Owner.Get_VCL_NoList_Handle() == 0)) )
					Result = true;
			else
				{
					sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
					sbyte* ptrSinkName = Module1.StringToAnsi(other.m_Name);
					sbyte* ptrAfterName = Module1.StringToAnsi(after.m_Name);
					bool tmp = Module1.VCL_ConnectPinsByStateAfter( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, other.m_Owner.Get_VCL_NoList_Handle(), ptrSinkName, after.m_Owner.Get_VCL_NoList_Handle(), ptrAfterName) != 0;
					Marshal.FreeHGlobal((IntPtr)ptrAfterName);
					Marshal.FreeHGlobal((IntPtr)ptrSinkName);
					Marshal.FreeHGlobal((IntPtr)ptrSourceName);
					Result = tmp;
				}
			return Result;
		}

		/// <summary>
		/// A null pin counts as connectable.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool CanConnectTo(Pin other)
		{
			bool Result;
			if ( other == null )
				Result = true;
			else
				{
					sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
					sbyte* ptrSinkName = Module1.StringToAnsi(other.m_Name);
					bool tmp = Module1.VCL_CanConnectToPin( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, other.m_Owner.Get_VCL_NoList_Handle(), ptrSinkName) != 0;
					Marshal.FreeHGlobal((IntPtr)ptrSinkName);
					Marshal.FreeHGlobal((IntPtr)ptrSourceName);
					Result = tmp;
				}
			return Result;
		}

		/// <summary>
		/// Without an after pin, this is CanConnectTo.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool CanConnectAfter(Pin other, Pin after)
		{
			bool Result;
			if ( after == null )
				Result = CanConnectTo(other);
			else
				if ( other == null )
				Result = true;
			else
				{
					sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
					sbyte* ptrSinkName = Module1.StringToAnsi(other.m_Name);
					sbyte* ptrAfterName = Module1.StringToAnsi(after.m_Name);
					bool tmp = Module1.VCL_CanConnectAfterPin( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, other.m_Owner.Get_VCL_NoList_Handle(), ptrSinkName, after.m_Owner.Get_VCL_NoList_Handle(), ptrAfterName) != 0;
					Marshal.FreeHGlobal((IntPtr)ptrAfterName);
					Marshal.FreeHGlobal((IntPtr)ptrSinkName);
					Marshal.FreeHGlobal((IntPtr)ptrSourceName);
					Result = tmp;
				}
			return Result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool CanConnectToState(StateDispatcher state)
		{
			bool Result;
			if ( state == null )
				Result = true;
			else
				{
					sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
					bool tmp = Module1.VCL_CanConnectToState( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, state.fHandle) != 0;
					Marshal.FreeHGlobal((IntPtr)ptrSourceName);
					Result = tmp;
				}
			return Result;
		}

		/// <summary>
		/// A null dispatcher reports true without any call.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ConnectToState(StateDispatcher state)
		{
			bool Result;
			if ( state == null )
				Result = true;
			else
				{
					sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
					bool tmp = Module1.VCL_ConnectToState( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, state.fHandle) != 0;
					Marshal.FreeHGlobal((IntPtr)ptrSourceName);
					Result = tmp;
				}
			return Result;
		}

		/// <summary>
		/// A null dispatcher, or a pin with no native object, reports true without a call; after
		/// must not be null.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ConnectToStateAfter(StateDispatcher state, Pin after)
		{
			bool Result;
			if ( state == null )
				Result = true;
			else
				if ( m_Owner.Get_VCL_NoList_Handle() == 0 )
					Result = true;
			else
				{
					sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
					sbyte* ptrAfterName = Module1.StringToAnsi(after.m_Name);
					bool tmp = Module1.VCL_ConnectToStateAfterPin( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, state.fHandle, after.m_Owner.Get_VCL_NoList_Handle(), ptrAfterName) != 0;
					Marshal.FreeHGlobal((IntPtr)ptrAfterName);
					Marshal.FreeHGlobal((IntPtr)ptrSourceName);
					Result = tmp;
				}
			return Result;
		}

		/// <summary>
		/// A null pin is never connected, whereas IsConnectedToState reports true for a null
		/// dispatcher.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsConnectedTo(Pin other)
		{
			bool Result;
			if ( other == null )
				Result = false;
			else
				{
					sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
					sbyte* ptrSinkName = Module1.StringToAnsi(other.m_Name);
					bool tmp = Module1.VCL_IsConnectedToPin( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, other.m_Owner.Get_VCL_NoList_Handle(), ptrSinkName) != 0;
					Marshal.FreeHGlobal((IntPtr)ptrSinkName);
					Marshal.FreeHGlobal((IntPtr)ptrSourceName);
					Result = tmp;
				}
			return Result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsConnectedByStateTo(Pin other)
		{
			bool Result;
			if ( other == null )
				Result = false;
			else
				{
					sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
					sbyte* ptrSinkName = Module1.StringToAnsi(other.m_Name);
					bool tmp = Module1.VCL_IsConnectedToPinByState( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, other.m_Owner.Get_VCL_NoList_Handle(), ptrSinkName) != 0;
					Marshal.FreeHGlobal((IntPtr)ptrSinkName);
					Marshal.FreeHGlobal((IntPtr)ptrSourceName);
					Result = tmp;
				}
			return Result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsConnectedToState(StateDispatcher state)
		{
			bool Result;
			if ( state == null )
				Result = true;
			else
				{
					sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
					bool tmp = Module1.VCL_IsConnectedToState( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName, state.fHandle) != 0;
					Marshal.FreeHGlobal((IntPtr)ptrSourceName);
					Result = tmp;
				}
			return Result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsConnected()
		{
			sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
			bool Result = Module1.VCL_IsConnectedPin( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName) != 0;
			Marshal.FreeHGlobal((IntPtr)ptrSourceName);
			return Result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsStateConnected()
		{
			sbyte* ptrSourceName = Module1.StringToAnsi(m_Name);
			bool Result = Module1.VCL_IsStateConnectedPin( m_Owner.Get_VCL_NoList_Handle(), ptrSourceName) != 0;
			Marshal.FreeHGlobal((IntPtr)ptrSourceName);
			return Result;
		}

	}
}
