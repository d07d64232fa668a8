// Types that the built files name while the files that hold them are not in the build yet:
// ColorUIWrapper, the colour drop-down of VclAlphaColorEditor (VCLDesigners.cs). Each is its
// plainest form here and goes when its own file comes in.
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Vcl
{
	public class ColorUIWrapper
	{
		public ColorUIWrapper(ColorEditor editor) { }
		public Control Control { get { return null; } }
		public Color Value { get { return Color.Empty; } }
		public void Start(IWindowsFormsEditorService service, object value) { }
		public void End() { }
	}
}
