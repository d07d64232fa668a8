using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Vcl;

namespace Vcl
{
    /// <summary>
    /// Defines a type converter for the objects of the components.
    /// </summary>
    public class VclPropertyConverter : ExpandableObjectConverter, IDisposable
    {

        private VclPropertyEditorProxy fEditorProxy;

        /// <summary>
        /// Indicates whether this converter can convert an object to the given destination type using the context.
        /// Returns true if this object can perform the conversion; otherwise, false.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if ((destinationType == typeof(string)) && GetEditorProxy(context))
                return true;
            else
                return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the given value object to the specified destination type using the specified context.
        /// Returns the converted object.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            string s = null;

            if ((destinationType == typeof(string)) && GetEditorProxy(context))
            {
                // Uses the proxy looked up by the GetEditorProxy call just above, for this
                // context's instance and property.
                s = fEditorProxy.GetValueText();
                // A reply of the single character U+0007 means the editor supplied no text, so the
                // standard expandable conversion is used instead.
                if (s != "\u0007")
                    return s;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Text typed for a property with a native editor is set through that editor.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if ((sourceType == typeof(string)) && GetEditorProxy(context))
                return true;
            else
                return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Sets the text through the property's native editor; the property keeps its object,
        /// which is returned.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if ((value is string) && GetEditorProxy(context))
            {
                fEditorProxy.SetValueText((string)value);
                return (context != null) ? context.PropertyDescriptor.GetValue(context.Instance) : value;
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Initializes an editor proxy for the current context.
        /// Returns true if the proxy is initialized, otherwise returns false.
        /// </summary>	
        private bool GetEditorProxy(ITypeDescriptorContext context)
        {
            IVclContainer container = null;

            if (context != null)
            {
                // An instance that is no IVclContainer, such as the array of several selected
                // components, has no native editor.
                container = context.Instance as IVclContainer;
                fEditorProxy = (container != null) ? VclPropertyEditorProxy.GetEditor(container.Get_Own_Handle(), context.PropertyDescriptor.Name) : null;
            }
            // With a null context the field is not reassigned, so the proxy from an earlier call
            // decides the result.
            return fEditorProxy != null;
        }

        /// <summary>
        /// Cleans up the property editor proxy.
        /// </summary>
        private void ReleaseEditorProxy()
        {
            if (fEditorProxy != null)
            {
                // The proxy is released only when it implements IDisposable.
                IDisposable d = fEditorProxy as IDisposable;
                if (d != null)
                {
                    d.Dispose();
                }
            }

        }

        /// <summary>
        /// Releases the resources used by the converter.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Only the explicit Dispose path, with true, releases the proxy.
            if (A_0)
                ReleaseEditorProxy();

        }

        /// <summary>
        /// Releases the resources used by the converter.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);

        }

    }
}
