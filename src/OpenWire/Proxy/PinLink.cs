/*
 * Pairs one source pin with a list of sinks, which starts empty.
 */
namespace OpenWire.Proxy
{
    using System.Collections;
    using Vcl;

    public class PinLink
    {
        internal Pin m_SourcePin;
        internal ArrayList m_SinkList;

        public PinLink()
        {
            this.m_SinkList = new ArrayList();
        }
    }
}
