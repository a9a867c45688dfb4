/*
 * Main returns at once unless a PCFAXRX process exists. Otherwise it opens the pipe to the
 * frontend and parses thirteen arguments into static fields. InitPCFaxJob then builds a
 * LorroRio.PCFaxJob, applies those fields through FaxSettinginit, and starts or switches off fax
 * receive. FaxDataHandler turns each job event into a code, logs it through WriteErrorMsg, and
 * writes it to the pipe with any follow-up values. Watcher threads end the process when a named
 * close mutex appears or PCFAXRX has been missing three times. Any failed pipe write also cancels
 * the job and exits.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using System.Security.AccessControl;
using System.Security.Principal;

namespace BREngineProcess
{
    class Program
    {
        //define const error code.
        private const string PARAMERRCODE = "0000";
        
        private const string CREATELOGERRCODE = "0000";
        
        private const string INITPCFAXJOBERRCODE = "0000";

        /// <summary>
        /// These are the element and attribute names of the running-device XML: a Roots element
        /// holding Root elements, each tagged with a UserName attribute.
        /// </summary>
        private const string ROOTS = "Roots";
        private const string ROOT = "Root";
        private const string USERNAME = "UserName";
        private const string DEVICE = "Device";
        private static string errMessage = string.Empty;

        /// <summary>
        /// True for a USB connection (args[2] "usb") and false for LAN. FaxSettinginit and the 4003
        /// branch of FaxDataHandler choose their path on it.
        /// </summary>
        private static bool usbConnect = false;
        private static string ipAddress = string.Empty;
        private static string saveFolder = string.Empty;
        private static string pcName = string.Empty;
        /// <summary>
        /// Main overwrites this with the integer in args[7]; the BMP value is only the default
        /// before parsing.
        /// </summary>
        private static LorroRio.FaxFileType saveType = LorroRio.FaxFileType.File_BMP;
        private static bool pcfaxSettingDiaOKFlg = false;
        /// <summary>
        /// Main copies needOff into this field, and FaxSettinginit hands it to the job's settings
        /// as PcfaxRecieveOFFFlg.
        /// </summary>
        private static bool pcfaxRecieceOFFFlg = false;
        /// <summary>
        /// settingDiaOKApplyFlg (args[9]) and settingDiaApplyFlg (args[12]) decide whether
        /// FaxDataHandler cancels the job on codes 4000, 4003 and 4004.
        /// </summary>
        private static bool settingDiaOKApplyFlg = false;
        private static bool settingDiaApplyFlg = false;

        private static string modelName;
        

        /// <summary>
        /// Holds an empty string when args[4] is the literal text "null" on a LAN connection. It is
        /// left null for USB.
        /// </summary>
        private static string nodeName;

        /// <summary>
        /// For USB these come from args[4] and args[5]. When both start with "COM", VID is used as
        /// a COM port name and PID is not passed to the job.
        /// </summary>
        private static string VID;

        private static string PID;

        /// <summary>
        /// This single pipe to the frontend is shared by every SendMessage2UI call, whether from
        /// Main, the watcher threads or FaxDataHandler.
        /// </summary>
        private static PipeClient pipCom;

        /// <summary>
        /// True means fax receive is switched off rather than started. It is the negation of
        /// args[11], so "True" there starts receive.
        /// </summary>
        private static bool needOff = false;

        /// <summary>
        /// Explicit values run from 0 to 36 in declaration order, and each trailing comment names
        /// what is awaited in that state.
        /// </summary>
        enum RXstatus  : int
		{
			RXstatusWaitINIT = 0,              //CCUP must wait INIT command.
			RXstatusWaitATH = 1,               //CCUP must wait ATH command.
			RXstatusWaitATZ = 2,               //CCUP must wait ATZ command.
			RXstatusWaitATF = 3,               //CCUP must wait ATF command.
			RXstatusWaitATE = 4,               //At at+fclass=0|| CCUP must wait ATF command. 
			RXstatusWaitATM = 5,               //At at+fclass=0|| CCUP must wait ATM command. 
			RXstatusWaitATL = 6,               //At at+fclass=0|| CCUP must wait ATL command. 
			RXstatusWaitFCR = 7,               //CCUP must wait AT+FCR command.
			RXstatusWaitFDISQUERY = 8,         //CCUP must wait AT+FDIS? command.
			RXstatusWaitFDIS = 9,              //CCUP must wait AT+FDIS command.
			RXstatusWaitFBOR	 = 10,         //CCUP must wait AT+FBOR command.
			RXstatusWaitRING = 11,             //CCUP must wait first RING message from DCE.
			RXstatusWaitATA = 12,              //CCUP must wait ATA command.
			RXstatusWaitFDR = 13,              //CCUP must wait CONNECT message from DCE.
			RXstatusWaitDC2 = 14,              //CCUP must wait <DC2>message from DCE.
			RXstatusWaitFDR2 = 15,             //CCUP must wait AT+FDR command. 
			RXstatusWaitATH0 = 16,             //CCUP must wait ATH0 command. 
			RXstatusWaitCLASS = 17,            //CCUP must wait AT+FCLASS command. 
			RXstatusWaitFAXCHARCODE = 18,      //CCUP must wait AT+FCHARCODE command. 
			RXstatusBR2015APLISUPPORT = 19,    //CCUP must wait AT+BR2015APLISUPPORT command. 
			RXstatusWaitBRFAXQUERY = 20,       //CCUP must wait AT+BRFAXRECV? command. 
			RXstatusWaitBRFAXSTART = 21,       //CCUP must wait AT+BRFAXRECV command. 
			RXstatusWaitNETOK = 22,            //CCUP must wait OK from DCE, and Net Receive available condition. 
			RXstatusWaitBRFAXRECEIVEDATEANDTIME = 23,  //CCUP must wait AT+BRFAXRECV=4,FFFF,1 command. 
			RXstatusWaitBRTIMEZONE = 24,               //CCUP must wait AT+CTZU command. 
			RXstatusWaitBRFAXJOURNALCHARCODE = 25,     //CCUP must wait AT+BRFAXRECV=4,FFFF,2 command. 
			RXstatusWaitBRFAXJOURNALNUMOFRECORD = 26,  //CCUP must wait AT+BRFAXRECV=4,FFFF,3 command. 
			RXstatusWaitBRFAXJOURNALDATA = 27,         //CCUP must wait AT+BRFAXRECV=3,+++++,4 command. 
			RXstatusWaitBRSTATIONIDNAMECHARCODE = 28,  //CCUP must wait AT+BRFAXRECV=4,FFFF,5 command. 
			RXstatusWaitBRSTATIONIDNAMEDATA = 29,      //CCUP must wait AT+BRFAXRECV=3,+++++,6 command. 
			RXstatusWaitBRSTATIONIDFAXNUMBER = 30,     //CCUP must wait AT+BRFAXRECV=3,+++++,7 command. 
			RXstatusWaitBRFAXFROMNAMECHARCODE = 31,    //CCUP must wait AT+BRFAXRECV=4,FFFF,8 command. 
			RXstatusWaitBRFAXFROMDATA = 32,            //CCUP must wait AT+BRFAXRECV=3,+++++,9 command. 
			RXstatusWaitBRFAXRECEVIEOFF1 = 33,         //CCUP must wait OK first time before AT+BRFAXRECV=3,FFFF command. 
			RXstatusWaitBRFAXRECEVIEOFF2 = 34,         //CCUP must wait OK second time before AT+BRFAXRECV=3,FFFF command. 
			RXstatusWaitBRFAXJOURNALTITLE = 35,         //CCUP must wait AT+BRFAXRECV=4,FFFF,10 command. 
			RXstatusWaitBRFAXJOURNALFOOTER = 36,       //CCUP must wait AT+BRFAXRECV=4,FFFF,11 command. 
		}

        /// <summary>
        /// Stays null until InitPCFaxJob creates it. SendMessage2UI can run before then, on a
        /// parameter error, so it tests for null before calling CancelStart.
        /// </summary>
        private static LorroRio.PCFaxJob pcFaxjob;

        /// <summary>
        /// entry of process
        /// </summary>
        /// <param name="args">
        /// argument[0] pipehandle to Frontend
        /// argument[1] log Enableflag
        /// argument[2] connectmodel(USB or LAN)
        /// argument[3] modelname
        /// argument[4] nodename
        /// argument[5] IP Adress
        /// argument[6] save folder
        /// argument[7] save Type(BMP,JPG,TIFF,PDF)
        /// argument[8] PCfax SetttingDiaOK flg
        /// argument[9] SettingDiaOK apply flg
        /// argument[10] backend pcname
        /// argument[11] backend needoff
        /// argument[12] SettingDiaApply flg
        /// </param>
        private static void Main(string[] args)
        {
            //check PCFAXRX is runing.
            Process[] clsProcess = Process.GetProcessesByName("PCFAXRX");
            // Without a running PCFAXRX process, Main returns before the log or the pipe is
            // touched.
            if ((clsProcess.ToList().Count) == 0)
            {
                return;
            }

            foreach (string arg in args)
            {
                // Echoes each argument to standard output before any validation.
                Console.WriteLine(arg);
            }

            // Exactly thirteen arguments are required (indices 0 to 12 as listed above). Any other
            // count returns before the pipe is opened, so the frontend receives no error code.
            if (args.Length != 13)
            {
                return;
            }
            // Only the text "1" enables logging, and LogEnable is set before CreateLog receives
            // the full argument array.
            EvvaVel.Log.LogEnable = ((args[1] == "1") ? true : false);
            EvvaVel.Log.CreateLog(args, true);
            //create pipe object
            pipCom = new PipeClient();
                      
            //create write pipe.
            if (!pipCom.CreateWritePipe(args[0]))
            {
                // If the pipe cannot be opened there is no channel for error codes, so Main only
                // logs and returns.
                EvvaVel.Log.Write("Create Pipe Faield");
                return;
            }
               
            // Any exception while parsing is reported to the frontend as PARAMERRCODE. Examples
            // are a non-numeric args[7], or an args[11] that Convert.ToBoolean rejects.
            try
            {
                //read argument setting and set parameter begin
                if (args[2].ToLower().Equals("lan"))
                {
                    usbConnect = false;
                    modelName = args[3];
                    // The literal string "null" is taken as no node name.
                    if (args[4] != "null")
                    {
                        nodeName = args[4];
                    }
                    else
                    {
                        nodeName = String.Empty;
                    }
                    ipAddress = args[5];
                    pcName = args[10];
                    // Convert.ToBoolean accepts "True" or "False" in any letter case. For example,
                    // "false" gives needOff true, so receive is switched off.
                    needOff = !Convert.ToBoolean(args[11]);
                }
                else if (args[2].ToLower().Equals("usb"))
                {
                    usbConnect = true;
                    modelName = args[3];
                    // On USB, args[4] and args[5] carry VID and PID in place of the node name and
                    // IP address.
                    VID = args[4];
                    PID = args[5];
                    pcName = args[10];
                    needOff = !Convert.ToBoolean(args[11]);
                }
                else
                {
                    EvvaVel.Log.Write("ConnectType Error(Except for LAN and USB)");
                    // A connection type other than LAN or USB is reported like any other parameter
                    // error, and then Main returns.
                    SendMessage2UI(pipCom, PARAMERRCODE);
                    return;
                }

                saveFolder = args[6];
                // Any integer is accepted by the cast; only a non-numeric value throws into the
                // catch below.
                saveType = (LorroRio.FaxFileType)(int.Parse(args[7]));
                if ("1".Equals(args[8]))
                {
                    pcfaxSettingDiaOKFlg = true;
                }
                if ("1".Equals(args[9]))
                {
                    settingDiaOKApplyFlg = true;
                }
                pcfaxRecieceOFFFlg = needOff;
                if ("1".Equals(args[12]))
                {
                   settingDiaApplyFlg = true;
                }
                //read argument setting and set parameter end

            }
            catch (Exception e)
            {
                EvvaVel.Log.Write("Parameter Error:" + e.Message);
                SendMessage2UI(pipCom, PARAMERRCODE);
                return;
            }

            try
            {                                 
                //init pcfaxjob
                InitPCFaxJob();
            }
            catch (Exception e)
            {
                EvvaVel.Log.Write("InitPCFaxJob Err:" + e.Message);
                // Any exception while building or starting the job is sent as INITPCFAXJOBERRCODE,
                // and then Main returns.
                SendMessage2UI(pipCom, INITPCFAXJOBERRCODE);
                return;
            }
        }

        private static void InitPCFaxJob()
        {
            System.Threading.Thread.Sleep(2000);
            //new instance of pcfaxjob
            pcFaxjob = new LorroRio.PCFaxJob();
            //add event
            pcFaxjob.FaxDataHandler += new EventHandler<LorroRio.FaxJobInfo>(FaxDataHandler);
          
            // Settings are applied after the handler is attached and before ReceiveStart or
            // FaxReceiveOff. The job therefore starts with the connection chosen by the arguments,
            // and events raised by those calls reach FaxDataHandler.
            FaxSettinginit();
            if (!needOff)
            {
                //start pcfax receive
                pcFaxjob.ReceiveStart();
            }
            else
            {
                //cancel fax receive
                pcFaxjob.FaxReceiveOff();
            }
                        
            //create new thread for checking closeevent
            Thread thrCheckEvt = new Thread(new ThreadStart(CloseEngine));
            // Marked background, so this watcher alone does not keep the process alive.
            thrCheckEvt.IsBackground = true;
            thrCheckEvt.Start();



            // Blocks the main thread on console input, while receive work continues through the
            // job's events and the watcher threads.
            Console.ReadLine();
        }

        /// <summary>
        /// Returns the XML at path, creating the file first if it is missing. A file that cannot be
        /// loaded is deleted and recreated, and an exception on that second load propagates to the
        /// caller.
        /// </summary>
        private static XDocument OpenFile(string path)
        {
            if (!File.Exists(path))
            {
                CreateDocument(path);
            }
            try
            {
                return XDocument.Load(path);
            }
            catch (Exception)
            {
                File.Delete(path);
                CreateDocument(path);
                return XDocument.Load(path);
            }
        }

        /// <summary>
        /// Writes a new document holding a Roots element with one Root element, whose UserName
        /// attribute is the current Windows user name. It then applies to path a security
        /// descriptor with one rule allowing the world SID (Everyone) full control. Any exception
        /// returns false, even after the file has been saved.
        /// </summary>
        private static bool CreateDocument(string path)
        {
            try
            {
                XDeclaration docType = new XDeclaration("1.0", "utf-8", "yes");
                XElement root = new XElement(ROOTS,
                                     new XElement(ROOT,
                                     new XAttribute(USERNAME, Environment.UserName)));
                XDocument doc = new XDocument(docType, root);
                doc.Save(path);
                DirectorySecurity HostDS = new DirectorySecurity();
                SecurityIdentifier worldSid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                HostDS.AddAccessRule(new FileSystemAccessRule(worldSid, FileSystemRights.FullControl, AccessControlType.Allow));
                Directory.SetAccessControl(path, HostDS);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// delete all device in specify user
        /// </summary>
        /// <param name="path"></param>
        /// <param name="userName"></param>
        public static void DeleteAllDeviceInSpecifyUser(string path, string userName)
        {
            // Opening may create or rebuild the file through OpenFile, so a missing file ends up
            // with a single empty Root for the current user.
            XDocument doc = OpenFile(path);
            foreach (XElement xmlUser in doc.Root.Elements())
            {
                try
                {
                    // Only the first user element whose UserName matches is cleared: its child
                    // nodes are removed, its attributes stay, and the file is saved at once.
                    // Elements without a UserName attribute throw on .Value and are skipped by the
                    // empty catch.
                    if (xmlUser.Attribute(USERNAME).Value == userName)
                    {
                        xmlUser.RemoveNodes();
                        doc.Save(path);
                        return;
                    }
                }
                catch (Exception)
                {
                }
            }
                       
        }
     
        /// <summary>
        /// Polls every 500 ms for a PCFAXRX process. count is not reset when the process is seen
        /// again, so the third poll that finds none triggers shutdown (count 3 &gt; 2), whether or
        /// not the misses were consecutive. Shutdown sends END2, clears this user's entries in
        /// RunningDevice.xml, cancels the job and exits with code 0.
        /// </summary>
        private static void CloseEngine()
        {
            int count = 0;
            while (true)
            {
                if (Process.GetProcessesByName("PCFAXRX").Length == 0)
                {
                    count++;
                    if (count > 2)
                    {
                        SendMessage2UI(pipCom, "END2");
                        // RunningDevice.xml sits in a PCFaxRx subfolder of the machine-wide common
                        // application data folder, and only the current user's entries are
                        // cleared.
                        String path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "PCFaxRx", "RunningDevice.xml");
                        DeleteAllDeviceInSpecifyUser(path, Environment.UserName);
                        pcFaxjob.CancelStart();
                        EvvaVel.Log.Write("Engine closed");
                        Environment.Exit(0);
                        break;
                    }
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Copies the parsed arguments into the job's settings object, fetched again from
        /// FaxSettingInfo() for every assignment. ReadOnly is cleared first, as the START branch of
        /// FaxDataHandler does around its own FaxRXFolder change. The method ends by starting the
        /// IsClose watcher thread, which is not marked background.
        /// </summary>
        public static void FaxSettinginit()
        {
            pcFaxjob.FaxSettingInfo().ReadOnly = false;
            pcFaxjob.FaxSettingInfo().ColorType = LorroRio.FaxColorType.Color;
            pcFaxjob.FaxSettingInfo().ClassType = LorroRio.FaxClassType.Class1;
            if (usbConnect)//USB connection
            {
                // When both values start with "COM", the COM-port form of USB is used with VID as
                // the port name; otherwise both go to Vid and Pid under USB_Other. For example,
                // VID "COM3" with PID "COM3" gives ComName "COM3".
                if (VID.StartsWith("COM") && PID.StartsWith("COM"))
                {
                    pcFaxjob.FaxSettingInfo().ConnectType = LorroRio.FaxConnectType.USB;
                    pcFaxjob.FaxSettingInfo().ComName = VID;
                }
                else
                {
                    pcFaxjob.FaxSettingInfo().ConnectType = LorroRio.FaxConnectType.USB_Other;
                    pcFaxjob.FaxSettingInfo().Vid = VID;
                    pcFaxjob.FaxSettingInfo().Pid = PID;
                }
            }
            else
            {
                // LAN uses the IP address, node name and PC name from the arguments, plus a fixed
                // port number.
                pcFaxjob.FaxSettingInfo().ConnectType = LorroRio.FaxConnectType.LAN;
                pcFaxjob.FaxSettingInfo().IPAdress = ipAddress;
                pcFaxjob.FaxSettingInfo().NodeName = nodeName;
                pcFaxjob.FaxSettingInfo().PortName = 54923;
                pcFaxjob.FaxSettingInfo().PcName = pcName;
            }
            pcFaxjob.FaxSettingInfo().ModelName = modelName;

            pcFaxjob.FaxSettingInfo().FaxMethod = LorroRio.FaxMethodType.FAXto;
            pcFaxjob.FaxSettingInfo().FaxFileType = saveType;
            pcFaxjob.FaxSettingInfo().FaxRXFolder = saveFolder;
            pcFaxjob.FaxSettingInfo().PcfaxSettingDiaOKFlg = pcfaxSettingDiaOKFlg;
            pcFaxjob.FaxSettingInfo().PcfaxRecieveOFFFlg = pcfaxRecieceOFFFlg; //receive off.
            pcFaxjob.FaxSettingInfo().SettingDlgApplyFlg = settingDiaApplyFlg; //PC fax settingdialog apply flag.
                                       
            Thread thread = new Thread(new ThreadStart(IsClose));
            thread.Start();
        }

        /// <summary>
        /// About every 2 ms, checks three named mutexes in turn and stops at the first that exists:
        /// BrCloseEngine, then BrCloseEngine_ followed by this process id, then SettingDiaOpend.
        /// Finding any of them cancels the job if one exists and exits with code 0. Failures to
        /// open a missing or inaccessible mutex are swallowed, and otherwise the loop never ends.
        /// </summary>
        private static void IsClose()
        {           
            while (true)
            {
                System.Threading.Thread.Sleep(2);
                bool result = false;
                try
                {
                    result = CloseAllEngineMutexIsExist();
                    if (result == false)
                    {
                        result = CloseSingleEngineMutexIsExist();
                    }
                    if (result == false)
                    {
                        result = CloseAllEngineGlobalMutexIsExist();
                    }
                }
                catch (System.Threading.WaitHandleCannotBeOpenedException)
                {

                }
                catch (UnauthorizedAccessException)
                {

                }
                finally
                {
                    // The exit decision runs in finally, so it is also made after a caught
                    // exception; result is still false in that case.
                    if (result == true)
                    {
                        if (pcFaxjob != null)
                        {
                            pcFaxjob.CancelStart();
                        }
                        EvvaVel.Log.Write("Engine closed");
                        Environment.Exit(0);
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether the per-process close mutex exists. Its name ends with this process's id
        /// (for example BrCloseEngine_1234 for process 1234), so creating it affects only that one
        /// engine. The opened handle is disposed at once because only its existence matters.
        /// </summary>
        private static bool CloseSingleEngineMutexIsExist()
        {
            Mutex mutex = null;
            bool bRet = false;
            try
            {
                mutex = Mutex.OpenExisting("BrCloseEngine_" + Process.GetCurrentProcess().Id);
                bRet = true;
            }
            catch (WaitHandleCannotBeOpenedException)
            {

            }
            catch (UnauthorizedAccessException)
            {

            }
            finally
            {
                if (mutex != null)
                {
                    mutex.Dispose();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Returns true when a mutex named SettingDiaOpend can be opened; a missing or
        /// access-denied mutex gives false.
        /// </summary>
        private static bool CloseAllEngineGlobalMutexIsExist()
        {            
            bool bRet = false;
            try
            {
                Mutex.OpenExisting("SettingDiaOpend");
                bRet = true;               
            }
            catch (WaitHandleCannotBeOpenedException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }           
            return bRet;
        }

        /// <summary>
        /// Checks for the BrCloseEngine mutex. Its name has no process id, so every engine process
        /// polling in IsClose sees the same mutex.
        /// </summary>
        private static bool CloseAllEngineMutexIsExist()
        {
            Mutex mutex = null;
            bool bRet = false;
            try
            {
                mutex = Mutex.OpenExisting("BrCloseEngine");
                bRet = true;
            }
            catch (WaitHandleCannotBeOpenedException)
            {

            }
            catch (UnauthorizedAccessException)
            {

            }
            finally
            {
                if (mutex != null)
                {
                    mutex.Dispose();
                }
            }
            return bRet;
        }

        /// <summary>
        /// call back method for fax printer status.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="info"></param>
        private static void FaxDataHandler(object sender, LorroRio.FaxJobInfo info)
        {
            // Events with no ErrorMessage are ignored, so nothing is logged or sent.
            if(string.IsNullOrEmpty(info.ErrorMessage))
            {
                return;
            }
            // A message containing an underscore carries its code in the second part. For example,
            // "E_3005" splits into "E" and "3005", so msg becomes "3005" and the job is cancelled.
            // A message without an underscore is handled whole in the branch below.
            string[] strDevErr = info.ErrorMessage.Split(new char[] { '_' });
            string msg = info.ErrorMessage;
            if (strDevErr!=null && strDevErr.Length > 1)
            {
                if (strDevErr[1] == 2000.ToString(CultureInfo.CurrentCulture))
                {
                    pcFaxjob.CancelStart();
                    msg = 2000.ToString(CultureInfo.CurrentCulture);
                }
                else if (strDevErr[1] == 3005.ToString(CultureInfo.CurrentCulture))
                {
                    pcFaxjob.CancelStart();
                    msg = 3005.ToString(CultureInfo.CurrentCulture);
                }
                else if (strDevErr[1] == 4000.ToString(CultureInfo.CurrentCulture))
                {
                    // For 4000 the job is cancelled only when settingDiaApplyFlg is set and
                    // settingDiaOKApplyFlg is not; otherwise receive continues.
                    if (settingDiaApplyFlg && !settingDiaOKApplyFlg)
                    {
                        pcFaxjob.CancelStart();
                    }
                    msg = 4000.ToString(CultureInfo.CurrentCulture);
                }
                else if (strDevErr[1] == 4003.ToString(CultureInfo.CurrentCulture))
                {
                    // 4003 and 4004 cancel the job only when settingDiaApplyFlg is set.
                    if (settingDiaApplyFlg)
                    {
                        pcFaxjob.CancelStart();
                    }
                    msg = 4003.ToString(CultureInfo.CurrentCulture);
                }
                else if (strDevErr[1] == 4004.ToString(CultureInfo.CurrentCulture))
                {                    
                    if (settingDiaApplyFlg)
                    {
                        pcFaxjob.CancelStart();
                    }
                    msg = 4004.ToString(CultureInfo.CurrentCulture);
                }
                else if (strDevErr[1] == 3006.ToString(CultureInfo.CurrentCulture))
                {
                    pcFaxjob.CancelStart();
                    msg = 3006.ToString(CultureInfo.CurrentCulture);
                }
                else
                {
                    // Any other code after the underscore cancels the job and is forwarded
                    // unchanged.
                    pcFaxjob.CancelStart();
                    msg = strDevErr[1];
                }
            }
            else if(strDevErr.Length == 1)
            {
                // START triggers checks on the save folder; if they all pass, msg stays "START".
                if (info.ErrorMessage == "START")
                {
                    bool bCreateFolder = true;
                    string UserSettingFolder = System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "PCFaxRx"), "UserSetting.xml");
                    // A non-empty SaveFolder read from the machine-wide UserSetting.xml overrides
                    // the folder from args[6]; a null or empty result keeps it.
                    string strFolder = ReadSavePath(UserSettingFolder);
                    if (!String.IsNullOrEmpty(strFolder))
                    {
                        saveFolder = strFolder;
                        // The job's ReadOnly state is saved, cleared for the FaxRXFolder
                        // assignment and then restored, so it is unchanged afterwards.
                        bool rdFlag = pcFaxjob.FaxSettingInfo().ReadOnly;
                        pcFaxjob.FaxSettingInfo().ReadOnly = false;
                        pcFaxjob.FaxSettingInfo().FaxRXFolder = strFolder;
                        pcFaxjob.FaxSettingInfo().ReadOnly = rdFlag;
                    }
                                       
                    if (!Directory.Exists(saveFolder))
                    {
                        bCreateFolder = CreateDirectorySucceed(saveFolder);
                    }
                    // The checks run in order and stop at the first failure: folder creation
                    // (3006), write test (3005), then at least 10 MB free (3007). Each failure
                    // cancels the job.
                    if (!bCreateFolder)
                    {
                        pcFaxjob.CancelStart();
                        msg = 3006.ToString(CultureInfo.CurrentCulture);
                    }
                    else if(!IsWriteAccess(saveFolder))
                    {
                        pcFaxjob.CancelStart();
                        msg = 3005.ToString(CultureInfo.CurrentCulture);
                    }else if(!IsPartitionFree(saveFolder))
                    {
                        pcFaxjob.CancelStart();
                        msg = 3007.ToString(CultureInfo.CurrentCulture);
                    }
                }
                else if(info.ErrorMessage == 2006.ToString(CultureInfo.CurrentCulture))
                {
                    pcFaxjob.CancelStart();
                    msg = 2006.ToString(CultureInfo.CurrentCulture);                 
                }             
            }
            
            //write log
            WriteErrorMsg(msg,info);
            //send value to frontend
            SendMessage2UI(pipCom, msg);
            
            // Some codes are followed by extra lines on the pipe. END is followed by the
            // received-fax details, 4000 by the sender's station name or fax number (which may be
            // empty), 4003 by the printer IP on LAN only, and 2016 by the PC name.
            if (msg == "END")
            {               
                ReceiveEnd(pipCom,info);
            }
            else if(msg == 4000.ToString(CultureInfo.CurrentCulture))
            {               
                string strSenderName = string.Empty;
                if (!String.IsNullOrEmpty(info.RXStationIdName))
                {
                    strSenderName = info.RXStationIdName;
                }
                else if(!String.IsNullOrEmpty(info.RXStationIdFaxNum))
                {
                    strSenderName = info.RXStationIdFaxNum;
                }
                SendMessage2UI(pipCom, strSenderName);
            }
            else if(msg == 4003.ToString(CultureInfo.CurrentCulture))
            {
                if (!usbConnect)
                {
                    string receiveip = pcFaxjob.FaxSettingInfo().IPAdress;
                    SendMessage2UI(pipCom, receiveip);
                }
            }else if(msg == 2016.ToString(CultureInfo.CurrentCulture))
			{
                SendMessage2UI(pipCom, pcFaxjob.FaxSettingInfo().PcName);
			}
        }

        /// <summary>
        /// write error message to log.
        /// </summary>
        /// <param name="errorMessage"></param>
		public static void WriteErrorMsg(string errorMessage, LorroRio.FaxJobInfo info)
        {
            // An empty code writes nothing. The first switch maps known codes to text. Unknown
            // codes get a mismatch text, unless EvvaVel.Log.expectValue equals recvValue and both
            // are non-empty, in which case the text stays empty. The second switch logs 4003,
            // 4004, START and END with their own lines and 4000 not at all. Every other code is
            // logged as Error_ plus the code, a tab, and the text.
            if (errorMessage == String.Empty)
            {
                return;
            }

            string msg = "";
            switch (errorMessage)
            {                
                case "2006":
                    msg = "The Printer is not responding";
                    break;
                case "2015":
                    msg = "USB PCFAX Receive is working";
                    break;
                case "2033":
                    msg = "Failed in saving fax in local PC";
                    break;
                case "2021":
                    msg = "The MFC-BOX connect of Rocket model is failed";
                    break;
                case "2017":
                    msg = "Paging is ON";
                    break;
                case "2018":
                    msg = "FAX Storage is ON";
                    break;
                case "3005":
                    msg = "Failed in saving fax";
                    break;
                case "3006":
                    msg = "Failed in creating save folder";
                    break;
                case "3007":
                    msg = "Not enough free hard disk space";
                    break;
                case "2022":
                    msg = "FAX to Cloud is ON";
                    break;
                case "2023":
                    msg = "FAX Forward is ON";
                    break;
                case "2024":
                    msg = "Printer is in use";
                    break;
                case "2025":
                    msg = "Using by another PC";
                    break;
                case "2026":
                    msg = "Fax is remained in the printer";
                    break;
                case "2020":
                case "2027":
                    msg = "Setting Lock is ON";
                    break;
                case "2028":
                case "2019":
                    msg = "Secure Function Lock is ON";
                    break;
                case "2031":
                    msg = "Can not connect to the printer/The printer is OFF";
                    break;
                case "2032":
                    msg = "Remote setup is running";
                    break;
                case "2034":
                    msg = "Failed in saving fax at save folder";
                    break;
                case "1001":
                    msg = "The IP of printer is not correct";
                    break;
                case "1003":
                    msg = "Save folder path is not right";
                    break;
                default:
                    if ( !(EvvaVel.Log.expectValue == EvvaVel.Log.recvValue && EvvaVel.Log.expectValue != string.Empty && EvvaVel.Log.recvValue != string.Empty))
                    {
                        msg = "The received value from printer is not expected";
                    }
                    break;
            }           
            switch (errorMessage)
            {
                case "4003":
                    {
                        ///if the log is "End connect" that means disconnect with printer
                        ///after end connect with printer we should not write receive on log
                        ///let log disappear
                        if (EvvaVel.Log.preLog.StartsWith("End connect"))
                        {
                            break;
                        }
                        EvvaVel.Log.Write("Set PC fax receive on success and wait ring");
                        //final log, which must write the flog 
                        EvvaVel.Log.ForceLogOut("Set PC fax receive on success and wait ring");
                    }
                    break;

                case "4004":
                    {
                        ///if the log is "End connect" that means disconnect with printer
                        ///after end connect with printer we should not write receive off log
                        ///let log disappear
                        if (EvvaVel.Log.preLog.StartsWith("End connect"))
                        {
                            break;
                        }
                        EvvaVel.Log.Write("Set PC fax receive off success");
                    }
                    break;
                case "START":
                    EvvaVel.Log.Write("Start fax receive");
                    break;
                case "END":
                    // The page count is logged here before ReceiveEnd resets it to 0, because
                    // FaxDataHandler calls this method first.
                    EvvaVel.Log.Write("PageCount: " + info.RXFinishPageCount.ToString());
                    EvvaVel.Log.Write("End receving fax data");
                    EvvaVel.Log.Write("End fax receive");
                    EvvaVel.Log.Write("Wait ring");   
                    //final log, which must write the flog  
                    EvvaVel.Log.ForceLogOut("Wait ring");
                    break;
                case "4000":
                    break;
                default:
                    EvvaVel.Log.Write("Error_" + errorMessage + "\t" + msg);
                    break;
            }
        }

        public static string ReadSavePath(string path)
        {
            // Returns null when the file is missing or cannot be loaded, and the attribute value
            // otherwise. It returns an empty string when the UserSetting/Share/User element is
            // absent or has no SaveFolder attribute, because GetAttribute gives an empty string,
            // not null, for a missing attribute.
            string UserPath = string.Empty;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            try
            {
                if (!File.Exists(path))
                {
                    return null;
                }
                doc.Load(path);
                System.Xml.XmlElement LocalSaveFolderPcFax = (System.Xml.XmlElement)doc.SelectSingleNode("UserSetting/Share/User");
                if ((LocalSaveFolderPcFax != null) && (LocalSaveFolderPcFax.GetAttribute("SaveFolder") != null))
                {
                    UserPath = LocalSaveFolderPcFax.GetAttribute("SaveFolder");
                }
                return UserPath;
            }
            catch(Exception)
            {
                return null;
            }
        }
        //when receive operation is completed write pipe for data.
        private static void ReceiveEnd(PipeClient pipe, LorroRio.FaxJobInfo info)
        {
            // Writes the received fax details as separate lines in a fixed order: date and time,
            // sender info, a name, file name, page count, PDF flag, byte count, resolutions and
            // save folder. Any failed write exits the process.
            SendMessage2UI(pipe, info.RXDatatime);//send receive date and time
            SendMessage2UI(pipe, info.RXFromInfo);//send from talker faxNumber

            //send receive name
            if (!String.IsNullOrEmpty(info.RXStationIdName))
            {
                // The name falls back from station ID name to station fax number to RecevieName,
                // so exactly one line is written for it.
                SendMessage2UI(pipe, info.RXStationIdName);
            }
            else if (!String.IsNullOrEmpty(info.RXStationIdFaxNum))
            {
                SendMessage2UI(pipe, info.RXStationIdFaxNum);
            }
            else
            {
                SendMessage2UI(pipe, info.RecevieName);
            }
            
            SendMessage2UI(pipe, info.RXFileName);//send fax file name
            SendMessage2UI(pipe, info.RXFinishPageCount.ToString());//send finish page count
            info.RXFinishPageCount = 0;
            if (String.IsNullOrEmpty(info.RXPdfInt.ToString()))
            {
                info.RXPdfInt = 0;
            }
            SendMessage2UI(pipe, info.RXPdfInt.ToString()); //true pdf or false tiff        
            SendMessage2UI(pipe, info.RXFinishByte.ToString()); //fax file size
            //send resolution
            String strResolution = String.Empty;
            foreach (String reso in info.ListReslution)
            {
                // Resolutions are joined with a trailing comma, so values 200 and 100 give
                // "200,100,". An empty list sends an empty line.
                strResolution = strResolution + reso + ",";
            }
            SendMessage2UI(pipe, strResolution);
            SendMessage2UI(pipe, pcFaxjob.FaxSettingInfo().FaxRXFolder);
        }

        /// <summary>
        /// send message to UI.
        /// </summary>
        /// <param name="msg"></param>
        private static void SendMessage2UI(PipeClient pipe, string msg)
        {
            // A failed write cancels the job if it exists and exits the process with code 0, so
            // callers never see a false result.
            if (!pipe.WriteValue(msg))
            {
                if (pcFaxjob != null)
                {
                    pcFaxjob.CancelStart();
                }
                EvvaVel.Log.Write("Engine closed");
                Environment.Exit(0);
            }
        }

        private static bool IsPartitionFree(string path)
        {
            try
            {
                DriveInfo drive = new DriveInfo(path);
                // Free bytes divided by 1,048,576 gives MB. For example, 5,242,880 bytes gives
                // 5.0, which fails the 10 MB minimum. Any exception from DriveInfo is swallowed
                // and the check passes.
                double dLength = drive.AvailableFreeSpace / 1048576.0;
                if (dLength < 10.0)
                {
                    return false;
                }
            }
            catch
            {

            }
            return true;
        }

        private static bool CreateDirectorySucceed(string path)
        {
            try
            {
                // CreateDirectory also creates any missing parent folders, and any exception is
                // turned into false.
                Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        private static bool IsWriteAccess(string path)
        {
            try
            {
                // Tests write access by creating and closing an empty temp.tmp, then deleting it.
                // If the delete fails, the world SID is granted Delete on the file and the delete
                // is retried. The method returns false if that retry fails or if the file cannot
                // be created.
                using (FileStream fs = File.Create(Path.Combine(path, "temp.tmp"))) { }
                try
                {
                    File.Delete(Path.Combine(saveFolder, "temp.tmp"));
                }
                catch (Exception)
                {
                    SecurityIdentifier worldSid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                    AddFileSecurity(Path.Combine(saveFolder, "temp.tmp"), worldSid, FileSystemRights.Delete, AccessControlType.Allow);
                    try
                    {
                        File.Delete(Path.Combine(saveFolder, "temp.tmp"));
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void AddFileSecurity(string fileName, SecurityIdentifier account, FileSystemRights rights, AccessControlType controlType)
        {
            // Does nothing when the file is missing. Otherwise it appends one rule of the given
            // control type to the file's existing access control list and writes it back.
            if (!File.Exists(fileName)) { return; }
            // Get a FileSecurity object that represents the
            // current security settings.
            FileSecurity fSecurity = File.GetAccessControl(fileName);

            // Add the FileSystemAccessRule to the security settings.
            fSecurity.AddAccessRule(new FileSystemAccessRule(account, rights, controlType));

            // Set the new access settings.
            File.SetAccessControl(fileName, fSecurity);
        }
    }
}
