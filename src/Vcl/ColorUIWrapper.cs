using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Vcl
{
	/// <summary>
	/// The drop-down of VclAlphaColorEditor: the known colours and a track bar for the alpha.
	/// Value is the colour picked with the alpha set (the start colour while only the alpha
	/// moved), Color.Empty while nothing was changed. A click on a colour closes the drop-down.
	/// </summary>
	public class ColorUIWrapper
	{
		private readonly Panel panel = new Panel();
		private readonly ListBox colors = new ListBox();
		private readonly TrackBar alpha = new TrackBar();
		private IWindowsFormsEditorService service;
		private Color start;
		private Color value;

		public ColorUIWrapper(UITypeEditor editor)
		{
			foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
			{
				if (!Color.FromKnownColor(known).IsSystemColor)
					colors.Items.Add(Color.FromKnownColor(known));
			}
			colors.Dock = DockStyle.Fill;
			alpha.Dock = DockStyle.Bottom;
			alpha.Maximum = 255;
			alpha.TickFrequency = 16;
			colors.SelectedIndexChanged += delegate { Pick(); };
			colors.Click += delegate { if (service != null) service.CloseDropDown(); };
			alpha.ValueChanged += delegate { Pick(); };
			panel.Controls.Add(colors);
			panel.Controls.Add(alpha);
		}

		public Control Control
		{
			get { return panel; }
		}

		public Color Value
		{
			get { return value; }
		}

		public void Start(IWindowsFormsEditorService editorService, object value)
		{
			service = null;
			start = value is Color ? (Color)value : Color.Black;
			colors.SelectedIndex = -1;
			alpha.Value = start.A;
			this.value = Color.Empty;
			service = editorService;
		}

		public void End()
		{
			service = null;
		}

		private void Pick()
		{
			if (service == null)
				return;
			Color picked = colors.SelectedItem is Color ? (Color)colors.SelectedItem : start;
			value = Color.FromArgb(alpha.Value, picked);
		}
	}
}
