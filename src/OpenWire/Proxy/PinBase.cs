/*
 * Base for pins that expose their connection list as the serializable ConnectionData property.
 * Each pin starts with a PinConnections bound to itself. When the designer serializer assigns
 * another instance, the setter attaches it with SetOwner, so a list restored from a saved design
 * reaches this pin through SetConnections.
 */
namespace OpenWire.Proxy
{
    using System.ComponentModel;
    using Vcl;

    public abstract class PinBase : IPin
    {
        protected PinConnections fConnectionsData;

        public abstract string[] SetConnections(string[] connections);
        public abstract string[] GetConnections();

        public PinBase()
        {
            this.fConnectionsData = new PinConnections((IPin) this);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public PinConnections ConnectionData
        {
            get
            {
                PinConnections connections = this.fConnectionsData;
                return connections;
            }
            set
            {
                this.fConnectionsData = value;
                if (this.fConnectionsData != null)
                {
                    this.fConnectionsData.SetOwner(this);
                }
            }
        }
    }
}
