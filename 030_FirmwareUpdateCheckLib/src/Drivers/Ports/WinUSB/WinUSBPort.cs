/*
 * Port of type WINUSB that keeps a VID and a PID and uses the section name as its port name.
 */
namespace FirmwareUpdateCheckLib.Drivers.Ports.WinUSB
{
    class WinUSBPort : CommomPort
    {
        public int VID { get; }
        public int PID { get; }

        public WinUSBPort(string sectionName, int vid, int pid) 
            : base(sectionName, PortType.WINUSB)
        {
            VID = vid;
            PID = pid;
        }

    }
}
