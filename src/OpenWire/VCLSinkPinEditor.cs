/*
 * Provides a drop-down editor for a pin. It lists the full names of the pins on components in the
 * same designer container that the edited pin can connect to, and adds links to open the pin
 * editor dialog or to disconnect. EditValue keeps the pin, context and editor service in fields so
 * the click handlers can reach them, then blocks while the drop-down is open. Afterwards it
 * connects to the chosen name only if a list click or Enter set fIsConfirmed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using OpenWire.Proxy;


namespace OpenWire {
	public class VCLSinkPinEditor: UITypeEditor {
		private Pin fEditValue;
		private ITypeDescriptorContext fContext;
		private IWindowsFormsEditorService fedSvc;
		private bool fIsConfirmed;
		
		/// <summary>
		/// The drop-down is closed before the modal dialog opens; the last argument tells the form
		/// whether the pin is a MultiSinkPin.
		/// </summary>
		private void EditClickNotify(object sender, EventArgs e) {
			SignalLabBasicVCL.VCLOWPinEditorForm frm = null;
			frm = new SignalLabBasicVCL.VCLOWPinEditorForm(fEditValue.Component, fEditValue, true, fEditValue is MultiSinkPin);
			fedSvc.CloseDropDown();
			fedSvc.ShowDialog( frm );

			// The paired notifications let the designer record a change after OK; a cancelled
			// dialog raises none.
			if( (frm.DialogResult == DialogResult.OK) && (fContext != null) ) {
				fContext.OnComponentChanging();
				fContext.OnComponentChanged();
			}
			frm.Dispose();
		}
		/// <summary>
		/// Disconnects directly without setting fIsConfirmed, so no list selection is applied once
		/// the drop-down closes.
		/// </summary>
		private void DisconnectClickNotify(object sender, EventArgs e) {
			if( fContext != null )
				fContext.OnComponentChanging();
			fEditValue.Disconnect();
			if( fContext != null )
				fContext.OnComponentChanged();
			fedSvc.CloseDropDown();
		}

		private void ClickNotify(object sender, EventArgs e) {
			if( fedSvc != null ) {
				fedSvc.CloseDropDown();
			}
			fIsConfirmed = true;
		}
		/// <summary>
		/// Enter only marks the choice as confirmed; it does not close the drop-down itself.
		/// </summary>
		private void PreviewKeyDownNotify(object sender, PreviewKeyDownEventArgs e) {
			if( e.KeyCode == Keys.Return ) {
				fIsConfirmed = true;
			}
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			UITypeEditorEditStyle result = UITypeEditorEditStyle.DropDown;
			return result;
		}

		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value) {
			
			UserControl ctl = null;
			ListBox lb = null;
			LinkLabel linkLabel = null;
			LinkLabel disconnectLabel = null;

			ArrayList al = null;
			string s;
			Pin tPin = null;
			Pin myPin = null;

			if( provider != null ) {
				fedSvc = (IWindowsFormsEditorService)provider.GetService( typeof(IWindowsFormsEditorService) );
				if( fedSvc != null ) {
					fEditValue = (Pin)value;
					fContext = context;

					// Create blank user-interface
					//
					ctl = new UserControl();
					lb = new ListBox();
					lb.BeginUpdate();

                  //make a note of the connected pins
					int AA = fEditValue.ConnectedPinCount;

                  //loop components
                  int A = 0;
                  // Scans every component in the same container as the edited pin's component, so
                  // that component must be sited.
                  for (A = 0; A < fEditValue.Component.Site.Container.Components.Count; A++)
                  {
                     al = Module1.GetComponentPins(fEditValue.Component.Site.Container.Components[A]);
                     foreach (OpenWire.Proxy.Pin i in al)
                     {
                        // The pin itself and pins it cannot connect to are left out; entries are
                        // full names so they can be looked up again after selection.
                        if ((i != fEditValue) && fEditValue.CanConnectTo(i))
					   {
						   lb.Items.Add(i.FullName);
					   }

                     }
                  }
               


					lb.EndUpdate();

					// Create links
					//
					linkLabel = new LinkLabel();
					linkLabel.Text = "Edit...";
					linkLabel.BackColor = SystemColors.Control;
					linkLabel.Click += new EventHandler( EditClickNotify );
					ctl.Controls.Add( linkLabel );
					linkLabel.AutoSize = true;

					disconnectLabel = new LinkLabel();
					disconnectLabel.Text = "(Disconnect)";
					disconnectLabel.Click += new EventHandler( DisconnectClickNotify );
					ctl.Controls.Add( disconnectLabel );
					disconnectLabel.AutoSize = true;

					// Places the disconnect link just right of the edit link, 2 pixels apart.
					disconnectLabel.Left = linkLabel.Width + 2;

					// Setup the list to be under the SetLinks and to fill the 
					// space underneath
					//
					lb.Top = linkLabel.Bottom;
					ctl.Controls.Add( lb );
					lb.IntegralHeight = false;
					lb.BorderStyle = BorderStyle.None;
					lb.Click += new EventHandler( ClickNotify );
					lb.PreviewKeyDown += new PreviewKeyDownEventHandler( PreviewKeyDownNotify );

					lb.Width = ctl.ClientSize.Width;
					lb.Height = ctl.ClientSize.Height - lb.Top;
					lb.Anchor = AnchorStyles.Left | AnchorStyles.Top | 
						AnchorStyles.Right | AnchorStyles.Bottom;


					// The time has come, display away
					//
					fIsConfirmed = false;
					// Blocks until the drop-down closes; the handlers above run meanwhile and
					// decide fIsConfirmed.
					fedSvc.DropDownControl( ctl );

					// If the user still likes us then we'll do something...
					//
					if( fIsConfirmed ) {
						myPin = (Pin)context.PropertyDescriptor.GetValue(context.Instance);

						if( lb.SelectedItem != null ) {
							s = lb.SelectedItem.ToString();
							// The chosen full name is resolved under the root component of the pin
							// read again from the property descriptor.
							tPin = Pin.GetPinByName( s, myPin.RootComponent );
							if( tPin != null ) {
								context.OnComponentChanging();
								myPin.Connect( tPin );
								context.OnComponentChanged();
							} 
						}
					}

					// Cleared so the editor instance holds no pin, context or service between
					// edits.
					fContext = null;
					fEditValue = null;
					fedSvc = null;
				}
			}
          
			return value;
		}
	}
}
