/*
 * Holds a saved designer selection and restores it when its Refresh property is read, so a
 * property grid showing this component puts the original components back in the selection.
 */
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;


namespace OpenWire {
	class VclRefreshDesignerComponent: Component {
		private ICollection fSelection;
		private ISelectionService fSelectionService;

		public VclRefreshDesignerComponent( ICollection ASelection, ISelectionService ASelectionService ): base() {
			fSelection = ASelection;
			fSelectionService = ASelectionService;
		}

		[
		Browsable( true )
		]
		public string Refresh {
			// Each read reapplies the saved selection; the returned text is empty.
			get {
				if( this.fSelectionService != null ) {
					fSelectionService.SetSelectedComponents( fSelection );
				}

				string result = "";
				return result;
			}
		}
	}
}
