using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using OpenWire.Proxy;

namespace SignalLabBasicVCL
{
/// <summary>
/// Lists the pins on the design surface that the pin is connected to or can connect to, the
/// connected ones checked. OK connects the newly checked pins and disconnects the unchecked ones.
/// A multi-sink pin is edited as a sink.
/// </summary>
public class VCLOWPinEditorForm : Form
{
	public VCLOWPinEditorForm( IComponent aComponent, Pin aPin, bool aIsSink, bool aIsMultiSink )
	{
		m_Pin = aPin;
		m_IsSink = aIsSink;
		InitializeComponent();
		if( aComponent != null && aComponent.Site != null && aComponent.Site.Container != null )
			foreach( IComponent component in aComponent.Site.Container.Components )
				foreach( Pin pin in Module1.GetComponentPins( component ) )
					if( pin != m_Pin && ( m_Pin.IsConnectedTo( pin ) || m_Pin.CanConnectTo( pin ) ) )
					{
						m_Pins.Add( pin );
						pinList.Items.Add( pin.FullName, m_Pin.IsConnectedTo( pin ) );
					}
	}

	private void InitializeComponent()
	{
		pinList = new System.Windows.Forms.CheckedListBox();
		okButton = new System.Windows.Forms.Button();
		cancelButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// pinList
		// 
		pinList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		pinList.CheckOnClick = true;
		pinList.IntegralHeight = false;
		pinList.Location = new System.Drawing.Point( 12, 12 );
		pinList.Name = "pinList";
		pinList.Size = new System.Drawing.Size( 237, 298 );
		pinList.TabIndex = 1;
		// 
		// okButton
		// 
		okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		okButton.Location = new System.Drawing.Point( 93, 316 );
		okButton.Name = "okButton";
		okButton.Size = new System.Drawing.Size( 75, 23 );
		okButton.TabIndex = 2;
		okButton.Text = "OK";
		okButton.Click += new System.EventHandler( this.okButton_Click );
		// 
		// cancelButton
		// 
		cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		cancelButton.Location = new System.Drawing.Point( 174, 316 );
		cancelButton.Name = "cancelButton";
		cancelButton.Size = new System.Drawing.Size( 75, 23 );
		cancelButton.TabIndex = 3;
		cancelButton.Text = "Cancel";
		// 
		// VCLOWPinEditorForm
		// 
		this.AcceptButton = okButton;
		this.CancelButton = cancelButton;
		this.ClientSize = new System.Drawing.Size( 261, 351 );
		this.Controls.Add( cancelButton );
		this.Controls.Add( okButton );
		this.Controls.Add( pinList );
		this.Name = "VCLOWPinEditorForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = m_Pin.FullName;
		this.ResumeLayout( false );
	}

	/// <summary>
	/// Unchecked connections go first: a sink drops its one connection, another pin drops the
	/// unchecked pin's. Then each newly checked pin is connected.
	/// </summary>
	void okButton_Click( object sender, System.EventArgs e )
	{
		for( int i = 0; i < m_Pins.Count; ++i )
			if( !pinList.GetItemChecked( i ) && m_Pin.IsConnectedTo( (Pin)m_Pins[i] ) )
			{
				if( m_IsSink )
					m_Pin.Disconnect();
				else
					((Pin)m_Pins[i]).Disconnect();
			}

		for( int i = 0; i < m_Pins.Count; ++i )
			if( pinList.GetItemChecked( i ) && !m_Pin.IsConnectedTo( (Pin)m_Pins[i] ) )
				m_Pin.Connect( (Pin)m_Pins[i] );
	}

	internal System.Windows.Forms.CheckedListBox pinList;
	internal System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Button cancelButton;

	ArrayList m_Pins = new ArrayList();
	Pin m_Pin;
	bool m_IsSink;
}
}
