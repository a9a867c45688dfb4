using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace LorroRio.Tests
{
    /// <summary>
    /// The PC-FAX jobs through PCFaxJob over LAN against the fax device stand-in.
    /// </summary>
    [Collection("fax device")]
    public class PCFaxJobTests
    {
        private readonly List<string> messages = new List<string>();
        private readonly List<FaxJobInfo> ends = new List<FaxJobInfo>();

        private PCFaxJob NewJob(FaxDevice device, string folder, bool off)
        {
            EvvaVel.Log.LogEnable = true; EvvaVel.Log.CreateLog(null);
            PCFaxJob job = new PCFaxJob();
            job.FaxDataHandler += (s, info) =>
            {
                lock (messages)
                {
                    messages.Add(info.ErrorMessage);
                    if (info.ErrorMessage == "END")
                    {
                        ends.Add(new FaxJobInfo
                        {
                            RXDatatime = info.RXDatatime,
                            RXFromInfo = info.RXFromInfo,
                            RXStationIdName = info.RXStationIdName,
                            RXFileName = info.RXFileName,
                            RXFinishPageCount = info.RXFinishPageCount,
                            RXFinishByte = info.RXFinishByte,
                            ListReslution = new List<string>(info.ListReslution),
                        });
                    }
                }
            };
            FaxSetting setting = job.FaxSettingInfo();
            setting.ReadOnly = false;
            setting.ClassType = FaxClassType.Class1;
            setting.ConnectType = FaxConnectType.LAN;
            setting.IPAdress = device.Ip;
            setting.PortName = 54923;
            setting.PcName = "TESTPC";
            setting.ModelName = "MFC-STANDIN";
            setting.FaxMethod = FaxMethodType.FAXto;
            setting.FaxFileType = FaxFileType.File_TIFF;
            setting.FaxRXFolder = folder;
            setting.PcfaxRecieveOFFFlg = off;
            return job;
        }

        private string WaitMessage(Func<string, bool> match, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                lock (messages)
                {
                    string found = messages.FirstOrDefault(match);
                    if (found != null)
                    {
                        return found;
                    }
                }
                Thread.Sleep(50);
            }
            lock (messages)
            {
                throw new TimeoutException("messages: " + string.Join(", ", messages));
            }
        }

        private static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pcfax-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void ReceiveOnOverLanRunsTheChainToStartAndReports4003()
        {
            using (FaxDevice device = new FaxDevice())
            using (PCFaxJob job = NewJob(device, TempFolder(), false))
            {
                job.ReceiveStart();
                string message = WaitMessage(m => m.EndsWith("_4003"), 30000);
                Assert.Equal(((int)ClassTwo.RXstatus.RXstatusWaitBRFAXSTART) + "_4003", message);
                Assert.Contains("SNMP SET 1.3.6.1.4.1.2435.2.3.9.2.101.2.12.3.0 = TYPE=BR;BUTTON=PCFAX;USER=\"TESTPC\"", device.Log);
                Assert.Contains("AT AT+BRFAXQUERY1 name=TESTPC length=6", device.Log);
                Assert.Contains("AT AT+BRFAXSTART1 name=TESTPC length=6", device.Log);
            }
        }
    }

    [CollectionDefinition("fax device", DisableParallelization = true)]
    public class FaxDeviceCollection
    {
    }
}
