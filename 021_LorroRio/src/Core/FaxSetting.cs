/*
 * Holds the settings of a fax job, with defaults of Class 2, black and white, network connection,
 * receive, A4 and TIFF output. Every property setter goes through Set, so once ReadOnly is true
 * any assignment throws and the old value stays. ReadOnly itself and the two lists are not
 * guarded. PCFaxJob.Start clears ReadOnly, forces ClassType to Two and FaxMethod to Receive, then
 * sets ReadOnly again before the job thread starts, so other settings must be made before
 * ReceiveStart or FaxReceiveOff. ModemDevice reads the connection fields, PageData reads SendFile,
 * and PCFaxJob.Raise empties both lists when a fax starts.
 */
using System.Collections.Generic;
using EvvaVel;

namespace LorroRio
{
    /// <summary>
    /// Settings of the fax job. While ReadOnly is set, a change throws MyException.
    /// </summary>
    public class FaxSetting
    {
        private FaxClassType classType = FaxClassType.Two;
        private FaxColorType colorType = FaxColorType.BlackWhite;
        private FaxConnectType connectType = FaxConnectType.NetWork;
        private FaxMethodType faxMethod = FaxMethodType.Receive;
        private FaxPageType pageType = FaxPageType.A4;
        private FaxFileType faxFileType = FaxFileType.File_TIFF;
        private string pcName = string.Empty;
        private string modelName = string.Empty;
        private string faxRXFolder = string.Empty;
        private string comName = string.Empty;
        private string vid = string.Empty;
        private string pid = string.Empty;
        private string ipAdress = string.Empty;
        private string nodeName = string.Empty;
        private int portName;
        private string faxNumber = string.Empty;
        private string sendFile = string.Empty;
        private bool useEcm;
        private bool pcfaxSettingDiaOKFlg;
        private bool pcfaxRecieveOFFFlg;
        private bool settingDlgApplyFlg;

        /// <summary>
        /// Not guarded itself: a caller can clear it to change settings and set it again, as
        /// PCFaxJob.Start does.
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>Resolution code of each page received.</summary>
        public List<string> ListReslution = new List<string>();

        /// <summary>Width in pixels of each page received.</summary>
        public List<int> ListPageWidth = new List<int>();

        /// <summary>
        /// Returns the value unchanged for the setter to store; because the throw comes before the
        /// assignment, a rejected set leaves the field as it was.
        /// </summary>
        private T Set<T>(T value)
        {
            if (ReadOnly)
            {
                throw new MyException("FaxSetting is read only");
            }
            return value;
        }

        /// <summary>
        /// CreateModem maps One to ClassOne, Twoz to ClassTwoZero and every other value to
        /// ClassTwo; Start overwrites this with Two before creating the machine.
        /// </summary>
        public FaxClassType ClassType { get { return classType; } set { classType = Set(value); } }
        public FaxColorType ColorType { get { return colorType; } set { colorType = Set(value); } }
        /// <summary>
        /// With NetWork, ModemDevice uses PcName, IPAdress, PortName and ModelName; with Usb it
        /// opens ComName; any other value opens the port by Vid and Pid.
        /// </summary>
        public FaxConnectType ConnectType { get { return connectType; } set { connectType = Set(value); } }
        public FaxMethodType FaxMethod { get { return faxMethod; } set { faxMethod = Set(value); } }
        public FaxPageType PageType { get { return pageType; } set { pageType = Set(value); } }
        public FaxFileType FaxFileType { get { return faxFileType; } set { faxFileType = Set(value); } }
        public string PcName { get { return pcName; } set { pcName = Set(value); } }
        public string ModelName { get { return modelName; } set { modelName = Set(value); } }
        public string FaxRXFolder { get { return faxRXFolder; } set { faxRXFolder = Set(value); } }
        public string ComName { get { return comName; } set { comName = Set(value); } }
        public string Vid { get { return vid; } set { vid = Set(value); } }
        public string Pid { get { return pid; } set { pid = Set(value); } }
        public string IPAdress { get { return ipAdress; } set { ipAdress = Set(value); } }
        public string NodeName { get { return nodeName; } set { nodeName = Set(value); } }
        public int PortName { get { return portName; } set { portName = Set(value); } }
        /// <summary>Number to dial and TIFF file to send (send jobs).</summary>
        public string FaxNumber { get { return faxNumber; } set { faxNumber = Set(value); } }
        /// <summary>
        /// Path that PageData.ReadInFaxFile reads whole with File.ReadAllBytes.
        /// </summary>
        public string SendFile { get { return sendFile; } set { sendFile = Set(value); } }
        public bool UseEcm { get { return useEcm; } set { useEcm = Set(value); } }
        public bool PcfaxSettingDiaOKFlg { get { return pcfaxSettingDiaOKFlg; } set { pcfaxSettingDiaOKFlg = Set(value); } }
        public bool PcfaxRecieveOFFFlg { get { return pcfaxRecieveOFFFlg; } set { pcfaxRecieveOFFFlg = Set(value); } }
        public bool SettingDlgApplyFlg { get { return settingDlgApplyFlg; } set { settingDlgApplyFlg = Set(value); } }
    }
}
