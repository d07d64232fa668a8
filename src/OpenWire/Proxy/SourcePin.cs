/*
 * Source end of a PinLink: taking a link makes this pin its source and connects natively to every
 * sink already listed. Connect is handed to the other pin, so the sink side records the link, and
 * a null pin gives false.
 */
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
	// ########################### SourcePin ############################
	[DefaultMember("Item")]
	[Editor(typeof(VCLSourcePinEditor), typeof(UITypeEditor))]
	[TypeConverter(typeof(VCLPinTypeConverter))]
	public class SourcePin : Pin
	{
		public SourcePin(Vcl.IVclContainer owner, string name , SourcePin other ) :
			base( owner, name, other )
		{
		}

		public SourcePin(Vcl.IVclContainer owner, string name) :
			base( owner, name )
		{
		}

		public SourcePin() :
			base()
		{
		}
		protected override void ConnectToLink()
		{
			if ( m_Link == null )
				return;
			m_Link.m_SourcePin = this;
			foreach (Pin tmpLoopVar0 in m_Link.m_SinkList)
			{
				Pin sink = tmpLoopVar0;
				IntConnectTo( sink );
			}
		}

		protected override void DisconnectFromLink()
		{
			if ( m_Link == null )
				return;
			// The source is cleared before the sinks leave, so a sink's Disconnect does not null
			// this pin's m_Link; the loop relies on each sink removing itself from the list.
			m_Link.m_SourcePin = this;
			m_Link.m_SourcePin = null;
			while ( m_Link.m_SinkList.Count != 0 )
			{
				((Pin) m_Link.m_SinkList[0]).Disconnect();
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Connect(Pin other )
		{
			bool Result;
			if (other != null)
				Result = other.Connect(this);
			else
				Result = false;
			return Result;
		}

		public override void Disconnect()
		{
			IntDisconnect();
			if ( m_Link != null)
			{
				// Sinks lose their link but stay in its list.
				foreach (Pin tmpLoopVar0 in m_Link.m_SinkList)
				{
					Pin localWith = tmpLoopVar0;
					localWith.m_Link = null;
				}
				m_Link = null;
			}
		}
	}
}
