/*
 * Pin with its own designer editor and type converter but no behavior of its own: its constructors
 * pass straight to Pin, and it overrides no link hooks.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using OpenWire.Native;

namespace OpenWire.Proxy
{
	[DefaultMember("Item")]
	[Editor(typeof(VCLStatePinEditor), typeof(UITypeEditor))]
	[TypeConverter(typeof(VCLStatePinTypeConverter))]
	public class StatePin : Pin
	{
		public StatePin(Vcl.IVclContainer owner, string name , StatePin other ) :
			base( owner, name, other )
		{
		}

		public StatePin(Vcl.IVclContainer owner, string name) :
			base( owner, name )
		{
		}

		public StatePin() :
			base()
		{
		}
	}
}
