/*
 * Shows a PinList in a property grid as "N Pin(s)" that expands into one child row per pin, each
 * served by a PinListItemPropertyDescriptor. GetProperties stores the context and list it was last
 * called with, and the count at that moment. OnComponentChanged later compares that count to the
 * list and, if it differs, swaps the designer selection for a VclRefreshDesignerComponent so the
 * grid rebuilds its rows.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using OpenWire.Proxy;


namespace OpenWire {
	public class VCLPinListTypeConverter: ExpandableObjectConverter {
		private bool m_NotificationRegistered;
		private ITypeDescriptorContext fContext;
		private	object fObject;
		private int fCurrentCount;

		public VCLPinListTypeConverter() {
			m_NotificationRegistered = false;
			fCurrentCount = -1;
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			bool result;
			if( destinationType == typeof(string) ) {
				result = true;
			} else {
				result = base.CanConvertTo( context, destinationType );
			}

			return result;
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
			object result;

			if( destinationType == typeof(string) ) {
				PinList c = (PinList)value;
				result = c.Count.ToString() + " Pin(s)";
			} else {
				result = base.ConvertTo(context, culture, value, destinationType);
			}

			return result;
		}

		/// <summary>
		/// Runs for any component change once subscribed, and depends on fObject and fContext from
		/// the latest GetProperties call.
		/// </summary>
		private void OnComponentChanged( object sender, ComponentChangedEventArgs e ) {
			ISelectionService selectionService = null;
			ArrayList selComponents = null;
			ICollection o = null;
			PinList l = null;

			selectionService = null;
			o = null;
			selComponents = null;

			l = (PinList)fObject;
			if( fCurrentCount != l.Count ) {
				// Get selection and register a fake selection refresh
				// service
				//
				selectionService = (ISelectionService)fContext.GetService( typeof(ISelectionService) );
				if( selectionService != null ) {
					o = selectionService.GetSelectedComponents();
                  
					selComponents = new ArrayList();
					// The wrapper component keeps the old selection; reading its Refresh property
					// puts that selection back.
					selComponents.Add( new VclRefreshDesignerComponent(o, selectionService) );
					selectionService.SetSelectedComponents( selComponents );
				}
			}
		}

		public override PropertyDescriptorCollection GetProperties( ITypeDescriptorContext context, object value, Attribute[] attributes) {
			IComponentChangeService svc = null;

			PinList ls = null;
			PropertyDescriptorCollection result = null;
			AttributeCollection attrs = null;
			Attribute[] attrArray = null;

			ls = null;
			result = null;
			attrs = null;
			attrArray = null;

			// Setup the enviroment
			//
			fContext = context;
			fObject = value;
          
			// Subscribes at most once per converter instance; the flag is set even when no change
			// service exists, so no later attempt is made.
			if( !m_NotificationRegistered ) {
				svc = (IComponentChangeService)context.GetService( typeof(IComponentChangeService) );
				if( svc != null ) {
					svc.ComponentChanged += new ComponentChangedEventHandler( OnComponentChanged );
				}
				m_NotificationRegistered = true;
			}

			ls = (PinList)value;
			// Remembered so OnComponentChanged can tell when pins were added or removed, for
			// example 3 here and 5 later.
			fCurrentCount = ls.Count;

			result = new PropertyDescriptorCollection( null );
			for( int i = 0; i < ls.Count; ++i ) {
				// Each row carries the pin's own attributes, so editor and converter attributes
				// declared for that pin apply to its row.
				attrs = TypeDescriptor.GetAttributes( ls[i] );

				attrArray = new Attribute[attrs.Count];
				attrs.CopyTo( attrArray, 0 );

				result.Add(
					new PinListItemPropertyDescriptor( ls, context, i, attrArray )
				);
			}
			return result;
		}
	}
}
