/*
 * Carries a pin's connection list through .NET serialization. While an owner pin is attached,
 * GetObjectData asks it for its current connections; a deserialized instance keeps the saved list
 * in fConnections until SetOwner attaches a pin, which receives the list through SetConnections
 * and gives back the array that is stored.
 */
namespace OpenWire
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    [Serializable, SecurityPermission(SecurityAction.Assert, Assertion=true, SerializationFormatter=true)]
    public class PinConnections : ISerializable
    {
        internal string[] fConnections;
        internal IPin fOwner;

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            string[] connections = null;
            // With neither an owner nor a stored list nothing is written, so the deserializing
            // constructor sees MemberCount 0 and leaves fConnections null.
            if (this.fOwner != null)
            {
                connections = this.fOwner.GetConnections();
                info.AddValue("Data", connections, typeof(string[]));
            }
            else if (this.fConnections != null)
            {
                info.AddValue("Data", this.fConnections, typeof(string[]));
            }
        }

        public void SetOwner(IPin owner)
        {
            this.fOwner = owner;
            if ((this.fConnections != null) && (this.fOwner != null))
            {
                this.fConnections = this.fOwner.SetConnections(this.fConnections);
            }
        }

        private PinConnections(SerializationInfo info, StreamingContext context)
        {
            if (info.MemberCount != 0)
            {
                this.fConnections = info.GetValue("Data", typeof(string[])) as string[];
            }
        }

        public PinConnections(IPin owner)
        {
            this.fOwner = owner;
        }
    }
}
