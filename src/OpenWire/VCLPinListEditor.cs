using System;
using System.ComponentModel;
using System.Drawing.Design;
using OpenWire.Proxy;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace OpenWire {
	/// <summary>
	/// Opens the pin list editor dialog as a modal editor; the count can be changed only for a
	/// PinListOwner.
	/// </summary>
	public class VCLPinListEditor: UITypeEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			IWindowsFormsEditorService edSvc = null;
			if( provider != null ) {
				edSvc = (IWindowsFormsEditorService)provider.GetService( typeof(IWindowsFormsEditorService) );
				if( edSvc != null ) {
					SignalLabBasicVCL.VCLOWPinListEditorForm frm = new SignalLabBasicVCL.VCLOWPinListEditorForm( (PinList)value, value is PinListOwner );
					edSvc.ShowDialog( frm );
					if( context != null ) {
						context.OnComponentChanging();
						context.OnComponentChanged();
					}
					frm.Dispose();
				}
			}
			return value;
		}
	}

	public class VCLPinListOwnerEditor: VCLPinListEditor {
	}

	/// <summary>
	/// The sink pin drop-down, for multi-sink and state pins.
	/// </summary>
	public class VCLMultiSinkPinEditor: VCLSinkPinEditor {
	}

	public class VCLStatePinEditor: VCLSinkPinEditor {
	}
}
