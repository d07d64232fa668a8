/*
 * A dialog that lists the pins of a PinList, one row per pin, with each pin's name and a summary
 * of its connections. Rows are kept index-aligned with the pin list. When the form owns the list,
 * a count spinner resizes it through PinListOwner, and the rows are trimmed or extended to match.
 * Double-clicking a row, or pressing Edit, opens VCLOWPinEditorForm for the focused pin; on OK,
 * only that row's connection text is refreshed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using OpenWire.Proxy;

namespace SignalLabBasicVCL
{
public class VCLOWPinListEditorForm : Form
{
	/// <summary>
	/// If building the controls or filling the rows throws, the form is disposed before the
	/// exception is rethrown.
	/// </summary>
	public VCLOWPinListEditorForm( PinList aPinList, bool aIsPinListOwner )
	{
		m_PinList = aPinList;
		m_IsPinListOwner = aIsPinListOwner;

		try
		{

		InitializeComponent();

		countUpDown.Enabled = m_IsPinListOwner;
		// Setting Value can run countUpDown_ValueChanged, which may add rows.
		countUpDown.Value = m_PinList.Count;
		// The loop starts at the current row count, so rows already added by the ValueChanged
		// handler are not added twice.
		for( int i = listView.Items.Count; i < m_PinList.Count; ++i )
			AddItem( i );

		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}
	
	/// <summary>
	/// Disposes the components container only when one exists. It is called from Dispose(true).
	/// </summary>
	private void ctr()
	{
		if( components != null )
		{
			((IDisposable)(components)).Dispose();
		}
	}

	/// <summary>
	/// The Edit button's Click is wired to listView_DoubleClick, so both open the pin editor. The
	/// Close button serves as both the accept and the cancel button.
	/// </summary>
	private void InitializeComponent()
	{
		countUpDown = new System.Windows.Forms.NumericUpDown();
		label1 = new System.Windows.Forms.Label();
		listView = new System.Windows.Forms.ListView();
		columnHeader1 = new System.Windows.Forms.ColumnHeader();
		columnHeader2 = new System.Windows.Forms.ColumnHeader();
		editButton = new System.Windows.Forms.Button();
		button2 = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)(countUpDown)).BeginInit();
		this.SuspendLayout();
		// 
		// countUpDown
		// 
		countUpDown.Location = new System.Drawing.Point( 53, 12 );
		countUpDown.Name = "countUpDown";
		countUpDown.Maximum = int.MaxValue;
		countUpDown.Size = new System.Drawing.Size( 92, 20 );
		countUpDown.TabIndex = 1;
		countUpDown.ValueChanged += new System.EventHandler( this.countUpDown_ValueChanged );
		// 
		// label1
		// 
		label1.AutoSize = true;
		label1.Location = new System.Drawing.Point( 12, 14 );
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size( 38, 13 );
		label1.TabIndex = 2;
		label1.Text = "Count:";
		// 
		// listView
		// 
		listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
		listView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            columnHeader1,
            columnHeader2} );
		listView.FullRowSelect = true;
		listView.GridLines = true;
		listView.Location = new System.Drawing.Point( 12, 38 );
		listView.Name = "listView";
		listView.Size = new System.Drawing.Size( 237, 272 );
		listView.TabIndex = 3;
		listView.UseCompatibleStateImageBehavior = false;
		listView.View = System.Windows.Forms.View.Details;
		listView.DoubleClick += new System.EventHandler( this.listView_DoubleClick );
		listView.Click += new System.EventHandler( this.listView_Click );
		// 
		// columnHeader1
		// 
		columnHeader1.Text = "Name";
		columnHeader1.Width = 93;
		// 
		// columnHeader2
		// 
		columnHeader2.Text = "Connections";
		columnHeader2.Width = 137;
		// 
		// editButton
		// 
		editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		editButton.Enabled = false;
		editButton.Location = new System.Drawing.Point( 93, 316 );
		editButton.Name = "editButton";
		editButton.Size = new System.Drawing.Size( 75, 23 );
		editButton.TabIndex = 4;
		editButton.Text = "Edit";
		editButton.UseVisualStyleBackColor = true;
		editButton.Click += new System.EventHandler( this.listView_DoubleClick );
		// 
		// button2
		// 
		button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		button2.Location = new System.Drawing.Point( 174, 316 );
		button2.Name = "button2";
		button2.Size = new System.Drawing.Size( 75, 23 );
		button2.TabIndex = 5;
		button2.Text = "Close";
		button2.UseVisualStyleBackColor = true;
		// 
		// VCLOWPinListEditorForm
		// 
		this.AcceptButton = button2;
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = button2;
		this.ClientSize = new System.Drawing.Size( 261, 351 );
		this.Controls.Add( button2 );
		this.Controls.Add( editButton );
		this.Controls.Add( listView );
		this.Controls.Add( label1 );
		this.Controls.Add( countUpDown );
		this.Name = "VCLOWPinListEditorForm";
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "VCLOWPinListEditorForm";
		((System.ComponentModel.ISupportInitialize)(countUpDown)).EndInit();
		this.ResumeLayout( false );
		this.PerformLayout();
	}

	/// <summary>
	/// Appends a row and therefore assumes index equals the current row count. The second column
	/// shows "(Disconnected)" for 0 connections, the connected pin's FullName for 1, and for
	/// example "3 Connections" for 3.
	/// </summary>
	void AddItem( int index )
	{
		System.Windows.Forms.ListViewItem item = null;
		item = listView.Items.Add( m_PinList[index].FullName );
		if( m_PinList[index].ConnectedPinCount == 0 )
			item.SubItems.Add( "(Disconnected)" );
		else if( m_PinList[index].ConnectedPinCount == 1 )
			item.SubItems.Add( m_PinList[index][0].FullName );
		else
			item.SubItems.Add( m_PinList[index].ConnectedPinCount + " Connections" );
	}

	/// <summary>
	/// When the form owns the list, the requested count is written and then read back into the
	/// spinner, so the spinner shows the count the list actually accepted. Example: with 2 rows, a
	/// value of 5 adds rows 2 to 4, and a value of 1 removes rows down to 1.
	/// </summary>
	void countUpDown_ValueChanged( object sender, System.EventArgs e )
	{
		if( m_IsPinListOwner )
		{
			int temp = (int)countUpDown.Value;
			((PinListOwner)m_PinList).Count = (int)temp;
			countUpDown.Value = m_PinList.Count;
		}

		while( m_PinList.Count < listView.Items.Count )
			listView.Items.RemoveAt( listView.Items.Count - 1 );

		for( int i = listView.Items.Count; i < m_PinList.Count; ++i )
			AddItem( i );

		editButton.Enabled = listView.FocusedItem != null ? true : false;
	}

	void listView_DoubleClick( object sender, System.EventArgs e )
	{
		Pin pin = null;
		if( listView.FocusedItem == null )
			return;

		// The focused row's index is used directly as the pin index, which depends on rows staying
		// aligned with the list.
		pin = m_PinList[listView.FocusedItem.Index];
		VCLOWPinEditorForm editor = new VCLOWPinEditorForm( pin.Component, pin, pin is SinkPin, pin is MultiSinkPin );

		editor.ShowDialog();
		if( editor.DialogResult == DialogResult.OK )
		{
			if( m_PinList[listView.FocusedItem.Index].ConnectedPinCount == 0 )
				listView.FocusedItem.SubItems[1].Text = "(Disconnected)";
			else if( m_PinList[listView.FocusedItem.Index].ConnectedPinCount == 1 )
				listView.FocusedItem.SubItems[1].Text = m_PinList[listView.FocusedItem.Index][0].FullName;
			else
				listView.FocusedItem.SubItems[1].Text = m_PinList[listView.FocusedItem.Index].ConnectedPinCount + " Connections";
		}
		// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
		// explicitly.
		editor.Dispose();
	}

	void listView_Click( object sender, System.EventArgs e )
	{
		editButton.Enabled = listView.FocusedItem != null ? true : false;
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			try
			{
				ctr();
			}
			finally
			{
				base.Dispose( disposing );
			}
		}
		else
			base.Dispose( disposing );
	}

	private System.Windows.Forms.NumericUpDown countUpDown;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.ListView listView;
	private System.Windows.Forms.ColumnHeader columnHeader1;
	private System.Windows.Forms.ColumnHeader columnHeader2;
	private System.Windows.Forms.Button editButton;
	private System.Windows.Forms.Button button2;
	private System.ComponentModel.Container components;

	/// <summary>
	/// Cast to PinListOwner only when m_IsPinListOwner is true.
	/// </summary>
	PinList m_PinList;
	bool m_IsPinListOwner;
}
}
