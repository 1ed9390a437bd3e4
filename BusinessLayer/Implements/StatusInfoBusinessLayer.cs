/*
 * Adds no members of its own; the constructor only passes the writer, reader and translator on to
 * BusinessLayerBase.
 */
using BusinessLayer.Interfaces;
using DeviceAccess.Interfaces;

namespace BusinessLayer.Implements
{
    public class StatusInfoBusinessLayer : BusinessLayerBase, IStatusInfoBusinessLayer
    {
        public StatusInfoBusinessLayer(IWriter writer, IReader reader, Nm257Translator.Implements.Nm257Translator nm257) : base(writer, reader, nm257) { }
    }
}
