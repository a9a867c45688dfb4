namespace Norvirex.Platform.Win32
{
    public class PrinterDriverPortManager
    {
        public PrinterDriverPortManager()
        {
        }

        public class PortInfo
        {
            public string HostName;
            public string IPAddress;

            /// <summary>
            /// Both fields start empty rather than null.
            /// </summary>
            public PortInfo() { string nulllstr = ""; IPAddress = HostName = nulllstr; }
        }
    }
}
