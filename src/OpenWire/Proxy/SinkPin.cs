using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using OpenWire.Native;

namespace OpenWire.Proxy
{
	// ########################### SinkPin ############################
	[DefaultMember("Item")]
	[Editor(typeof(VCLSinkPinEditor), typeof(UITypeEditor))]
	[TypeConverter(typeof(VCLPinTypeConverter))]
	public class SinkPin : Pin
	{
		public SinkPin(Vcl.IVclContainer owner, string name , SinkPin other ) :
			base( owner, name, other )
		{
		}

		public SinkPin(Vcl.IVclContainer owner, string name) :
			base( owner, name )
		{
		}

		public SinkPin() :
			base()
		{
		}

		/// <summary>
		/// A sink joins the link's sink list once, and is wired natively only when the link already
		/// has a source.
		/// </summary>
		protected override void ConnectToLink()
		{
			if (m_Link == null)
				return;
			if ( !m_Link.m_SinkList.Contains(this ) )
				m_Link.m_SinkList.Add(this);
			if (m_Link.m_SourcePin!=null)
				IntConnectTo(m_Link.m_SourcePin);
		}

		protected override void DisconnectFromLink()
		{
			m_Link.m_SinkList.Remove(this);
			if (m_Link.m_SourcePin!=null)
				Disconnect();
		}

		/// <summary>
		/// A sink holds a single link, so any existing one, or a connection made without one (by
		/// the source's ConnectAfter), is dropped first. On success, the source's PinLink is
		/// created if needed, with the source as its source pin.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Connect(Pin other)
		{
			if ( m_Link != null || (m_Owner != null && IsConnected()))
				Disconnect();
			bool tmp= IntConnectTo( other );
			if (tmp)
			{
					if (other.m_Link == null) {
						other.m_Link = new PinLink();
						other.m_Link.m_SourcePin = other;
					}
				m_Link = other.m_Link;
				if ( !m_Link.m_SinkList.Contains(this ) )
					m_Link.m_SinkList.Add(this);
			}
			bool Result = tmp;
			return Result;
		}

		/// <summary>
		/// When the last sink leaves, the source's link is cleared, so the next Connect starts a
		/// fresh PinLink.
		/// </summary>
		public override void Disconnect()
		{
			IntDisconnect();
			if (m_Link!=null)
			{
				m_Link.m_SinkList.Remove(this);
				if ( ((m_Link.m_SinkList.Count == 0) && (m_Link.m_SourcePin != null)) )
					m_Link.m_SourcePin.m_Link = null;
				m_Link = null;
			}
		}
	}
}
