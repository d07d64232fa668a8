/*
 * Edits design-time properties of components that implement IVclContainer through a native editor,
 * which VclPropertyEditorProxy finds from the component's handle and the property name. Every
 * entry point first calls GetEditorProxy, which refreshes the shared fEditorProxy field. When no
 * native editor is found, the work goes to the UITypeEditor registered for the property type, or
 * to the base class. EditValue keeps fContext, fedSvc and the confirmation flags only while it
 * runs, so the list and link handlers can record the user's choice and DesignerNotify can report
 * native changes to the designer.
 */
namespace Vcl
{
  using System;
  using System.ComponentModel;
  using System.Drawing.Design;
  using System.Windows.Forms;
  using System.Windows.Forms.Design;

  using Vcl;

  public class VclPropertyEditor : UITypeEditor, IDisposable
  {
    #region Field members
    /// <summary>
    /// Gets one reference to a shared designer proxy through AddReff. PrivateDispose gives it back
    /// through RemoveReff.
    /// </summary>
    private Vcl.Native.VclDesignerProxy fDesignerProxy;
    private VclPropertyEditorProxy fEditorProxy;
    /// <summary>
    /// Not null only while EditValue runs; DesignerNotify does nothing when it is null.
    /// </summary>
    private ITypeDescriptorContext fContext;
    private IWindowsFormsEditorService fedSvc;
    /// <summary>
    /// Owner window for the "Edit..." dialog, set in the drop-down case; it is zero when no
    /// IUIService was found.
    /// </summary>
    private IntPtr MainHandle;
    /// <summary>
    /// Set by a list click or Enter. Only then is the selected item applied.
    /// </summary>
    private Boolean fIsConfirmed;
    private Boolean fIsDialogChanged;
    #endregion

    #region Event members
    /// <summary>
    /// Raises the changing and changed notices together, so the designer marks the component
    /// modified after a native dnModify.
    /// </summary>
    private void DesignerNotify(Object Sender, Vcl.Native.VclDesignerEventArgs e)
    {
      if ((e.Action == DESIGN_NOTIFY.dnModify) && (fContext != null))
      {
        fContext.OnComponentChanging();
        fContext.OnComponentChanged();
      }
    }

    private void EditClickNotify(Object e, EventArgs r)
    {
      // Makes the designer owner window the native application handle while the dialog is shown,
      // then puts the previous handle back.
      IntPtr MyHandle = Vcl.VclWrapper.GetApplicationHandle();
      Vcl.VclWrapper.SetApplicationHandle(MainHandle);

      fedSvc.CloseDropDown();

      if (fEditorProxy.Edit())
        fIsDialogChanged = true;

      Vcl.VclWrapper.SetApplicationHandle(MyHandle);
    }

    private void ClickNotify(Object e, EventArgs r)
    {
      // Can be null when a click arrives after DropDownControl has returned.
      if (fedSvc != null)
        fedSvc.CloseDropDown();

      fIsConfirmed = true;
    }

    private void PreviewKeyDownNotify(Object e, PreviewKeyDownEventArgs r)
    {
      if (r.KeyCode == System.Windows.Forms.Keys.Enter)
        fIsConfirmed = true;
    }
    #endregion // Event members

    #region Property members
    /// <summary>
    /// With a null context, fEditorProxy is left as it was. The result then depends on the previous
    /// call.
    /// </summary>
    private Boolean GetEditorProxy(ITypeDescriptorContext context)
    {
      IVclContainer vcl_container = null;
      if (context != null)
      {
        // An instance that is no IVclContainer, such as the array of several selected
        // components, has no native editor.
        vcl_container = context.Instance as IVclContainer;
        fEditorProxy = (vcl_container != null) ? VclPropertyEditorProxy.GetEditor(vcl_container.Get_Own_Handle(), context.PropertyDescriptor.Name) : null;
      }

      return (fEditorProxy != null);
    }
    #endregion // Property members

    #region Constuctor/destructor members
    public VclPropertyEditor()
      : base()
    {
      fIsConfirmed = false;
      fIsDialogChanged = false;

      // Hooks DesignerNotify for this editor's whole lifetime; Dispose unhooks it.
      fDesignerProxy = Vcl.Native.VclDesignerProxy.AddReff();
      fDesignerProxy.Notify += new Vcl.Native.VclDesignerEvent(DesignerNotify);
    }

    #region IDisposable members
    private void PrivateDispose()
    {
      // Removal works with a new delegate, because delegates compare equal by target and method.
      fDesignerProxy.Notify -= new Vcl.Native.VclDesignerEvent(DesignerNotify);
      fDesignerProxy = null;

      if (fEditorProxy != null)
        ((IDisposable)fEditorProxy).Dispose();

      Vcl.Native.VclDesignerProxy.RemoveReff();
    }
    #endregion // IDisposable members
    #endregion // Constuctor/destructor members

    #region Method members
    /// <summary>
    /// Asks the editor for the declared property type, while PaintValue looks up the value's
    /// runtime type.
    /// </summary>
    public override Boolean GetPaintValueSupported(ITypeDescriptorContext context)
    {
      UITypeEditor uitype_editor = null;
      if (context != null)
      {
        uitype_editor = (UITypeEditor)System.ComponentModel.TypeDescriptor.GetEditor(context.PropertyDescriptor.PropertyType, typeof(UITypeEditor));
        if (uitype_editor != null)
          return uitype_editor.GetPaintValueSupported(context);
      }

      return base.GetPaintValueSupported(context);
    }

    public override void PaintValue(PaintValueEventArgs e)
    {
      UITypeEditor uitype_editor = null;
      // A null value goes straight to the base painter.
      if (e.Value != null)
      {
        uitype_editor = (UITypeEditor)System.ComponentModel.TypeDescriptor.GetEditor(e.Value.GetType(), typeof(UITypeEditor));
        if (uitype_editor != null)
          uitype_editor.PaintValue(e);
        else
          base.PaintValue(e);
        return;
      }

      base.PaintValue(e);
    }

    /// <summary>
    /// The native editor's style takes precedence over any editor registered for the property type.
    /// </summary>
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      UITypeEditor uitype_editor = null;

      if (GetEditorProxy(context))
        return fEditorProxy.GetEditStyle();
      else
      {
        if (context != null)
        {
          uitype_editor = (UITypeEditor)System.ComponentModel.TypeDescriptor.GetEditor(context.PropertyDescriptor.PropertyType, typeof(UITypeEditor));
          if (uitype_editor != null)
            return uitype_editor.GetEditStyle(context);
        }

        return base.GetEditStyle(context);
      }
    }

    /// <summary>
    /// A null context reuses the editor proxy found by the last call.
    /// </summary>
    public Boolean HasDialog(ITypeDescriptorContext context)
    {
      if (GetEditorProxy(context))
        return fEditorProxy.HasDialog();
      else
        return false;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      UserControl edit_control = null;
      ListBox edit_list = null;
      LinkLabel edit_dialog_link = null;

      if (GetEditorProxy(context))
      {
        // problem with VS .NET is that it calls multiple times so we are forced to cache the context
        fContext = context;

        // UITypeEditor.GetEditStyle() calls GetEditStyle(null). GetEditorProxy(null) keeps the
        // proxy set just above, so this returns the native style.
        switch (base.GetEditStyle())
        {
          case UITypeEditorEditStyle.Modal:
            {
              IUIService uiservice = (IUIService)provider.GetService(typeof(IUIService));

              // The dialog runs with the designer's dialog owner as its application handle. The
              // old handle is restored on both paths.
              IntPtr MyHandle = Vcl.VclWrapper.GetApplicationHandle();
              if (uiservice != null)
                Vcl.VclWrapper.SetApplicationHandle(uiservice.GetDialogOwnerWindow().Handle);

              if (fEditorProxy.Edit())
              {
                fContext = null;

                Vcl.VclWrapper.SetApplicationHandle(MyHandle);

                // A confirmed native edit returns the same value object. A failed edit breaks out
                // and goes on to the fallback editor below.
                return value;
              }
              else
                Vcl.VclWrapper.SetApplicationHandle(MyHandle);
            }
            break;

          case UITypeEditorEditStyle.DropDown:
            {
              {
                fedSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                edit_control = new UserControl();
                edit_list = new ListBox();

                edit_list.BeginUpdate();

                // Items come from the native editor in index order. An item equal to
                // value.ToString() is preselected.
                Int32 values_count = fEditorProxy.GetValuesCount();

                // point to current selected value
                String edit_value = value.ToString();

                //construct list with values
                for (Int32 i = 0; i < values_count; i++)
                {
                  String item_value = fEditorProxy.GetValueItem(i);
                  edit_list.Items.Add(item_value);

                  // force current selected value
                  if (edit_value == item_value)

                    // select item
                    edit_list.SelectedItem = edit_list.Items[i];
                }

                edit_list.EndUpdate();

                // do we have a dialog for this editor ?
                if (HasDialog(context))
                {
                  IUIService uiservice = (IUIService)provider.GetService(typeof(IUIService));

                  IntPtr MyHandle = Vcl.VclWrapper.GetApplicationHandle();
                  // Reset on each opening, so a stale handle from an earlier drop-down is never
                  // used.
                  MainHandle = (IntPtr)0;
                  if (uiservice != null)
                    MainHandle =uiservice.GetDialogOwnerWindow().Handle;

                  edit_dialog_link = new LinkLabel();
                  edit_dialog_link.Text = "Edit...";
                  edit_dialog_link.BackColor = System.Drawing.SystemColors.Control;
                  edit_dialog_link.Click += new EventHandler(EditClickNotify);
                  edit_control.Controls.Add(edit_dialog_link);
                  edit_dialog_link.AutoSize = true;

                  // Places the list just below the auto-sized link.
                  edit_list.Top = edit_dialog_link.Bottom;
                }

                edit_control.Controls.Add(edit_list);

                edit_list.IntegralHeight = false;
                edit_list.BorderStyle = System.Windows.Forms.BorderStyle.None;

                edit_list.Click += new EventHandler(ClickNotify);
                edit_list.PreviewKeyDown+= new PreviewKeyDownEventHandler(PreviewKeyDownNotify);

                edit_list.Width = edit_control.ClientSize.Width;
                // Fills the rest of the host control's area; the anchors keep this fit when the
                // drop-down resizes it.
                edit_list.Height = edit_control.ClientSize.Height - edit_list.Top;
                edit_list.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;

                // Reset before the blocking DropDownControl call, because the handlers set these
                // flags while it runs.
                fIsConfirmed = false;
                fIsDialogChanged = false;
                fedSvc.DropDownControl(edit_control);
                // Cleared so ClickNotify after the drop-down has closed skips CloseDropDown, and
                // so the context hears no notices once EditValue returns.
                fedSvc = null;
                fContext = null;

                // Only a confirmed selection is applied. The list text goes through the property's
                // TypeConverter, with this context, so each native value string must be convertible.
                if (fIsConfirmed && (edit_list.SelectedItem != null))
                {
                  value = context.PropertyDescriptor.Converter.ConvertFrom(context, System.Globalization.CultureInfo.CurrentCulture, edit_list.SelectedItem.ToString());

                  return value;
                }

                // A change made in the dialog returns the value unchanged. The native side has
                // already applied it.
                if (fIsDialogChanged)
                {
                  return value;
                }
              }
            }
            break;
        }

        // Reached on every path that did not return above, so a stale context gets no
        // DesignerNotify notices.
        fContext = null;
      }

      // Used when there is no native editor, or when the native edit was not confirmed. For
      // example, a drop-down closed by Escape, with no dialog change, ends up here.
      UITypeEditor uitype_editor = (UITypeEditor)System.ComponentModel.TypeDescriptor.GetEditor(context.PropertyDescriptor.PropertyType, typeof(UITypeEditor));
      if (uitype_editor != null)
        value = uitype_editor.EditValue(context, provider, value);
      else
        value = base.EditValue(context, provider, value);

      return value;
    }
    #endregion // Method members

    #region IDisposable members
    /// <summary>
    /// Only the disposing path releases the designer reference, because no finalizer is declared to
    /// call this with false.
    /// </summary>
    protected virtual void Dispose(Boolean disposing)
    {
      if (disposing)
      {
        PrivateDispose();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion // IDisposable members
  }
}
