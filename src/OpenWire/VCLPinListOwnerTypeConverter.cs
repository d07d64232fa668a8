/*
 * Lets a designer grid edit a pin-list owner as a bare number: the value shows as its Count, and
 * typed text sets a new Count on the owner read back through the context's property descriptor.
 */
using System;
using System.ComponentModel;
using OpenWire.Proxy;


namespace OpenWire {
	public class VCLPinListOwnerTypeConverter: VCLPinListTypeConverter {
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			bool result;
			if( sourceType == typeof(string) ) {
				result = true;
			} else {
				result = base.CanConvertFrom( context, sourceType );
			}

			return result;
		}

		public override object ConvertTo(
			ITypeDescriptorContext context, 
			System.Globalization.CultureInfo culture, 
			object value, 
			Type destinationType) {
			object result;

			if( destinationType == typeof(string) ) {
				PinList c = (PinList)value;
				result = c.Count.ToString();
			} else {
				result = base.ConvertTo( context, culture, value, destinationType );
			}

			return result;
		}

		public override object ConvertFrom(
			ITypeDescriptorContext context, 
			System.Globalization.CultureInfo culture, 
			object value) {
			PinListOwner ao = null;
			object result;
			
			if( value.GetType() == typeof(string) ) {
				// uint.Parse throws on negative or non-numeric text; typing "4" gives newCount 4.
				int newCount = (int)uint.Parse( (string)value );
				ao = (PinListOwner)context.PropertyDescriptor.GetValue(context.Instance);
				// Change notifications wrap only a real change, so retyping the current count does
				// not mark the designer as modified.
				if( ao.Count != newCount ) {
					context.OnComponentChanging();
					ao.Count = newCount;
					context.OnComponentChanged();
				}
				result = ao;
			} else {
				result = base.ConvertFrom( context, culture, value );
			}
			return result;
		}
	
	}
}
