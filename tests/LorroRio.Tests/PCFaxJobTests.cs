/*
 * Drives PCFaxJob's PC-FAX receive over LAN against an in-process FaxDevice and checks both the
 * messages the job raises and the commands the device logs. NewJob subscribes to FaxDataHandler,
 * keeping every ErrorMessage and a copy of each END report under a lock. WaitMessage polls that
 * list every 50 ms until a match appears or the time runs out. Result messages take the form of an
 * RXstatus value, an underscore and a code: tests expect _4003 after receive-on, _4004 after
 * receive-off and _2016 when the device refuses to start. The collection runs its tests one at a
 * time, since every job uses port 54923.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using ZenreNia;

namespace LorroRio.Tests
{
    /// <summary>
    /// The PC-FAX jobs through PCFaxJob over LAN against the fax device stand-in.
    /// </summary>
    [Collection("fax device")]
    public class PCFaxJobTests
    {
        /// <summary>
        /// Every message raised by the job, in order; it is locked because the handler can add to
        /// it while the test reads it.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Copies of each END report's fields, with ListReslution copied into a new list so later
        /// changes to the source list do not show up here.
        /// </summary>
        private readonly List<FaxJobInfo> ends = new List<FaxJobInfo>();

        private PCFaxJob NewJob(FaxDevice device, string folder, bool off)
        {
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
            // FaxSettingInfo gives the job's settings object, which is changed in place; ReadOnly
            // is cleared before the fields are set.
            FaxSetting setting = job.FaxSettingInfo();
            setting.ReadOnly = false;
            setting.ClassType = FaxClassType.Class1;
            setting.ConnectType = FaxConnectType.LAN;
            setting.IPAdress = device.Ip;
            // Every job and the NetWork test below use port 54923.
            setting.PortName = 54923;
            setting.PcName = "TESTPC";
            setting.ModelName = "MFC-STANDIN";
            setting.FaxMethod = FaxMethodType.FAXto;
            setting.FaxFileType = FaxFileType.File_TIFF;
            setting.FaxRXFolder = folder;
            // True for the receive-off tests and false for receive-on.
            setting.PcfaxRecieveOFFFlg = off;
            return job;
        }

        private string WaitMessage(Func<string, bool> match, int milliseconds)
        {
            // Polls against a fixed deadline, checking the list under the lock and sleeping 50 ms
            // outside it so the handler is not blocked.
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
            // On timeout the exception lists every message seen so far, which shows where the job
            // stopped.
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
                // 30 s allows the whole chain to run; the message must carry the RXstatus value of
                // the BRFAXSTART wait.
                string message = WaitMessage(m => m.EndsWith("_4003"), 30000);
                Assert.Equal(((int)ClassTwo.RXstatus.RXstatusWaitBRFAXSTART) + "_4003", message);
                // The device log shows the PC name registered by SNMP, then sent in the query and
                // start AT commands with its length.
                Assert.Contains("SNMP SET 1.3.6.1.4.1.2435.2.3.9.2.101.2.12.3.0 = TYPE=BR;BUTTON=PCFAX;USER=\"TESTPC\"", device.Log);
                Assert.Contains("AT AT+BRFAXQUERY1 name=TESTPC length=6", device.Log);
                Assert.Contains("AT AT+BRFAXSTART1 name=TESTPC length=6", device.Log);
            }
        }

        [Fact]
        public void PcNameOfThirteenBytesKeepsTheStartCommandWhole()
        {
            using (FaxDevice device = new FaxDevice())
            using (PCFaxJob job = NewJob(device, TempFolder(), false))
            {
                // A 13-character name must appear whole in the start command with length=13.
                job.FaxSettingInfo().PcName = "THIRTEEN-PC13";
                job.ReceiveStart();
                WaitMessage(m => m.EndsWith("_4003"), 30000);
                Assert.Contains("AT AT+BRFAXSTART1 name=THIRTEEN-PC13 length=13", device.Log);
            }
        }

        [Fact]
        public void LongPcNameIsRegisteredWithTwoByteLengths()
        {
            // A 150-character name; only the SNMP registration and the final 4003 are checked
            // here.
            string name = new string('P', 150);
            using (FaxDevice device = new FaxDevice())
            using (PCFaxJob job = NewJob(device, TempFolder(), false))
            {
                job.FaxSettingInfo().PcName = name;
                job.ReceiveStart();
                // Waits for the first result message that does not end in _4000, so an interim
                // 4000 is skipped and the outcome must be 4003.
                Assert.EndsWith("_4003", WaitMessage(m => m.Contains("_") && !m.EndsWith("_4000"), 30000));
                Assert.Contains("SNMP SET 1.3.6.1.4.1.2435.2.3.9.2.101.2.12.3.0 = TYPE=BR;BUTTON=PCFAX;USER=\"" + name + "\"", device.Log);
            }
        }

        [Fact]
        public void NetWorkMadeWithoutPcNameConnectsWhenSignalled()
        {
            using (FaxDevice device = new FaxDevice())
            {
                // The registration text is shared by all instances; one made with a PC name sets it.
                new NetWork("TESTPC").Dispose();
                using (NetWork net = new NetWork())
                {
                    net.Set(device.Ip, 54923);
                    // InSendJob is a static flag, set only around Open and cleared in finally so
                    // later tests see it off.
                    InSendNet.InSendJob = true;
                    try
                    {
                        Assert.Equal(0, net.Open("MFC-STANDIN"));
                        // The device logs CONNECTED once the connection is made.
                        device.WaitFor("CONNECTED", 20000);
                    }
                    finally
                    {
                        InSendNet.InSendJob = false;
                        net.Close();
                    }
                }
            }
        }

        [Fact]
        public void FaxOfTwoPagesIsStoredPageByPageAndEndsWithItsData()
        {
            string folder = TempFolder();
            // Page metadata goes to tempTiff* files in the shared PCFaxRx folder under common
            // application data, so the files already there are listed first and left alone.
            string metaFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "PCFaxRx");
            Directory.CreateDirectory(metaFolder);
            using (FaxDevice device = new FaxDevice())
            using (PCFaxJob job = NewJob(device, folder, false))
            {
                string[] before = Directory.GetFiles(metaFolder, "tempTiff*");
                job.ReceiveStart();
                WaitMessage(m => m.EndsWith("_4003"), 30000);
                // The device's "fax" command sends a two-page fax whose date, number and station
                // name are asserted below.
                device.Command("fax");
                WaitMessage(m => m == "END", 30000);

                Assert.True(messages.IndexOf("START") < messages.IndexOf("END"));
                FaxJobInfo end = ends.Single();
                // The page files are named after this date string with a three-digit page number,
                // e.g. 202612131205_001.tif.
                Assert.Equal("202612131205", end.RXDatatime);
                Assert.Equal("0312345678", end.RXFromInfo);
                Assert.Equal("Stand-in Office", end.RXStationIdName);
                Assert.Equal(2, end.RXFinishPageCount);
                Assert.Equal(new[] { "1", "1" }, end.ListReslution);
                string[] pages = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
                Assert.Equal(new[] { "202612131205_001.tif", "202612131205_002.tif" }, pages);
                // RXFinishByte equals the summed size of both page files, and RXFileName names the
                // last page.
                Assert.Equal(end.RXFinishByte, pages.Sum(p => new FileInfo(Path.Combine(folder, p)).Length));
                Assert.Equal("202612131205_002.tif", end.RXFileName);

                string[] written = Directory.GetFiles(metaFolder, "tempTiff*").Except(before).ToArray();
                Assert.Equal(2, written.Length);
                // The newest metadata file describes the second page: date, sender number, station
                // name, model and file name on its first lines, page count at index 6 and the
                // receive folder at index 9.
                string[] last = File.ReadAllLines(written.OrderBy(f => File.GetLastWriteTimeUtc(f)).Last());
                Assert.Equal("202612131205", last[0]);
                Assert.Equal("0312345678", last[1]);
                Assert.Equal("Stand-in Office", last[2]);
                Assert.Equal("MFC-STANDIN", last[3]);
                Assert.Equal("202612131205_002.tif", last[4]);
                Assert.Equal("2", last[6]);
                Assert.Equal(folder, last[9]);
                // Only the metadata files this test created are deleted.
                foreach (string f in written)
                {
                    File.Delete(f);
                }
            }
        }

        [Fact]
        public void ReceiveOffReports4004()
        {
            using (FaxDevice device = new FaxDevice())
            using (PCFaxJob job = NewJob(device, TempFolder(), true))
            {
                job.FaxReceiveOff();
                // Receive-off reports 4004 with the RXstatus value of the second receive-off wait.
                Assert.Equal(((int)ClassTwo.RXstatus.RXstatusWaitBRFAXRECEVIEOFF2) + "_4004", WaitMessage(m => m.Contains("_"), 30000));
                Assert.Contains("AT AT+BRFAXRECEIVEOFF1 name=TESTPC length=6", device.Log);
            }
        }

        [Fact]
        public void ReceiveOffRefusedWithError1OverLanTurnsReceiveOnInstead()
        {
            // The constructor argument makes the device answer receive-off with ERROR1.
            using (FaxDevice device = new FaxDevice("AT+BRFAXRECEIVEOFF=ERROR1"))
            using (PCFaxJob job = NewJob(device, TempFolder(), true))
            {
                job.FaxReceiveOff();
                // Over LAN that refusal makes the job turn receive on instead, so it ends with the
                // start status and 4003, and no 4004 appears.
                Assert.Equal(((int)ClassTwo.RXstatus.RXstatusWaitBRFAXSTART) + "_4003", WaitMessage(m => m.Contains("_"), 30000));
                Assert.DoesNotContain(messages, m => m.EndsWith("_4004"));
            }
        }

        [Fact]
        public void DeviceErrorToStartEndsTheJobWithItsMessageCode()
        {
            // The device refuses start with ERROR2 and gives another PC's name.
            using (FaxDevice device = new FaxDevice("AT+BRFAXSTART=ERROR2:OTHERPC"))
            using (PCFaxJob job = NewJob(device, TempFolder(), false))
            {
                job.ReceiveStart();
                Assert.Equal(((int)ClassTwo.RXstatus.RXstatusWaitBRFAXSTART) + "_2016", WaitMessage(m => m.Contains("_") && !m.EndsWith("_4000"), 30000));
                // The name from the error replaces the job's PcName setting.
                Assert.Equal("OTHERPC", job.FaxSettingInfo().PcName);
                // A short wait to check that no 4003 arrives after the error.
                Thread.Sleep(500);
                Assert.DoesNotContain(messages, m => m.EndsWith("_4003"));
            }
        }
    }

    /// <summary>
    /// DisableParallelization stops this collection from running alongside any other collection.
    /// </summary>
    [CollectionDefinition("fax device", DisableParallelization = true)]
    public class FaxDeviceCollection
    {
    }
}
