/*
 * Shows a pin's connections as text like the base pin converter, but with several connections it
 * shows a name instead of a count; parsing text back is inherited unchanged.
 */
using System;
using System.ComponentModel;
using OpenWire;
using OpenWire.Proxy;

namespace OpenWire {
	public class VCLStatePinTypeConverter : VCLPinTypeConverter {

		// Destination
		//
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			bool result;
			if( destinationType == typeof(string) ) {
				result = true;
			} else {
				result = base.CanConvertTo( context, destinationType );
			}

			return result;
		}
		public override object ConvertTo(
			ITypeDescriptorContext context, 
			System.Globalization.CultureInfo culture, 
			object value, 
			Type destinationType
		) {
			Pin Pin = null;
			object result;

			if( destinationType == typeof(string) ) {
				Pin = (Pin)value;
				if( !Pin.IsConnected() ) {
					result = "(Disconnected)";
				} else if( Pin.ConnectedPinCount == 1 ) {
					result = Pin[0].FullName;
				} else {
					// With two or more links only the first connected pin's short Name appears,
					// not its full name.
					result = Pin[0].Name;
				}
			} else {
				result = base.ConvertTo( context, culture, value, destinationType );
			}

			return result;
		}
	}
}
