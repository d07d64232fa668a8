/*
 * Opens the pin editor dialog as a modal editor for a source pin, passing false for both flags,
 * and returns the same pin object whatever the outcome.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using OpenWire.Proxy;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace OpenWire {
	public class VCLSourcePinEditor: UITypeEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			UITypeEditorEditStyle result = UITypeEditorEditStyle.Modal;
			return result;
		}

		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value) {
			
			SignalLabBasicVCL.VCLOWPinEditorForm frm;
			SourcePin pin = null;
			IWindowsFormsEditorService edSvc = null;

			pin = null;
			frm = null;

			if( provider != null ) {
				edSvc = (IWindowsFormsEditorService)provider.GetService( typeof(IWindowsFormsEditorService) );
				if( edSvc != null ) {
					pin = (SourcePin)value;
					frm = new SignalLabBasicVCL.VCLOWPinEditorForm(pin.Component, pin, false, false);
					edSvc.ShowDialog( frm );

					// Only an OK result raises the changing and changed notifications, so the
					// designer records a modification; the form is disposed either way.
					if( (frm.DialogResult == DialogResult.OK) && (context != null) ) {
						context.OnComponentChanging();
						context.OnComponentChanged();
					}
					frm.Dispose();
				}
			}

			return value;
		}
	}
}
