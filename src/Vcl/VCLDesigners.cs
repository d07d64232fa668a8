/*
 * Design-time support for components that wrap native VCL objects. FontStylesConverter lets the
 * code serializer write a FontStyles value as a constructor call taking one int.
 * VclComponentDesigner subscribes to a VclDesignerProxy taken with AddReff and released with
 * RemoveReff. Modify notices from it raise ComponentChanged, and edit-property notices for its own
 * component open the property's UITypeEditor through a DesignerContext, whose services come from
 * GetIntService. The default action and the verbs go to a native component editor fetched lazily
 * from the component's handle, while the native application window is parented to the host's
 * dialog owner.
 */
namespace Vcl
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using Vcl.Native;

    /// <summary>
    /// Only the InstanceDescriptor direction is added; every other conversion is left to
    /// ExpandableObjectConverter, so the value still expands in the property grid.
    /// </summary>
    public class FontStylesConverter : ExpandableObjectConverter
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            bool result;
            if (destinationType == typeof(InstanceDescriptor))
            {
                result = true;
                return result;
            }
            result = base.CanConvertTo(context, destinationType);
            return result;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object[] arguments;
            ConstructorInfo constructor;
            Type[] argumentTypes = null;
            constructor = null;
            arguments = null;
            object result;
            // Both the target type and the exact runtime type must match. A subclass of
            // FontStyles, or a FontStyles without a public int constructor, falls through to the
            // base conversion. value.GetType() runs before any null check, so value must not be
            // null here.
            if ((destinationType == typeof(InstanceDescriptor)) && (value.GetType() == typeof(FontStyles)))
            {
                FontStyles styles = (FontStyles) value;
                argumentTypes = new Type[1];
                argumentTypes[0] = typeof(int);
                constructor = typeof(FontStyles).GetConstructor(argumentTypes);
                if (constructor != null)
                {
                    arguments = new object[1];
                    // The descriptor pairs the int constructor with the number from AsInt, so
                    // generated code rebuilds the value as a FontStyles constructed from that int.
                    arguments[0] = styles.AsInt();
                    result = new InstanceDescriptor(constructor, arguments);
                    return result;
                }
            }
            result = base.ConvertTo(context, culture, value, destinationType);
            return result;
        }
    }

    /// <summary>
    /// Declares no members and converts exactly as FontStylesConverter does.
    /// </summary>
    public class _FontStyles_VclConverter_ : FontStylesConverter
    {
    }

    public class VclComponentDesigner : ComponentDesigner, IVclDesigner
    {
        /// <summary>
        /// Set in the constructor and cleared by ReleaseProxies; its Notify event drives
        /// DesignerNotify.
        /// </summary>
        private VclDesignerProxy DesignerProxy;
        /// <summary>
        /// Fetched lazily from the component's native handle by DoDefaultAction, Verbs or
        /// OnExecute. It stays null when GetEditor returns none, so each of these tries again on
        /// its next call.
        /// </summary>
        private VclComponentEditorProxy EditorProxy;
        private VclDesignerVerbItem[] ExecuteArray;

        private void DesignerNotify(object sender, VclDesignerEventArgs e)
        {
            ITypeDescriptorContext context;
            UITypeEditor editor;
            IVclContainer container = null;
            context = null;
            editor = null;
            if (e.Action == DESIGN_NOTIFY.dnModify)
            {
                this.RaiseComponentChanged(null, null, null);
            }
            else if (e.Action == DESIGN_NOTIFY.dnEditProperty)
            {
                container = (IVclContainer) base.Component;
                // The notice carries the native instance it targets in e.Instance, and the notice
                // is handled only when that matches this component's own handle.
                if (container.Get_Own_Handle() == e.Instance)
                {
                    // e.Text names the property, which DesignerContext looks up by name. Neither
                    // the descriptor nor its editor is checked for null, so e.Text must name a
                    // property that supplies a UITypeEditor.
                    context = new DesignerContext(this, base.Component.Site.Container, base.Component, e.Text);
                    editor = (UITypeEditor) context.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
                    // The edited value is kept in the property.
                    context.PropertyDescriptor.SetValue(context.Instance, editor.EditValue(context, context, context.PropertyDescriptor.GetValue(context.Instance)));
                }
            }
        }
        /// <summary>
        /// If AddReff or the subscription throws, the finally disposes the half-built designer
        /// before the exception propagates.
        /// </summary>
        public VclComponentDesigner()
        {
            bool ok = false;
            try
            {
                this.DesignerProxy = VclDesignerProxy.AddReff();
                this.DesignerProxy.Notify += new VclDesignerEvent(this.DesignerNotify);
                ok = true;
            }
            finally
            {
                if (!ok)
                    base.Dispose(true);
            }
        }


        /// <summary>
        /// Unsubscribes before dropping the proxy so that Notify no longer calls this designer.
        /// Removing a newly made delegate works because delegates for the same method and target
        /// compare equal. RemoveReff runs last, after this designer's editor proxy has been
        /// disposed.
        /// </summary>
        private void ReleaseProxies()
        {
            this.DesignerProxy.Notify -= new VclDesignerEvent(this.DesignerNotify);
            this.DesignerProxy = null;
            if (this.EditorProxy != null)
            {
                this.EditorProxy.Dispose();
            }
            if (this.ExecuteArray != null)
            {
                this.ExecuteArray = null;
            }
            VclDesignerProxy.RemoveReff();
        }

        /// <summary>
        /// Raises a change with no member and no values, the same as a dnModify notice.
        /// </summary>
        public virtual void OnModify()
        {
            this.RaiseComponentChanged(null, null, null);
        }

        /// <summary>
        /// Each request for IWindowsFormsEditorService gets a new VclWindowService that wraps the
        /// host's IUIService, which may be null. Any other type goes to the designer's GetService,
        /// which returns null when the component has no site.
        /// </summary>
        public virtual object GetIntService(Type serviceType)
        {
            object result;
            IUIService uiService = null;
            if (serviceType == typeof(IWindowsFormsEditorService))
            {
                uiService = (IUIService) this.GetService(typeof(IUIService));
                result = new VclWindowService(uiService, this);
                return result;
            }
            result = this.GetService(serviceType);
            return result;
        }

        /// <summary>
        /// The native component editor is tried first. The base default action runs only when there
        /// is no editor or Edit returns false.
        /// </summary>
        public override unsafe void DoDefaultAction()
        {
            IUIService uiService;
            IVclContainer container = null;
            uiService = null;
            if (this.EditorProxy == null)
            {
                container = (IVclContainer) base.Component;
                this.EditorProxy = VclComponentEditorProxy.GetEditor(container.Get_Own_Handle());
            }
            if (this.EditorProxy != null)
            {
                uiService = (IUIService) this.GetService(typeof(IUIService));
                bool edited;
                // The native application handle is pointed at the host's dialog owner window while
                // Edit runs, so native dialogs open over the designer, and it is restored
                // afterwards.
                HWND__* previousHandle = Module1.VCL_GetApplicationHandle();
                if (uiService != null)
                {
                    Module1.VCL_SetApplicationHandle((HWND__*) uiService.GetDialogOwnerWindow().Handle.ToPointer());
                }
                edited = this.EditorProxy.Edit();
                Module1.VCL_SetApplicationHandle(previousHandle);
                if (edited)
                {
                    return;
                }
            }
            base.DoDefaultAction();
        }

        /// <summary>
        /// Rebuilt on every read, with one DesignerVerb per native verb. Each verb is wired through
        /// its own VclDesignerVerbItem, so a click calls OnExecute with that verb's index. Example:
        /// an editor reporting 2 verbs yields verbs 0 and 1, captioned by GetVerb(0) and
        /// GetVerb(1). With no editor the collection is empty.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                int index;
                DesignerVerbCollection verbs = null;
                int count;
                VclDesignerVerbItem verbItem;
                IVclContainer container = null;
                verbItem = null;
                verbs = new DesignerVerbCollection();
                if (this.EditorProxy == null)
                {
                    container = (IVclContainer) base.Component;
                    this.EditorProxy = VclComponentEditorProxy.GetEditor(container.Get_Own_Handle());
                }
                if (this.EditorProxy != null)
                {
                    count = this.EditorProxy.GetVerbCount();
                    this.ExecuteArray = new VclDesignerVerbItem[count];
                    index = 0;
                    while (index < count)
                    {
                        verbItem = new VclDesignerVerbItem(this, index);
                        verbs.Add(new DesignerVerb(this.EditorProxy.GetVerb(index), new EventHandler(verbItem.OnExecute)));
                        index = index + 1;
                    }
                }
                DesignerVerbCollection result = verbs;
                return result;
            }
        }

        /// <summary>
        /// Uses the same handle swap as DoDefaultAction around ExecuteVerb; index follows the
        /// numbering GetVerb used when Verbs was read.
        /// </summary>
        public virtual unsafe void OnExecute(int index)
        {
            IUIService uiService;
            IVclContainer container = null;
            uiService = null;
            if (this.EditorProxy == null)
            {
                container = (IVclContainer) base.Component;
                this.EditorProxy = VclComponentEditorProxy.GetEditor(container.Get_Own_Handle());
            }
            if (this.EditorProxy != null)
            {
                uiService = (IUIService) this.GetService(typeof(IUIService));
                HWND__* previousHandle = Module1.VCL_GetApplicationHandle();
                if (uiService != null)
                {
                    Module1.VCL_SetApplicationHandle((HWND__*) uiService.GetDialogOwnerWindow().Handle.ToPointer());
                }
                this.EditorProxy.ExecuteVerb(index);
                Module1.VCL_SetApplicationHandle(previousHandle);
            }
        }

        /// <summary>
        /// With disposing true the proxies are released first, and base.Dispose(true) runs in a
        /// finally so the base still cleans up if ReleaseProxies throws. A false call touches no
        /// proxies.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseProxies();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>Routes the click on one designer verb to the designer, by the verb's index.</summary>
    public class VclDesignerVerbItem
    {
        private IVclDesigner Designer;
        private int Index;

        public VclDesignerVerbItem(IVclDesigner designer, int index)
        {
            this.Designer = designer;
            this.Index = index;
        }

        /// <summary>
        /// sender and e are ignored; only the stored index is passed on.
        /// </summary>
        public void OnExecute(object sender, EventArgs e)
        {
            this.Designer.OnExecute(this.Index);
        }
    }

    /// <summary>
    /// The context in which a designer opens a property's editor: the component, the property
    /// and the designer's services; changes go to the host's change service.
    /// </summary>
    public class DesignerContext : ITypeDescriptorContext, IServiceProvider
    {
        private IVclDesigner Designer;
        private IContainer ContainerValue;
        private IComponent Component;
        private PropertyDescriptor Property;

        public DesignerContext(IVclDesigner designer, IContainer container, IComponent component, string propertyName)
        {
            this.Designer = designer;
            this.ContainerValue = container;
            this.Component = component;
            // The collection's string indexer returns null for an unknown name, and
            // PropertyDescriptor then returns null as well.
            this.Property = TypeDescriptor.GetProperties(component)[propertyName];
        }

        public IContainer Container { get { return this.ContainerValue; } }
        public object Instance { get { return this.Component; } }
        public PropertyDescriptor PropertyDescriptor { get { return this.Property; } }

        /// <summary>
        /// Services come from the designer's GetIntService, so an editor asking this context for
        /// IWindowsFormsEditorService gets a VclWindowService.
        /// </summary>
        public object GetService(Type serviceType)
        {
            return this.Designer.GetIntService(serviceType);
        }

        /// <summary>
        /// Always returns true, so the edit may go ahead; the change service is told only when the
        /// host provides one.
        /// </summary>
        public bool OnComponentChanging()
        {
            IComponentChangeService changeService = (IComponentChangeService) this.GetService(typeof(IComponentChangeService));
            if (changeService != null)
                changeService.OnComponentChanging(this.Component, this.Property);
            return true;
        }

        public void OnComponentChanged()
        {
            IComponentChangeService changeService = (IComponentChangeService) this.GetService(typeof(IComponentChangeService));
            if (changeService != null)
                changeService.OnComponentChanged(this.Component, this.Property, null, null);
        }
    }

    /// <summary>
    /// The editor service a designer gives property editors outside the property grid: a drop-down
    /// is a small borderless window, a dialog goes through the host's IUIService.
    /// </summary>
    public class VclWindowService : IWindowsFormsEditorService
    {
        private IUIService UIService;
        private IVclDesigner Designer;
        private Form DropDown;

        public VclWindowService(IUIService uiService, IVclDesigner designer)
        {
            this.UIService = uiService;
            this.Designer = designer;
        }

        /// <summary>
        /// Does nothing when no drop-down is open.
        /// </summary>
        public void CloseDropDown()
        {
            if (this.DropDown != null)
                this.DropDown.Close();
        }

        /// <summary>
        /// Blocks until the drop-down closes. The form is shown modally, sized to the control, and
        /// closes when it loses activation or when the editor calls CloseDropDown. The control is
        /// removed before the form is disposed, because disposing a form also disposes its child
        /// controls.
        /// </summary>
        public void DropDownControl(Control control)
        {
            this.DropDown = new Form();
            this.DropDown.FormBorderStyle = FormBorderStyle.None;
            this.DropDown.ShowInTaskbar = false;
            // Manual start position is needed for Location, given in screen coordinates by
            // MousePosition, to take effect.
            this.DropDown.StartPosition = FormStartPosition.Manual;
            this.DropDown.Location = Control.MousePosition;
            this.DropDown.ClientSize = control.Size;
            control.Dock = DockStyle.Fill;
            this.DropDown.Controls.Add(control);
            this.DropDown.Deactivate += delegate { this.CloseDropDown(); };
            this.ShowDialog(this.DropDown);
            this.DropDown.Controls.Remove(control);
            this.DropDown.Dispose();
            this.DropDown = null;
        }

        /// <summary>
        /// Without an IUIService the form is shown with Form.ShowDialog and no owner.
        /// </summary>
        public DialogResult ShowDialog(Form dialog)
        {
            if (this.UIService != null)
                return this.UIService.ShowDialog(dialog);
            return dialog.ShowDialog();
        }
    }

    public class VclComponentCollectionEditor : CollectionEditor
    {
        public VclComponentCollectionEditor(Type type) : base(type)
        {
        }
        
        protected override void CancelChanges()
        {
            base.CancelChanges();
        }

        /// <summary>
        /// The new item must be an IVclContainer, or the cast throws. It is populated before it is
        /// attached to the edited collection, which is read again from the context's property on
        /// every call.
        /// </summary>
        protected override object CreateInstance(Type itemType)
        {
            object instance = null;
            IVclComponent component;
            VclComponentCollectionBase collection = null;
            component = null;
            // Module1.IFormCount is raised only while the item is created and its storage
            // populated, and lowered before the edited collection is read.
            Module1.IFormCount = Module1.IFormCount + 1;
            instance = base.CreateInstance(itemType);
            ((IVclContainer) instance).VCL_PopulateStorage(false);
            Module1.IFormCount = Module1.IFormCount - 1;
            collection = (VclComponentCollectionBase) this.Context.PropertyDescriptor.GetValue(this.Context.Instance);
            if (collection != null)
            {
                component = (IVclComponent) instance;
                if (component != null)
                {
                    component.SetComponentCollection(collection, false);
                }
            }
            object result = instance;
            return result;
        }
    }

    public class VclAlphaColorEditor : ColorEditor
    {
        private ColorUIWrapper _colorUI;

        public VclAlphaColorEditor() : base()
        {
        }
        /// <summary>
        /// Without a provider or an editor service the value comes back unchanged. The drop-down UI
        /// is built once and reused for later edits, and a Color.Empty result keeps the old value.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = null;
            object result;
            if (provider != null)
            {
                editorService = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));
                if (editorService == null)
                {
                    result = value;
                    return result;
                }
                if (this._colorUI == null)
                {
                    this._colorUI = new ColorUIWrapper(this);
                }
                // Start receives the editor service and the current value; End runs only after
                // DropDownControl returns.
                this._colorUI.Start(editorService, value);
                editorService.DropDownControl(this._colorUI.Control);
                if (this._colorUI.Value != Color.Empty)
                {
                    value = this._colorUI.Value;
                }
                this._colorUI.End();
            }
            result = value;
            return result;
        }
    }
}
