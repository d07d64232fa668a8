using System;
using System.ComponentModel;
using OpenWire.Proxy;


namespace OpenWire {
	/// <summary>
	/// Describes one entry of a PinList as its own grid row, addressed by its position in the list.
	/// </summary>
	public class PinListItemPropertyDescriptor: PropertyDescriptor {
		protected ITypeDescriptorContext fContext;
		protected PinList fPinList;
		protected int fIndex;

		/// <summary>
		/// The base name is the index, as a grid may tell rows apart by name; the grid shows
		/// DisplayName, which comes from the list at this index.
		/// </summary>
		public PinListItemPropertyDescriptor( PinList aPinList, ITypeDescriptorContext context, int index, Attribute[] attrs )
            : base(index.ToString(), attrs) {
			fContext = context;
			fPinList = aPinList;
			fIndex = index;
		}

		public override Type ComponentType {
			get {
				Type result = typeof(PinList);
				return result;
			}
		}
		public override bool IsReadOnly {
			get {
				bool result = false;
				return result;
			}
		}

		public override bool CanResetValue(object component) {
			bool result = true;
			return result;
		}
		public override Type PropertyType {
			get {
				Type result = typeof(Pin);
				return result;
			}
		}

		public override object GetValue(object component) {
			PinList pl = null;

			pl = (PinList)component;
			// The index is read on every call, so a shrunken list can leave it past the end.
			object result = pl[fIndex];

			return result;
		}

		public override bool SupportsChangeEvents {
			get {
				bool result = true;
				return result;
			}
		}

		// Gets the UI text for the property.
		//
		public override string DisplayName {
			get {
				PinList pl = null;

				pl = fPinList;
				// The pin's short name, "3" for "Inputs.3".
				string result = pl.get_Names(fIndex);

				return result;
			}
		}

		// TypeConverter instance for the type of this property
		//
		public override TypeConverter Converter {
			get {
				// The same converter can be used for all Pins
				TypeConverter result = new VCLPinTypeConverter();
				return result;
			}
		}

		// Is this property to be shown in the designer
		//
		public override bool IsBrowsable {
			get {
				bool result = true;
				return result;
			}
		}

		// These functions are not actually used because changing the implementation of PinList
		// does not require such control
		//
		public override void SetValue(object component, object value) {
		}
		public override void ResetValue(object component) {
		}
		public override bool ShouldSerializeValue(object component) {
			bool result = true;
			return result;
		}

        }

    }
