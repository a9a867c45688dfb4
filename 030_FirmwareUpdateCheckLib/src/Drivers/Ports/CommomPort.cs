/*
 * Base for port types. It keeps a name, a port type and a destination, and the destination falls
 * back to the name when the two-argument constructor is used.
 */
using System;

namespace FirmwareUpdateCheckLib.Drivers.Ports
{
    internal abstract class CommomPort : IPort
    {
        public CommomPort(string portName, PortType portType)
        {
            this.Name = portName;
            this.Type = portType;
            this.Destination = portName;
        }

        public CommomPort(string portName, string destination, PortType portType)
        {
            this.Name = portName;
            this.Type = portType;
            this.Destination = destination;
        }

        /// <summary>
        /// Virtual so a derived port can supply its own destination instead of the stored one.
        /// </summary>
        public virtual string Destination { get; }

        public string Name { get; }

        public PortType Type { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
