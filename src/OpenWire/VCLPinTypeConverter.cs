/*
 * Converts a single pin to and from the text shown in a property grid. Outgoing text names the
 * connection state. Incoming text either disconnects the pin or connects it to the pin found by
 * that name under the same root component.
 */
using System;
using System.ComponentModel;

using OpenWire;
using OpenWire.Proxy;
using System.Globalization;


namespace OpenWire {
	public class VCLPinTypeConverter : TypeConverter {
		public override bool CanConvertTo(
			ITypeDescriptorContext context, 
			Type destinationType
		) {
			bool result;
			if( destinationType == typeof(string) ) {
				result = true;
			} else {
				result = base.CanConvertTo( context, destinationType );
			}

			return result;
		}
		public override bool CanConvertFrom(
			ITypeDescriptorContext context, 
			Type sourceType
		) {
			bool result;
			if( sourceType == typeof(string) ) {
				result = true;
			} else {
				result = base.CanConvertFrom( context, sourceType );
			}

			return result;
		}
		

		// Convert to string
		//
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			Pin Pin = null;

			object result;
			if( destinationType == typeof(string) ) {
				Pin = (Pin)value;
				// An unconnected pin reads "(Disconnected)", one link gives the peer's full name,
				// and more links give a count such as "3 Connection(s)" taken from
				// AllConnectedPinCount.
				if( !Pin.IsConnected() ) {
					result = "(Disconnected)";
				} else if( Pin.ConnectedPinCount == 1 ) {
					result = Pin[0].FullName;
				} else {
                    result = Pin.AllConnectedPinCount + " Connection(s)";

				}
			} else {
				result = base.ConvertTo(context, culture, value, destinationType);
			}

			return result;
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			Pin Pin = null;
			Pin FoundPin = null;
			
			object result;
			if( value.GetType() == typeof(string) ) {
				// Get the target
				Pin = (Pin)context.PropertyDescriptor.GetValue(context.Instance);
                // No pin behind the property means there is nothing to change, so null is
                // returned.
                if (Pin == null)
                {
                    return null;
                }
              
				// Check the string
				//
				string Text = (string)value;
				// Both an empty string and the "(Disconnected)" text that ConvertTo produces clear
				// all links.
				if( Text == string.Empty ) {
					Pin.Disconnect();
                    
				} else {
                  // make sure you are connecting to a valid pin
                  if ((string)value == "(Disconnected)") {
                     Pin.Disconnect();
                  } else {

					// Try to find it
					//
					FoundPin = Pin.GetPinByName( (string)value, Pin.RootComponent);
					// A name that matches no pin leaves the connections as they were, and the same
					// pin is still returned.
					if( FoundPin != null ) {
						Pin.Connect( FoundPin );
					} 
                  }
				}

                
				result = Pin;
			} else {
				result = base.ConvertFrom( context, culture, value );
			}
			return result;
		}
	}
}
