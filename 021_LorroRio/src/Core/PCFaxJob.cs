using System;
using System.Globalization;
using System.Threading;
using EvvaVel;
using ZenreNia;

namespace LorroRio
{
    /// <summary>
    /// A PC-FAX job: set FaxSettingInfo(), then ReceiveStart() (turn the device's PC-FAX receive
    /// on and receive faxes) or FaxReceiveOff(). The job polls the device on its own thread until
    /// CancelStart(), the device's silence (2006) or a connection error, and raises FaxDataHandler
    /// whenever FaxJobInfo.ErrorMessage is set ("state_code", "START", "END", or a bare code).
    /// </summary>
    public class PCFaxJob : IDisposable
    {
        public event EventHandler<FaxJobInfo> FaxDataHandler;

        internal FaxSetting faxsetting = new FaxSetting();
        internal FaxJobInfo faxJobInfo = new FaxJobInfo();
        internal ModemDevice modemdevice;

        private ModemClass modem;
        private Thread jobThread;
        private volatile bool cancel;
        private string connectError;

        public FaxSetting FaxSettingInfo()
        {
            return faxsetting;
        }

        /// <summary>
        /// Turns the device's PC-FAX receive on and receives the faxes it passes on.
        /// </summary>
        public void ReceiveStart()
        {
            Start(false);
        }

        /// <summary>
        /// Turns the device's PC-FAX receive off.
        /// </summary>
        public void FaxReceiveOff()
        {
            Start(true);
        }

        /// <summary>
        /// Stops the job and closes the connection to the device.
        /// </summary>
        public void CancelStart()
        {
            cancel = true;
            if (modemdevice != null)
            {
                modemdevice.Closeconnect();
            }
            if (jobThread != null && jobThread != Thread.CurrentThread)
            {
                jobThread.Join(3000);
            }
        }

        /// <summary>
        /// State machine for the settings: Class 1, Class 2 or Class 2.0.
        /// </summary>
        internal ModemClass CreateModem()
        {
            ModemClass machine;
            switch (faxsetting.ClassType)
            {
                case FaxClassType.One:
                    machine = new ClassOne();
                    break;
                case FaxClassType.Twoz:
                    machine = new ClassTwoZero();
                    break;
                default:
                    machine = new ClassTwo();
                    break;
            }
            machine.TopClass = this;
            return machine;
        }

        private void Start(bool receiveOff)
        {
            // The device's PC-FAX receive (its AT+BR... chain) is a Class 2 dialogue.
            faxsetting.ReadOnly = false;
            faxsetting.ClassType = FaxClassType.Two;
            faxsetting.FaxMethod = FaxMethodType.Receive;
            faxsetting.ReadOnly = true;
            cancel = false;
            connectError = null;
            faxJobInfo.ErrorMessage = string.Empty;
            modem = CreateModem();
            modemdevice = new ModemDevice(this);
            jobThread = new Thread(() => Run(receiveOff));
            jobThread.IsBackground = true;
            jobThread.Start();
        }

        private void Run(bool receiveOff)
        {
            ClassTwo machine = (ClassTwo)modem;
            try
            {
                if (!modemdevice.Open())
                {
                    Report("0_2031");
                    return;
                }
                if (receiveOff)
                {
                    if (!modemdevice.WaitGreeting((int)TimeoutSpan.NoResponse))
                    {
                        Report(2006.ToString(CultureInfo.CurrentCulture));
                        return;
                    }
                    machine.RecevieStatusCheck();
                }
                else
                {
                    machine.DeviceClassCheck();
                }

                while (!cancel)
                {
                    Thread.Sleep((int)Systemcommon.SleepTime);
                    // A false return ends this pass (its message is raised); the caller decides with
                    // CancelStart whether the job ends, as after a Jump the next pass goes on.
                    modem.DataReceive();
                    Raise();
                    if (cancel)
                    {
                        break;
                    }
                    if (connectError != null)
                    {
                        Report(modem.status + "_" + connectError);
                        break;
                    }
                    if (Systemcommon.TimeoutCount != TimeoutSpan.Unlimit && modemdevice.IdleMilliseconds > (int)Systemcommon.TimeoutCount)
                    {
                        Report(2006.ToString(CultureInfo.CurrentCulture));
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                if (!cancel)
                {
                    Report(modem.status + "_" + MessageId.M2029.ToString(CultureInfo.CurrentCulture));
                }
            }
        }

        /// <summary>
        /// Raises FaxDataHandler when the state machine has set a message, then clears it.
        /// </summary>
        private void Raise()
        {
            string message = faxJobInfo.ErrorMessage;
            if (string.IsNullOrEmpty(message) || cancel)
            {
                return;
            }
            if (message == "START")
            {
                // A new fax: its pages, sizes and resolutions start empty.
                faxsetting.ListReslution.Clear();
                faxsetting.ListPageWidth.Clear();
                faxJobInfo.RXFinishPageCount = 0;
                faxJobInfo.RXFinishByte = 0;
                faxJobInfo.RXFileName = string.Empty;
            }
            if (FaxDataHandler != null)
            {
                FaxDataHandler(this, faxJobInfo);
            }
            if (faxJobInfo.ErrorMessage == message)
            {
                faxJobInfo.ErrorMessage = string.Empty;
            }
        }

        private void Report(string message)
        {
            faxJobInfo.ErrorMessage = message;
            Raise();
        }

        /// <summary>
        /// Connection errors of the network transport: 9998/9999 (connect failed) and 2031 (no
        /// data) end the job with 2031; 5000 (the device closed) ends only that exchange.
        /// </summary>
        internal void OnConnectError(string code)
        {
            Log.Write("Connect error\t" + code);
            if (code == "5000")
            {
                return;
            }
            connectError = 2031.ToString(CultureInfo.CurrentCulture);
        }

        public void Dispose()
        {
            CancelStart();
            if (modem != null)
            {
                modem.Dispose();
                modem = null;
            }
        }
    }
}
