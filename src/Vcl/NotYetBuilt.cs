// Types that attributes and delegates in the built files name while the files that hold them
// are not in the build yet: VclPropertyConverter (VclPropertyConverter.cs),
// _FontStyles_VclConverter_ and VclComponentCollectionEditor (VCLDesigners.cs),
// LocalPropertyEditor (Ixvotix/Design/SignalLabBasic/LocalDesigners.cs) and the designer's
// VclDesignerEventArgs. Each is its plainest form here and goes when its own file comes in.
using System;
using System.ComponentModel;

namespace Vcl
{
	public class VclPropertyConverter : ExpandableObjectConverter { }

	public class _FontStyles_VclConverter_ : ExpandableObjectConverter { }

	public class VclComponentCollectionEditor : System.ComponentModel.Design.CollectionEditor
	{
		public VclComponentCollectionEditor(Type type) : base(type) { }
	}
}

namespace Vcl.Native
{
	public class VclDesignerEventArgs : EventArgs { }
}

namespace Ixvotix.Design.SignalLabBasic
{
	public class LocalPropertyEditor : System.Drawing.Design.UITypeEditor { }
}
