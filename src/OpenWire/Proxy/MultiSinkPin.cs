/*
 * Sink pin that shares its source's PinLink. Connect connects natively, then joins the source's
 * link, creating that link with the source as its source pin if it is missing. Disconnect undoes
 * both steps.
 */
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
	// ########################### MultiSinkPin ############################
	[DefaultMember("Item")]
	[Editor(typeof(VCLMultiSinkPinEditor), typeof(UITypeEditor))]
	[TypeConverter(typeof(VCLPinTypeConverter))]
	public class MultiSinkPin : Pin
	{
		public MultiSinkPin(Vcl.IVclContainer owner, string name , MultiSinkPin other ) :
			base( owner, name, other )
		{
		}

		public MultiSinkPin(Vcl.IVclContainer owner, string name) :
			base( owner, name )
		{
		}

		public MultiSinkPin() :
			base()
		{
		}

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

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Connect(Pin other)
		{
			// Any previous link is left first, so the pin sits in at most one link's sink list.
			if ( m_Link != null)
				Disconnect();
			bool tmp= IntConnectTo( other );
			if (tmp)
			{
					// IntConnectTo also returns true when either pin has no native object yet, so
					// the link is still recorded for ConnectToLink to wire later.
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

		public override void Disconnect()
		{
			IntDisconnect();
			if (m_Link!=null)
			{
				m_Link.m_SinkList.Remove(this);
				// When the last sink leaves, the link is detached from its source.
				if ( ((m_Link.m_SinkList.Count == 0) && (m_Link.m_SourcePin != null)) )
					m_Link.m_SourcePin.m_Link = null;
				m_Link = null;
			}
		}
	}
}
