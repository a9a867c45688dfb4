/*
 * Runs a fax modem or a networked fax device through AT-command exchanges as a polled state
 * machine, for both sending and receiving. The inherited int field status holds the current step.
 * DataSend reads it as TXstatus and DataReceive reads it as RXstatus. On each poll, pending input
 * is read and status is offered to a fixed chain of stage methods; a stage that matches sends the
 * next command and stores the next state. The constructor wires every command and result helper
 * back to this instance, and Dispose releases them. Received pages are logged to hidden temp
 * files, and DIS and DCS strings set the page size and image width.
 */
using System;
using System.Text;
using EvvaVel;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using ZenreNia;
using System.Globalization;

namespace LorroRio
{
    class ClassTwo : ModemClass
    {
        #region Declaration

        /// <summary>
        /// Receive-path states, also used for the service-off exchange and the networked-device
        /// commands. Only the int value is kept in status and passed to helper Send and Receive
        /// calls, so members are identified by position: RXstatusWaitINIT is 0,
        /// RXstatusWaitFDISQUERY is 8, RXstatusWaitFDIS is 9, RXstatusWaitRING is 11 and
        /// RXstatusWaitNETOK is 22. Inserting or reordering members shifts every later value and
        /// the numbers that appear in error messages.
        /// </summary>
        public enum RXstatus
        {

            /// <summary>
            /// Value 0. DeviceClassCheck also stores this member for serial sending, where the same
            /// 0 is read as TXstatus.TXstatusWaitINIT.
            /// </summary>
            RXstatusWaitINIT,

            RXstatusWaitATH,

            RXstatusWaitATZ,
            
            RXstatusWaitATF,

            RXstatusWaitATE,

            RXstatusWaitATM,

            RXstatusWaitATL,
            
            RXstatusWaitFCR,

            RXstatusWaitFDISQUERY,

            RXstatusWaitFDIS,

            RXstatusWaitFBOR,

            RXstatusWaitRING,

            RXstatusWaitATA,

            RXstatusWaitFDR,

            RXstatusWaitDC2,

            RXstatusWaitFDR2,

            RXstatusWaitATH0,

            RXstatusWaitCLASS,

            RXstatusWaitFAXCHARCODE,

            RXstatusWaitBR2015APLISUPPORT,

            RXstatusWaitBRFAXQUERY,

            RXstatusWaitBRFAXSTART,

            RXstatusWaitNETOK,

            RXstatusWaitBRFAXRECEIVEDATEANDTIME,

            RXstatusWaitBRTIMEZONE,

            RXstatusWaitBRFAXJOURNALCHARCODE,

            RXstatusWaitBRFAXJOURNALNUMOFRECORD,

            RXstatusWaitBRFAXJOURNALDATA,

            RXstatusWaitBRSTATIONIDNAMECHARCODE,

            RXstatusWaitBRSTATIONIDNAMEDATA,

            RXstatusWaitBRSTATIONIDFAXNUMBER,

            RXstatusWaitBRFAXFROMNAMECHARCODE,

            RXstatusWaitBRFAXFROMDATA,

            RXstatusWaitBRFAXRECEVIEOFF1,

            RXstatusWaitBRFAXRECEVIEOFF2,

            RXstatusWaitBRFAXJOURNALTITLE,

            RXstatusWaitBRFAXJOURNALFOOTER,
        }

        /// <summary>
        ///  发送状态
        /// </summary>
        private enum TXstatus
        {
            /// <summary>
            /// Send-path states. They share the int status field with RXstatus and overlap with it
            /// numerically, so 0 means TXstatusWaitINIT here and RXstatusWaitINIT on the receive
            /// side. Which enum applies depends only on whether DataSend or DataReceive is doing
            /// the polling.
            /// </summary>
            TXstatusWaitINIT,

            TXstatusWaitATZ,

            TXstatusWaitATF,

            TXstatusWaitATE,

            TXstatusWaitATM,

            TXstatusWaitATL,

            TXstatusFCLASS,

            TXstatusWaitFDISQUERY,

            TXstatusWaitFBOR,

            TXstatusWaitATDT,

            TXstatusWaitFDISQ,

            TXstatusWaitFDT,

            TXstatusWaitCONNECT,

            TXstatusWaitFET,

            TXstatusWaitFDIS,

            /// <summary>
            /// Value 15, not the 22 of RXstatus.RXstatusWaitNETOK. DeviceClassCheck stores this
            /// member for network sending so that the cast to TXstatus in InitTx finds a matching
            /// case.
            /// </summary>
            RXstatusWaitNETOK,

        }

        /// <summary>
        /// 接收时的扩展处理类
        /// </summary>
        private ClassTwoBr classtwobr;

        /// <summary>
        /// 等待响铃检查标志
        /// </summary>
        public static bool resFlg;

        /// <summary>
        ///  接收RING的响应（局部类）
        /// </summary>
        private ATRINGResult atringResult = new ATRINGResult();

        /// <summary>
        ///  接收FDR命令的响应（局部类）
        /// </summary>
        private ATFDRResult atFDRResult = new ATFDRResult();

        /// <summary>
        ///  接收页数据的响应（局部类）
        /// </summary>
        private PageDataResult dataresult = new PageDataResult();

        /// <summary>
        /// 接收FDT命令的响应
        /// </summary>
        private ATFDTResult atfdtresult = new ATFDTResult();

        /// <summary>
        /// 接收FET命令的响应
        /// </summary>
        private ATFETResult atfetresult = new ATFETResult();

        /// <summary>
        /// 接收FDIS命令的响应
        /// </summary>
        private ATFDISResult atfdisresult = new ATFDISResult();

        /// <summary>
        /// 发送ATBRFAXCHARCODE命令的响应
        /// </summary>
        private ATBRFAXCHARCODEResult atbrfaxcharcoderesult = new ATBRFAXCHARCODEResult();

        /// <summary>
        /// 发送ATBR2015APLISUPPORT命令的响应
        /// </summary>
        private ATBR2015APLISUPPORTResult atbr2015aplisupportresult = new ATBR2015APLISUPPORTResult();

        /// <summary>
        /// 发送BRFAXQUERY命令的响应
        /// </summary>
        private ATBRFAXQUERYResult atbrfaxqueryresult = new ATBRFAXQUERYResult();

        /// <summary>
        /// 发送BRFAXSTART命令的响应
        /// </summary>
        private ATBRFAXSTARTResult atbrfaxstartresult = new ATBRFAXSTARTResult();

        /// <summary>
        /// 发送BRFAXRECEVIEOFF命令的响应
        /// </summary>
        private ATBRFAXRECEIVEOFFResult ATBRFAXRECEIVEOFFresult = new ATBRFAXRECEIVEOFFResult();

        /// <summary>
        /// 发送ATBRFAXRECEIVEDATEANDTIME命令的响应
        /// </summary>
        private ATBRFAXRECEIVEDATEANDTIMEResult ATBRFAXRECEIVEDATEANDTIMEresult = new ATBRFAXRECEIVEDATEANDTIMEResult();

        /// <summary>
        /// 发送ATBRTIMEZONE命令的响应
        /// </summary>
        private ATBRTIMEZONEResult ATBRTIMEZONEresult = new ATBRTIMEZONEResult();

        /// <summary>
        /// 发送ATBRFAXJOURNALNUMOFRECORD命令的响应
        /// </summary>
        private ATBRFAXJOURNALNUMOFRECORDResult ATBRFAXJOURNALNUMOFRECORDresult = new ATBRFAXJOURNALNUMOFRECORDResult();

        /// <summary>
        /// 发送ATbrfaxcharcode命令的类
        /// </summary>
        private ATBRFAXCHARCODE atBRFAXCHARCODE = new ATBRFAXCHARCODE();

        /// <summary>
        /// 发送atbr2015aplisupport命令的类
        /// </summary>
        private ATBR2015APLISUPPORT aTBR2015APLISUPPORT = new ATBR2015APLISUPPORT();

        /// <summary>
        /// 发送atbrfaxquery命令的类
        /// </summary>
        private ATBRFAXQUERY atBRFAXQUERY = new ATBRFAXQUERY();

        /// <summary>
        /// 发送atbrfaxquery命令的类(可发真)
        /// </summary>
        private ATBRFAXQUERY_NOTSEND atBRFAXQUERY_NOTSEND = new ATBRFAXQUERY_NOTSEND();
        /// <summary>
        /// 发送atbrfaxstart命令的类
        /// </summary>
        private ATBRFAXSTART atBRFAXSTART = new ATBRFAXSTART();

        /// <summary>
        /// 发送atbrfaxstart命令的类(真机发送专用)
        /// </summary>
        private ATBRFAXSTART_NOTSEND atBRFAXSTART_NOTSEND = new ATBRFAXSTART_NOTSEND();
        /// <summary>
        /// 发送atbrfaxrecevieoff命令的类
        /// </summary>
        private ATBRFAXRECEIVEOFF atBRFAXRECEIVEOFF = new ATBRFAXRECEIVEOFF();

        /// <summary>
        /// 发送ATBRFAXRECEIVEDATEANDTIME命令的类
        /// </summary>
        private ATBRFAXRECEIVEDATEANDTIME atBRFAXRECEIVEDATEANDTIME = new ATBRFAXRECEIVEDATEANDTIME();

        /// <summary>
        /// 发送ATBRTIMEZONE命令的类
        /// </summary>
        private ATBRTIMEZONE atBRTIMEZONE = new ATBRTIMEZONE();

        /// <summary>
        /// 发送ATBRSTATIONIDNAMECHARCODE命令的类
        /// </summary>
        private ATBRSTATIONIDNAMECHARCODE atBRSTATIONIDNAMECHARCODE = new ATBRSTATIONIDNAMECHARCODE();

        /// <summary>
        /// 发送_ATBRFAXFROMNAMECHARCODE命令的响应
        /// </summary>
        private ATBRFAXFROMNAMECHARCODEResult ATBRFAXFROMNAMECHARCODEresult = new ATBRFAXFROMNAMECHARCODEResult();

        /// <summary>
        /// 发送atbrfaxfromnamecharcode命令的类
        /// </summary>
        private ATBRFAXFROMNAMECHARCODE atBRFAXFROMNAMECHARCODE = new ATBRFAXFROMNAMECHARCODE();

        /// <summary>
        /// DIS代码A4,B4,A3
        /// </summary>
        string[] DIS;

        #endregion
        
        /// <summary>
        ///  构造函数
        /// </summary>
        public ClassTwo()
        {
            // Each result helper gets this instance as parentClass before any Send or Receive
            // runs. A helper added to this class has to be wired the same way here before its
            // first use.
            atFDRResult.parentClass = this;
            dataresult.parentClass = this;
            atfdtresult.parentClass = this;
            atfetresult.parentClass = this;
            atfdisresult.parentClass = this;
            // 增加命令初始化对象

            atbrfaxcharcoderesult.parentClass = this;
            atbrfaxqueryresult.parentClass = this;
            atbr2015aplisupportresult.parentClass = this;
            atbrfaxstartresult.parentClass = this;
            ATBRFAXRECEIVEOFFresult.parentClass = this;
            ATBRFAXRECEIVEDATEANDTIMEresult.parentClass = this;
            ATBRTIMEZONEresult.parentClass = this;
            this.ATBRFAXJOURNALNUMOFRECORDresult.parentClass = this;

            // The command senders are wired the same way, including both the normal and the
            // NOTSEND variants of the query and start commands.
            this.atBRFAXCHARCODE.parentClass = this;
            this.atBRFAXQUERY.parentClass = this;
            this.atBRFAXQUERY_NOTSEND.parentClass = this;
            aTBR2015APLISUPPORT.parentClass = this;
            this.atBRFAXSTART.parentClass = this;
            this.atBRFAXSTART_NOTSEND.parentClass = this;
            this.atBRFAXRECEIVEOFF.parentClass = this;
            this.atBRFAXRECEIVEDATEANDTIME.parentClass = this;
            this.atBRTIMEZONE.parentClass = this;
            this.atBRSTATIONIDNAMECHARCODE.parentClass = this;
            // 发接使用 //
            ATBRFAXFROMNAMECHARCODEresult.parentClass = this;
            atBRFAXFROMNAMECHARCODE.parentClass = this;


            // classtwobr receives this instance. DataReceive polls it through ParseARx2, between
            // ParseARx1 and Hungup.
            classtwobr = new ClassTwoBr(this);
            atringResult.parentClass = this;
        }


        #region     Dispose

        /// <summary>
        /// 析构函数
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Dispose1 and Dispose2 release the first two groups of helpers, then this method
            // releases the rest, and base.Dispose runs last. Together the three passes cover each
            // helper field created in this class, including classtwobr.
            Dispose1(disposing);
            Dispose2(disposing);

            if (disposing)
            {
                // Each helper is disposed and then set to null behind a null check, so a second
                // Dispose(true) call skips objects already released instead of disposing them
                // again. With disposing false nothing in this class is touched, and only
                // base.Dispose runs.
                if (atFDRResult != null)
                {
                    atFDRResult.Dispose();
                    atFDRResult = null;
                }

                if (dataresult != null)
                {
                    dataresult.Dispose();
                    dataresult = null;
                }

                if (atfdtresult != null)
                {
                    atfdtresult.Dispose();
                    atfdtresult = null;
                }

                if (atfetresult != null)
                {
                    atfetresult.Dispose();
                    atfetresult = null;
                }

                if (atfdisresult != null)
                {
                    atfdisresult.Dispose();
                    atfdisresult = null;
                }

                if (atbrfaxcharcoderesult != null)
                {
                    atbrfaxcharcoderesult.Dispose();
                    atbrfaxcharcoderesult = null;
                }

                if (atbr2015aplisupportresult != null)
                {
                    atbr2015aplisupportresult.Dispose();
                    atbr2015aplisupportresult = null;
                }

                if (atbrfaxqueryresult != null)
                {
                    atbrfaxqueryresult.Dispose();
                    atbrfaxqueryresult = null;
                }

                if (atbrfaxstartresult != null)
                {
                    atbrfaxstartresult.Dispose();
                    atbrfaxstartresult = null;
                }

                if (classtwobr != null)
                {
                    classtwobr.Dispose();
                    classtwobr = null;
                }

                if (ATBRFAXFROMNAMECHARCODEresult != null)
                {
                    ATBRFAXFROMNAMECHARCODEresult.Dispose();
                    ATBRFAXFROMNAMECHARCODEresult = null;
                }

                if (atBRFAXFROMNAMECHARCODE != null)
                {
                    atBRFAXFROMNAMECHARCODE.Dispose();
                    atBRFAXFROMNAMECHARCODE = null;
                }

                if (atBRFAXQUERY_NOTSEND != null)
                {
                    atBRFAXQUERY_NOTSEND.Dispose();
                    atBRFAXQUERY_NOTSEND = null;
                }

                if (atBRFAXSTART_NOTSEND != null)
                {
                    atBRFAXSTART_NOTSEND.Dispose();
                    atBRFAXSTART_NOTSEND = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 系统析构函数
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose1(bool disposing)
        {
            // Releases the date/time, time-zone, journal-record and receive-off result objects,
            // the character-code command sender and the RING result. Each one is nulled, so a
            // repeated call skips it.
            if (disposing)
            {
                if (ATBRFAXRECEIVEDATEANDTIMEresult != null)
                {
                    ATBRFAXRECEIVEDATEANDTIMEresult.Dispose();
                    ATBRFAXRECEIVEDATEANDTIMEresult = null;
                }

                if (ATBRTIMEZONEresult != null)
                {
                    ATBRTIMEZONEresult.Dispose();
                    ATBRTIMEZONEresult = null;
                }

                if (ATBRFAXJOURNALNUMOFRECORDresult != null)
                {
                    ATBRFAXJOURNALNUMOFRECORDresult.Dispose();
                    ATBRFAXJOURNALNUMOFRECORDresult = null;
                }

                if (ATBRFAXRECEIVEOFFresult != null)
                {
                    ATBRFAXRECEIVEOFFresult.Dispose();
                    ATBRFAXRECEIVEOFFresult = null;
                }

                if (atBRFAXCHARCODE != null)
                {
                    atBRFAXCHARCODE.Dispose();
                    atBRFAXCHARCODE = null;
                }

                if (atringResult != null)
                {
                    atringResult.Dispose();
                    atringResult = null;
                }
            }
        }

        /// <summary>
        /// 系统析构函数
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose2(bool disposing)
        {
            // Releases the query, start, receive-off, 2015 API support, date/time, time-zone and
            // station-ID name command senders. The NOTSEND variants are released in Dispose
            // instead.
            if (disposing)
            {
                if (atBRFAXQUERY != null)
                {
                    atBRFAXQUERY.Dispose();
                    atBRFAXQUERY = null;
                }

                if (atBRFAXSTART != null)
                {
                    atBRFAXSTART.Dispose();
                    atBRFAXSTART = null;
                }

                if (atBRFAXRECEIVEOFF != null)
                {
                    atBRFAXRECEIVEOFF.Dispose();
                    atBRFAXRECEIVEOFF = null;
                }

                if (aTBR2015APLISUPPORT != null)
                {
                    aTBR2015APLISUPPORT.Dispose();
                    aTBR2015APLISUPPORT = null;
                }

                if (atBRFAXRECEIVEDATEANDTIME != null)
                {
                    atBRFAXRECEIVEDATEANDTIME.Dispose();
                    atBRFAXRECEIVEDATEANDTIME = null;
                }

                if (atBRTIMEZONE != null)
                {
                    atBRTIMEZONE.Dispose();
                    atBRTIMEZONE = null;
                }

                if (atBRSTATIONIDNAMECHARCODE != null)
                {
                    atBRSTATIONIDNAMECHARCODE.Dispose();
                    atBRSTATIONIDNAMECHARCODE = null;
                }
            }
        }


        #endregion


        /// <summary>
        ///  起始检查设备连接
        /// </summary>
        /// <returns></returns>
        public bool DeviceClassCheck()
        {
            try
            {
                // Chooses the first state from the job direction and the connection type. Over a
                // network nothing is sent here: the NETOK wait is stored and true is returned, so
                // the first network reply is read by atringResult in InitRx1 or InitTx. Over any
                // other connection the INIT wait is stored and the class command is sent.
                if (TopClass.faxsetting.FaxMethod == FaxMethodType.Receive)
                {
                    if (TopClass.faxsetting.ConnectType == FaxConnectType.NetWork)
                    {
                        // RXstatus value 22, which InitRx1 reads.
                        status = (int)RXstatus.RXstatusWaitNETOK;
                        Systemcommon.SleepTime = SleepTimeSpan.Common;
                        Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
                        return true;
                    }
                    else
                    {
                        status = (int)RXstatus.RXstatusWaitINIT;
                    }
                }
                else
                {
                    if (TopClass.faxsetting.ConnectType == FaxConnectType.NetWork)
                    {
                        // TXstatus value 15, which InitTx reads. The RXstatus member of the same
                        // name would be 22, which matches no send-path case.
                        status = (int)TXstatus.RXstatusWaitNETOK;
                        Systemcommon.SleepTime = SleepTimeSpan.Common;
                        Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
                        return true;
                    }
                    else
                    {
                        // RXstatusWaitINIT and TXstatusWaitINIT are both 0, so InitTx picks this
                        // value up as TXstatusWaitINIT.
                        status = (int)RXstatus.RXstatusWaitINIT;
                    }
                }

                Systemcommon.SleepTime = SleepTimeSpan.Common;
                Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
                // The result is that of the class command's Send. Its OK is read by atOKresult in
                // InitRx1 on the receive path. On the send path it is read in InitTx, which then
                // sends ATZ.
                return this.atclass.Send(this.status);
            }
            catch (Exception ex)
            {
                // Any exception is logged with its stack trace and rethrown as MyException
                // carrying only the message, so callers see one exception type. DataSend and
                // DataReceive wrap their work the same way.
                Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new MyException(ex.Message);
            }
        }

        /// <summary>
        /// 发送Fax服务退出的命令 (避免启动后无法退出的情况)
        /// </summary>
        /// <returns></returns>
        public bool RecevieStatusCheck()
        {
            try
            {
                // Starts the receive-off exchange: the character-code command is sent tagged with
                // RXstatusWaitBRFAXRECEVIEOFF1 (33). When DataReceive next polls, recevieoff reads
                // the reply, sends the receive-off command and waits in
                // RXstatusWaitBRFAXRECEVIEOFF2.
                Systemcommon.SleepTime = SleepTimeSpan.Common;
                Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
                status = (int)RXstatus.RXstatusWaitBRFAXRECEVIEOFF1;
                return this.atBRFAXCHARCODE.Send((int)RXstatus.RXstatusWaitBRFAXRECEVIEOFF1);
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new MyException(ex.Message);
            }
        }

        /// <summary>
        /// 初始化发送设备
        /// </summary>
        /// <returns></returns>
        private bool InitTx()
        {
            // First send-path stage. Serial setup walks INIT, ATZ, ATF, ATE, ATM, ATL and the
            // class command, each step waiting for OK from atOKresult before sending the next
            // command. A network connection jumps from the NETOK wait straight to the DIS query. A
            // result other than Ok or Error leaves status unchanged, so the same step is checked
            // again on the next poll. False is returned only on Error, after a code has been
            // written to ErrorMessage.
            switch ((TXstatus)status)
            {
                case TXstatus.RXstatusWaitNETOK:
                    {
                        // On a network connection the first reply is read through the RING result
                        // object rather than atOKresult.
                        atResult = this.atringResult.Receive();
                        switch (atResult)
                        {
                            case AtResult.Ok:
                                // The DIS query is sent before status changes, so it is tagged
                                // with the NETOK value 15.
                                atFdis.SendQuery(this.status);
                                status = (int)TXstatus.TXstatusWaitFDISQ;
                                break;

                            case AtResult.Error:
                                // The message is the numeric state and a code joined by an
                                // underscore. Because status is an int, in this state it reads
                                // 15_2001.
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2001.ToString(CultureInfo.CurrentCulture);

                                return false;
                        }
                        break;
                    }
                case TXstatus.TXstatusWaitINIT:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            this.atz.Send(0, 0);
                            status = (int)TXstatus.TXstatusWaitATZ;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case TXstatus.TXstatusWaitATZ:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // 切换到modem状态
                            this.atF.Send(1);
                            status = (int)TXstatus.TXstatusWaitATF;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case TXstatus.TXstatusWaitATF:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            this.atE.Send(0, 2);
                            status = (int)TXstatus.TXstatusWaitATE;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case TXstatus.TXstatusWaitATE:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // ATM and ATL are given the current state value as their second
                            // argument, so ATM gets 3 (TXstatusWaitATE) here and ATL below gets 4
                            // (TXstatusWaitATM).
                            this.atM.Send(0, this.status);
                            status = (int)TXstatus.TXstatusWaitATM;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case TXstatus.TXstatusWaitATM:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            this.atL.Send(0, this.status);
                            status = (int)TXstatus.TXstatusWaitATL;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case TXstatus.TXstatusWaitATL:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            this.atclass.Send(this.status);
                            status = (int)TXstatus.TXstatusFCLASS;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case TXstatus.TXstatusFCLASS:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // Serial and network setup both end in TXstatusWaitFDISQ, which
                            // ParseATx handles, often later in the same DataSend call.
                            atFdis.SendQuery(status);
                            status = (int)TXstatus.TXstatusWaitFDISQ;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;
            }

            // True means no failure in this stage, including when status matched none of its
            // cases. DataSend then passes the same status to ParseATx in the same call, so a state
            // set here can be acted on right away.
            return true;
        }

        /// <summary>
        /// 解析返回的ATX的值
        /// </summary>
        /// <returns></returns>
        private bool ParseATx()
        {
            // Handles the capability exchange once setup is done. The DIS query reply is read by
            // atfdisresult, then FBOR is sent and its OK awaited, then the DIS set command. Only
            // after that OK is the fax file read in and the number dialled.
            switch ((TXstatus)status)
            {
                case TXstatus.TXstatusWaitFDISQ:
                    atResult = this.atfdisresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            atFbor.Send(0, 10);
                            status = (int)TXstatus.TXstatusWaitFBOR;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2007.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case TXstatus.TXstatusWaitFBOR:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            atFdis.Send(status);
                            status = (int)TXstatus.TXstatusWaitFDIS;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case TXstatus.TXstatusWaitFDIS:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // The file is loaded before ATDT is sent, so the page data is in place
                            // by the time the FDT step calls data.Send.
                            data.ReadInFaxFile();

                            atDT.Send(14);
                            status = (int)TXstatus.TXstatusWaitATDT;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// 进行modem和BRMFaxprint的初始化
        /// </summary>
        /// <returns></returns>
        private bool InitRx1()
        {
            // First receive-path stage. For a network device it runs the NETOK wait, the
            // character-code query and the 2015 API support query, and then requests the
            // station-ID name. On serial it only turns the initial OK into a DIS query, whose
            // reply ParseARx1 reads. It also decides how to continue after the device status query
            // and the start command. A result not named in a case leaves status unchanged, so the
            // same reply is awaited on the next poll.
            switch ((RXstatus)status)
            {
                case RXstatus.RXstatusWaitNETOK:
                    {
                        atResult = this.atringResult.Receive();
                        switch (atResult)
                        {
                            case AtResult.Ok:
                                // On the network path the character-code command is tagged with
                                // the NETOK value 22. The serial path sends the same command from
                                // ParseARx1, tagged 8 (RXstatusWaitFDISQUERY), and both paths then
                                // meet in RXstatusWaitFAXCHARCODE.
                                this.atBRFAXCHARCODE.Send((int)RXstatus.RXstatusWaitNETOK);
                                status = (int)RXstatus.RXstatusWaitFAXCHARCODE;
                                break;

                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2001.ToString(CultureInfo.CurrentCulture);

                                return false;
                        }
                        break;
                    }
                case RXstatus.RXstatusWaitINIT:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // ★modem支持fc,fdis.
                            atFdis.SendQuery(this.status);
                            status = (int)RXstatus.RXstatusWaitFDISQUERY;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitFAXCHARCODE:
                    atResult = this.atbrfaxcharcoderesult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            aTBR2015APLISUPPORT.Send(this.status);
                            status = (int)RXstatus.RXstatusWaitBR2015APLISUPPORT;
                            break;

                        case AtResult.Error:
                            // Unlike the other failures in this class, this message carries only
                            // the code, with no state prefix.
                            TopClass.faxJobInfo.ErrorMessage = 2029.ToString(CultureInfo.CurrentCulture);
                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitBR2015APLISUPPORT:
                    atResult = this.atbr2015aplisupportresult.Receive();
                    switch (atResult)
                    {
                        // This step advances only on Ok1. A plain Ok from this result object
                        // matches no case, so the step is retried on the next poll.
                        case AtResult.Ok1:
                            this.atBRSTATIONIDNAMECHARCODE.Send(this.status);
                            status = (int)RXstatus.RXstatusWaitBRSTATIONIDNAMECHARCODE;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitBRFAXQUERY:
                    atResult = this.atbrfaxqueryresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok1:  // 获取到FAX机器状态
                            // With the receive-off flag set, the device is told to stop receiving,
                            // and recevieoff reads the next reply in RXstatusWaitBRFAXRECEVIEOFF2.
                            if (TopClass.faxsetting.PcfaxRecieveOFFFlg)
                            {
                                Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
                                // 发送关闭传真机器命令
                                atBRFAXRECEIVEOFF.Send(this.status);
                                status = (int)RXstatus.RXstatusWaitBRFAXRECEVIEOFF2;
                                Systemcommon.SleepTime = SleepTimeSpan.Common;
                                Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
                            }
                            else
                            {
                                // When the settings dialog flag is set, the query fails at once
                                // with code 4003. Otherwise the same code is recorded but the flow
                                // goes on. A receive job returns to waiting for RING; on a network
                                // connection the send-job marker is cleared and the device state
                                // is reset first. For a send job status is left unchanged.
                                if (TopClass.faxsetting.SettingDlgApplyFlg)
                                {
                                    TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 4003.ToString(CultureInfo.CurrentCulture);
                                    return false;
                                }
                                else
                                {
                                    TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 4003.ToString(CultureInfo.CurrentCulture);
                                    if (TopClass.faxsetting.FaxMethod == FaxMethodType.Receive)
                                    {
                                        if (TopClass.faxsetting.ConnectType == FaxConnectType.NetWork)
                                        {
                                            status = (int)RXstatus.RXstatusWaitRING;
                                            Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
                                            InSendNet.InSendJob = false;
                                            // 状态初始化， 等待下一次通信
                                            TopClass.modemdevice.ProcessReset(false);
                                        }
                                        else
                                        {
                                            status = (int)RXstatus.RXstatusWaitRING;
                                            Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
                                        }
                                    }
                                }
                            }
                            break;

                        case AtResult.Ok2:// 发接不管机器是何状态，继续进行发送
                            Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
                            // USB and WinUsb connections opened from the settings dialog use the
                            // NOTSEND variant of the start command, and every other case uses the
                            // normal one. Either way the reply is read in RXstatusWaitBRFAXSTART.
                            if ((TopClass.faxsetting.ConnectType == FaxConnectType.WinUsb || TopClass.faxsetting.ConnectType == FaxConnectType.Usb)
                                && TopClass.faxsetting.SettingDlgApplyFlg)
                            {
                                atBRFAXSTART_NOTSEND.Send(status);
                            }
                            else
                            {
                                atBRFAXSTART.Send(status);
                            }

                            status = (int)RXstatus.RXstatusWaitBRFAXSTART;
                            Systemcommon.SleepTime = SleepTimeSpan.Common;
                            Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitBRFAXSTART:
                    // The Ok branch here repeats, line for line, the branch of
                    // RXstatusWaitBRFAXQUERY taken when receive-off is not set. The two only stay
                    // in step if they are edited together.
                    atResult = this.atbrfaxstartresult.Receive((int)RXstatus.RXstatusWaitBRFAXSTART);
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            if (TopClass.faxsetting.SettingDlgApplyFlg)
                            {
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 4003.ToString(CultureInfo.CurrentCulture);
                                return false;
                            }
                            else
                            {
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 4003.ToString(CultureInfo.CurrentCulture);
                                if (TopClass.faxsetting.FaxMethod == FaxMethodType.Receive)
                                {
                                    if (TopClass.faxsetting.ConnectType == FaxConnectType.NetWork)
                                    {
                                        status = (int)RXstatus.RXstatusWaitRING;
                                        Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
                                        InSendNet.InSendJob = false;
                                        // 状态初始化， 等待下一次通信
                                        TopClass.modemdevice.ProcessReset(false);
                                    }
                                    else
                                    {
                                        status = (int)RXstatus.RXstatusWaitRING;
                                        Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
                                    }
                                }
                            }
                            break;

                        case AtResult.Error:
                            // Error returns false without writing ErrorMessage here, so the caller
                            // sees whatever message was last stored.
                            return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// 进行modem和BRMFaxprint的初始化
        /// </summary>
        /// <returns></returns>
        private bool InitRx2()
        {
            // Serial modem reset chain: ATH, ATZ, ATF, ATE, ATM and ATL, each waiting for OK
            // before the next command. It ends with a DIS query whose reply ParseARx1 reads.
            // Arguments differ from the send path: ATF gets 2 here and 1 in InitTx, and ATE gets
            // (0, 3) here instead of (0, 2).
            switch ((RXstatus)status)
            {
                case RXstatus.RXstatusWaitATH:
                    // 挂机成功
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            this.atz.Send(0, 1);
                            status = (int)RXstatus.RXstatusWaitATZ;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitATZ:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            this.atF.Send(2);
                            status = (int)RXstatus.RXstatusWaitATF;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitATF:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            this.atE.Send(0, 3);
                            status = (int)RXstatus.RXstatusWaitATE;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitATE:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // ATM is tagged with the current state, 4 (RXstatusWaitATE), and ATL
                            // below with 5 (RXstatusWaitATM).
                            this.atM.Send(0, this.status);
                            status = (int)RXstatus.RXstatusWaitATM;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitATM:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            atL.Send(0, status);
                            status = (int)RXstatus.RXstatusWaitATL;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitATL:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            atFdis.SendQuery(status);
                            status = (int)RXstatus.RXstatusWaitFDISQUERY;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                            return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// 解析modem是否支持网传真
        /// </summary>
        /// <returns></returns>
        private bool ParseARx1()
        {
            // Third receive stage. It finishes the serial DIS query by moving into the
            // character-code exchange and routes the class-command reply. It then waits for RING
            // and asks the device for the call's date/time and time zone before handing off to the
            // station-ID request.
            switch ((RXstatus)status)
            {
                case RXstatus.RXstatusWaitFDISQUERY:
                    atResult = atfdisresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            this.atBRFAXCHARCODE.Send((int)RXstatus.RXstatusWaitFDISQUERY);
                            status = (int)RXstatus.RXstatusWaitFAXCHARCODE;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitCLASS:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // Only a network connection continues with the FCR command. A serial
                            // connection goes straight to waiting for RING, with the timeout set
                            // to Unlimit.
                            if (TopClass.faxsetting.ConnectType == FaxConnectType.NetWork)
                            {
                                atFCR.Send(1, status);
                                status = (int)RXstatus.RXstatusWaitFCR;
                            }
                            else
                            {
                                status = (int)RXstatus.RXstatusWaitRING;
                                Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
                            }
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitRING:
                    // StartTime is overwritten on every poll in this state, so it ends up holding
                    // the time of the poll that saw the RING.
                    TopClass.faxJobInfo.StartTime = DateTime.Now;
                    // 等待响铃
                    atResult = atringResult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // 接收到RING命令
                            TopClass.faxJobInfo.waitRingFlg = false;
                            // A failure to send the date/time request is swallowed, so the state
                            // still moves to RXstatusWaitBRFAXRECEIVEDATEANDTIME and the reply is
                            // awaited under the no-response timeout.
                            try
                            {
                                atBRFAXRECEIVEDATEANDTIME.Send(11);
                            }
                            catch
                            {
                                // 不作处理
                            }
                            status = (int)RXstatus.RXstatusWaitBRFAXRECEIVEDATEANDTIME;
                            Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
                            break;
                        case AtResult.Error:
                            // 解析出错
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2007.ToString(CultureInfo.CurrentCulture);
                            return false;
                        // Any other result means no RING yet. waitRingFlg is raised and status
                        // stays as it is, so the next poll keeps waiting.
                        default:
                            TopClass.faxJobInfo.waitRingFlg = true;
                            break;
                    }
                    break;

                // 增加发送时的命令处理

                case RXstatus.RXstatusWaitBRFAXRECEIVEDATEANDTIME:
                    atResult = ATBRFAXRECEIVEDATEANDTIMEresult.Receive((int)RXstatus.RXstatusWaitBRFAXRECEIVEDATEANDTIME);
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // ErrorMessage also carries progress markers, "START" here and "END"
                            // when a job finishes, alongside the state_code failure strings.
                            TopClass.faxJobInfo.ErrorMessage = "START";
                            atBRTIMEZONE.Send(status);
                            status = (int)RXstatus.RXstatusWaitBRTIMEZONE;
                            break;
                        case AtResult.Jump:  
                            // 跳转到等待响铃
                            status = (int)RXstatus.RXstatusWaitRING;
                            // The same reset sequence (RING state, command count 8, unlimited
                            // timeout, ProcessReset(false)) ends a job in the End branch of
                            // RXstatusWaitFDR in DataReceive.
                            NetWork.commandCount = 8;
                            Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
                            TopClass.modemdevice.ProcessReset(false);
                            break;
                        // Error returns false without setting ErrorMessage here.
                        case AtResult.Error:
                            return false;
                            
                    }
                    break;

                case RXstatus.RXstatusWaitBRTIMEZONE:
                    {
                        atResult = ATBRTIMEZONEresult.Receive((int)RXstatus.RXstatusWaitBRTIMEZONE);
                        switch (atResult)
                        {
                            case AtResult.Ok:
                                // No case in this class handles
                                // RXstatusWaitBRSTATIONIDNAMECHARCODE. The next stage that
                                // DataReceive offers status to is classtwobr.ParseARx2.
                                atBRSTATIONIDNAMECHARCODE.Send(status);
                                status = (int)RXstatus.RXstatusWaitBRSTATIONIDNAMECHARCODE;
                                break;

                            case AtResult.Error:
                                return false;
                        }
                        break;
                    }
            }

            return true;
        }

        /// <summary>
        /// 挂机时解析返回值的处理
        /// </summary>
        /// <returns></returns>
        private bool Hungup()
        {
            // 接收Fax文件，并挂机
            switch ((RXstatus)status)
            {
                // After the journal footer reply, this stage sends FCR, FBOR and DIS set in that
                // order, each only after the previous OK; DataReceive's own switch then answers
                // the call. It also closes a job in RXstatusWaitATH0 by resetting back to RING.
                case RXstatus.RXstatusWaitBRFAXJOURNALFOOTER:
                    atResult = ATBRFAXJOURNALNUMOFRECORDresult.Receive3((int)RXstatus.RXstatusWaitBRFAXJOURNALFOOTER);
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            atFCR.Send(1, status);
                            status = (int)RXstatus.RXstatusWaitFCR;
                            break;
                        case AtResult.Error:
                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitFCR:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            atFbor.Send(1, 7);
                            status = (int)RXstatus.RXstatusWaitFBOR;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitFBOR:
                    atResult = this.atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // The DIS set reply is read in RXstatusWaitFDIS by DataReceive's own
                            // switch, which runs right after this method in the same call.
                            atFdis.Send(status);
                            status = (int)RXstatus.RXstatusWaitFDIS;
                            break;

                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitATH0:
                        atResult = this.atOKresult.Receive();
                        switch (atResult)
                        {
                            case AtResult.Ok:
                            // This is the only call in this class that passes true to
                            // ProcessReset; the RING fallbacks elsewhere pass false.
                            TopClass.faxJobInfo.ErrorMessage = "END";
                            
                            TopClass.faxJobInfo.EndTime = DateTime.Now;
                            status = (int)RXstatus.RXstatusWaitRING;
                            // ★★★修改等待无限制（外线每次都是超过5秒会断开的）
                            Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
                            TopClass.modemdevice.ProcessReset(true);
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                            return false;
                        }
                    break;    
            }

            return true;
        }
        #region 新版接受BUG修改...
        /// <summary>
        /// 解析返回的ATX的值
        /// </summary>
        /// <returns></returns>
        private bool recevieoff()
        {
            // Handles the receive-off exchange started by RecevieStatusCheck or by the device
            // status query. The character-code reply triggers the receive-off command, and that
            // command's reply decides the outcome.
            switch ((RXstatus)status)
            {
                case RXstatus.RXstatusWaitBRFAXRECEVIEOFF1:
                    atResult = this.atbrfaxcharcoderesult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            {
                                // 发送退出传真命令BRFaxstar
                                atBRFAXRECEIVEOFF.Send(status);
                                status = (int)RXstatus.RXstatusWaitBRFAXRECEVIEOFF2;
                                break;
                            }
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2007.ToString(CultureInfo.CurrentCulture);
                            return false;
                    }
                    break;

                case RXstatus.RXstatusWaitBRFAXRECEVIEOFF2:
                    atResult = this.ATBRFAXRECEIVEOFFresult.Receive((int)RXstatus.RXstatusWaitBRFAXRECEVIEOFF2);
                    switch (atResult)
                    {
                        // 起动服务时，网传真自动开启
                        case AtResult.Ok:
                            // Ok records code 4004 and keeps status at
                            // RXstatusWaitBRFAXRECEVIEOFF2, so this reply is read again on the
                            // next poll.
                            Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 4004.ToString(CultureInfo.CurrentCulture);
                            break;
                        case AtResult.Error:
                            return false;
                        // Jump sends the start command and moves to RXstatusWaitBRFAXSTART, then
                        // returns false. DataReceive therefore returns false for this poll and
                        // none of the later stages run.
                        case AtResult.Jump:
                            Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
                            atBRFAXSTART.Send(status);
                            status = (int)RXstatus.RXstatusWaitBRFAXSTART;
                            Systemcommon.SleepTime = SleepTimeSpan.Common;
                            Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
                            return false;
                    }
                    break;

            }

            return true;
        }
        #endregion

        #region 继承基类的方法

        /// <summary>
        /// 发送传真数据
        /// </summary>
        public override bool DataSend()
        {
            try
            {
                #region 根据通讯接口初始化 ATZ

                // Each poll first pulls pending input through the receiver, then runs InitTx,
                // ParseATx and the page loop below. All three switch on the same status, so a
                // state set by an earlier stage is checked by a later one in the same call.
                this.receiver.ProcessRead();
                if (!InitTx())
                {
                    return false;
                }

                #endregion 根据发送机器的设置进行初始化

                #region 机器建立起通讯

                if (!ParseATx())
                {
                    return false;
                }

                #endregion

                // 进行一页传真数据的处理
                switch ((TXstatus)status)
                {
                    // Page loop: the dial reply leads to FDT, then the page data, then the OK
                    // after CONNECT, then FET. The FET reply either ends the call or loops back to
                    // FDT for the next page.
                    case TXstatus.TXstatusWaitATDT:
                        // 等待发送 ATD
                        atResult = atdtresult.Receive((int)TXstatus.TXstatusWaitATDT);
                        switch (atResult)
                        {
                            case AtResult.Ok:
                                // 发送 FDT
                                atFdt.Send(9);
                                status = (int)TXstatus.TXstatusWaitFDT;
                                break;

                            case AtResult.Error:
                                // A dial failure returns false without setting ErrorMessage here.
                                return false;
                        }
                        break;

                    case TXstatus.TXstatusWaitFDT:
                        // 等待发送FDT(FDT后进行一页数据的发送处理)
                        atResult = atfdtresult.Receive();
                        switch (atResult)
                        {
                            case AtResult.Ok:
                                // 发送传真数据，等待modem返回的CONNECT
                                data.Send();
                                status = (int)TXstatus.TXstatusWaitCONNECT;
                                break;

                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                                return false;
                        }
                        break;

                    case TXstatus.TXstatusWaitCONNECT:
                        // 等待发送FET,需要告知机器传真文件是否发送完成
                        atResult = atOKresult.Receive();
                        switch (atResult)
                        {
                            case AtResult.Ok:

                                // 发送FET(发送前先判断传真文件是否还有后续的内容)
                                if (data.MorePages())
                                {
                                    // 告知机器还有后续的数据
                                    atFet.Send(0, status);
                                }
                                else
                                {
                                    // Argument 2 is sent when data.MorePages() reports no further
                                    // page, and 0 when it reports one. The FET result object below
                                    // is given the same MorePages answer when it chooses between
                                    // Ok and Loop.
                                    atFet.Send(2, status);
                                }
                                // 等待发送FET
                                status = (int)TXstatus.TXstatusWaitFET;
                                break;

                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);

                                return false;
                        }
                        break;

                    case TXstatus.TXstatusWaitFET:
                        // 等待发送FET处理
                        atResult = atfetresult.Receive(data.MorePages());

                        switch (atResult)
                        {
                            // Ok ends the job: the page count is incremented, ATH is sent, EndTime
                            // is recorded and the connection is closed. Status is not changed, so
                            // it stays TXstatusWaitFET.
                            case AtResult.Ok:

                                // 计数文件页数
                                data.IncrementPageCount();

                                // 发送退出命令
                                atH.Send(0, 13);
                                TopClass.faxJobInfo.EndTime = System.DateTime.Now;
                                TopClass.modemdevice.Closeconnect();
                                break;
                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                                return false;

                            // Loop counts the page just sent and sends FDT again, returning to
                            // TXstatusWaitFDT so the next page goes through FDT, data, CONNECT and
                            // FET. Any other result leaves status unchanged.
                            case AtResult.Loop:
                                data.IncrementPageCount();
                                atFdt.Send(13);
                                status = (int)TXstatus.TXstatusWaitFDT;
                                break;
                            default:
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new MyException(ex.Message);
            }

            return true;
        }

        /// <summary>
        /// 接收传真数据
        /// </summary>
        public override bool DataReceive()
        {
            // Each poll reads pending input and then offers status to the stages in a fixed order:
            // InitRx1, InitRx2, recevieoff, ParseARx1, classtwobr.ParseARx2, Hungup, then the
            // page-receive switch below. A stage acts only on its own states. A state set early in
            // the sequence is seen by later stages in the same call, so moving a stage changes
            // which transitions can complete in one poll. The first stage that returns false ends
            // the call with false.
            try
            {
                // 数据接收处理
                this.receiver.ProcessRead();

                // 网传真监听 recevieoff
                // 进行Modem和BRMFaxprint初始化通讯
                if (!InitRx1())
                {
                    return false;
                }

                // 进行modem状态的初始化（NoClass2测试用）
                if (!InitRx2())
                {
                    return false;
                }
                // 网传真监听
                if (!recevieoff())
                {
                    return false;
                }

                // 解析是否支持接收网传真
                if (!ParseARx1())
                {
                    return false;
                }

                if (!classtwobr.ParseARx2())
                {
                    return false;
                }

                if (!Hungup())
                {
                    return false;
                }


                switch ((RXstatus)status)
                {
                    // Page receipt: the DIS reply leads to ATA under the middle timeout, then FDR.
                    // Each page is then read in RXstatusWaitDC2 before FDR is sent again, until
                    // FDR reports End.
                    case RXstatus.RXstatusWaitFDIS:
                        // 应答发送的DIS
                        atResult = atfdisresult.Receive();
                        switch (atResult)
                        {
                            case AtResult.Ok:
                                // 应答发送传真终端的dis
                                atATA.Send(9);
                                status = (int)RXstatus.RXstatusWaitATA;
                                Systemcommon.TimeoutCount = TimeoutSpan.Middle;
                                break;
                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                                return false;
                        }
                        break;
                    case RXstatus.RXstatusWaitATA:
                        atResult = ataresult.Receive();
                        switch (atResult)
                        {
                            case AtResult.Ok:
                                atFdr.Send(12);
                                status = (int)RXstatus.RXstatusWaitFDR;
                                break;
                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                                return false;
                        }
                        break;
                    case RXstatus.RXstatusWaitFDR             :
                        // 等待DTE发送F开头的命令

                        atResult = this.atFDRResult.Receive();
                        switch (atResult)
                        {
                            case AtResult.Ok:
                                // The short sleep and the data-process timeout apply while page
                                // data arrives. The common timings are restored once the page has
                                // been read.
                                atdc2.Send(13);
                                Systemcommon.SleepTime = SleepTimeSpan.Short;
                                Systemcommon.TimeoutCount = TimeoutSpan.DataProcess;
                                status = (int)RXstatus.RXstatusWaitDC2;
                                break;

                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                                return false;
                            // End means no more pages. The receive timer is closed if one exists,
                            // the resolution list is copied to the job, and the job is marked END
                            // with its end time. The device is then reset to wait for RING.
                            case AtResult.End:
                                if (NetWork.revTimer != null)
                                {
                                    NetWork.revTimer.Close();
                                }
                                TopClass.faxJobInfo.ListReslution = TopClass.faxsetting.ListReslution;
                                TopClass.faxJobInfo.ErrorMessage = "END";
                                TopClass.faxJobInfo.EndTime = DateTime.Now;
                                status = (int)RXstatus.RXstatusWaitRING;
                                NetWork.commandCount = 8;
                                Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
                                TopClass.modemdevice.ProcessReset(false);
                                break;
                        }
                        break;

                    case RXstatus.RXstatusWaitDC2:

                        // 每接收到一页的数据就创建一个Tiff 文件
                        string reslution = TopClass.faxsetting.ListReslution[TopClass.faxsetting.ListReslution.Count - 1];
                        atResult = this.dataresult.Receive((int)RXstatus.RXstatusWaitDC2, reslution);

                        switch (atResult)
                        {
                            case AtResult.Ok:
                                // 接收一页数据，马上写临时文件
                                Log.Write("Receving one page data");
                                // A temp record is written only when the page produced a file
                                // name. RXPdfInt gets a fresh random value from 0 to 99,999,999
                                // for that record.
                                if (!string.IsNullOrEmpty(TopClass.faxJobInfo.RXFileName))
                                {
                                    Random ran = new Random();
                                    TopClass.faxJobInfo.RXPdfInt = ran.Next(100000000);
                                    WriteTemp(TopClass.faxJobInfo, TopClass.faxsetting);
                                }
                                
                                // Whether or not a record was written, FDR is sent again to ask
                                // for the next page, and the common timings are restored.
                                atFdr.Send(14);
                                Systemcommon.SleepTime = SleepTimeSpan.Common;
                                Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
                                status = (int)RXstatus.RXstatusWaitFDR;
                                break;
                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2010.ToString(CultureInfo.CurrentCulture);
                                return false;
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new MyException(ex.Message);
            }

            return true;
        }

        /// <summary>
        /// 添加临时文件
        /// </summary>
        /// <param name="info"></param>
        private void WriteTemp(FaxJobInfo info, FaxSetting faxSetting)
        {
            // Finds the highest series number among existing tempTiff files. Each name is split on
            // '-' without its extension and the second part is parsed as an int; a name with no
            // '-' or a non-numeric second part is ignored. Starting from -1, an empty folder gives
            // series 0. For example, tempTiff-3-X and tempTiff-7-X give 7, so the new file is
            // tempTiff-8-<domain><user>.txt. Directory.GetFiles throws if the PCFaxRx folder does
            // not exist, and DataReceive rethrows that as MyException.
            string[] filesList = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\PCFaxRx", "tempTiff*");
            int serie = -1;
            foreach (string file in filesList)
            {
                string file1 = Path.GetFileNameWithoutExtension(file);
                string[] arr = file1.Split('-');
                if (arr.Length >= 2)
                {
                    // TryParse overwrites num, so only a successful parse can raise serie.
                    int num = serie;
                    if (int.TryParse(arr[1], out num))
                    {
                        if (num >= serie)
                        {
                            serie = num;
                        }
                    }
                }
            }
            // The user's domain and name are appended with no separator. A '-' inside them does
            // not disturb later scans, because only the second part is read as the series.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\PCFaxRx\tempTiff-" + (serie + 1).ToString() + '-' + Environment.UserDomainName + Environment.UserName + ".txt";
            //添加临时文件
            if (!File.Exists(path))
            {
                // If a file with this name already exists, nothing is written. The stream is
                // opened with no sharing and with write-through, so other openers are shut out
                // until it closes.
                using (FileStream file = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None, 8, FileOptions.WriteThrough))
                {
                    using (StreamWriter sw = new StreamWriter(file))
                    {


                        //vbinfo:(文件类,收信日时,相手先名,机器名,文件名,文件类型,页数,Pdf页数,字节数,存储路径)
                        /*
                          Line1      (日付) 接收时间
                          Line2       (发信源)  对方号码 
                          Line3       (宛先)    本机号码  
                          Line4       (機器名）机器型号
                        　Line5      (画像失败) 文件名称
                          Line6       格式
                          Line7       页数
                          Line8       Pdf页数
                          Line9       大小
                        　Line10     保存路径
                         */
                        sw.WriteLine(info.RXDatatime);
                        sw.WriteLine(info.RXFromInfo);
                        // The destination line uses the station-ID name, then the station-ID fax
                        // number, then RecevieName, whichever comes first and is not null or
                        // empty.
                        string toInfo = string.Empty;
                        if (string.IsNullOrEmpty(info.RXStationIdName))
                        {
                            if (string.IsNullOrEmpty(info.RXStationIdFaxNum))
                            {
                                toInfo = info.RecevieName;
                            }
                            else
                            {
                                toInfo = info.RXStationIdFaxNum;
                            }
                        }
                        else
                        {
                            toInfo = info.RXStationIdName;
                        }
                        sw.WriteLine(toInfo);
                        sw.WriteLine(faxSetting.ModelName);
                        sw.WriteLine(info.RXFileName);
                        sw.WriteLine(faxSetting.FaxFileType);
                        sw.WriteLine(info.RXFinishPageCount);
                        if (string.IsNullOrEmpty(info.RXPdfInt.ToString()))
                        {
                            info.RXPdfInt = 0;
                        }
                        sw.WriteLine(info.RXPdfInt);

                        sw.WriteLine(info.RXFinishByte);
                        sw.WriteLine(faxSetting.FaxRXFolder);
                        // After the ten fixed lines comes one line per resolution entry, so the
                        // record's length depends on how many entries ListReslution holds.
                        foreach (string res in faxSetting.ListReslution)
                        {
                            sw.WriteLine(res);
                        }
                        sw.Flush();
                        sw.Close();
                    }
                    file.Close();
                }
                // The finished file is marked hidden, and its other attributes are kept.
                FileAttributes attributres = File.GetAttributes(path);
                File.SetAttributes(path, attributres | FileAttributes.Hidden);
            }
        }

        #endregion

        #region  其他函数


        /// <summary>
        /// OnHDLCFrame, SendID, SendDCS, SendEOP and SendTraining are empty overrides in this
        /// class, so calling any of them has no effect.
        /// </summary>
        public override void OnHDLCFrame()
        {
        }

        public override void SendID(byte octet)
        {
        }

        public override void SendDCS()
        {
        }

        public override void SendEOP()
        {
        }

        public override void SendTraining()
        {
        }

        /// <summary>
        ///  解析DIS
        /// </summary>
        /// <param name="strDIS"></param>
        public override void CheckDIS(string strDIS)
        {
            // Splits the page-size list into DIS: a '-' anywhere selects dash separation,
            // otherwise commas are used. In the dash form, "0-2" is widened to "0-1-2", so DIS
            // becomes {"0","1","2"}. The first two parts are parsed with Convert.ToInt32, which
            // throws FormatException for a non-numeric part. DIS is kept for OnDCS.
            bool chktypeFlg = false;
            //BUG: 网传真 xfaxid- response DIS value1,value2, result=8(need fix another Split symble
            if (strDIS.Contains("-"))
            {
                DIS = strDIS.Split('-');
                // 返回0-2时按0-1-2处理
                if (DIS.Length > 1 && Convert.ToInt32(DIS[0], CultureInfo.InvariantCulture) == 0 && Convert.ToInt32(DIS[1], CultureInfo.InvariantCulture) == 2)
                {
                    string strDIS1 = "0-1-2";
                    DIS = strDIS1.Split('-');
                }
            }
            else
            {
                DIS = strDIS.Split(',');   
            }
            // 相手机器不支持投稿纸张类型
            if (TopClass.faxsetting.FaxMethod == FaxMethodType.Send)
            {
                // Sending checks, by exact string match, that the job's page type appears in DIS:
                // A4 needs "0", B4 "1" and A3 "2". For example, PageType B4 with "0,1" passes,
                // while A3 with "0,1" stores the 2012 code and throws. Page types other than these
                // three never set the flag, so they fail with the 2013 code.
                switch (TopClass.faxsetting.PageType)
                {
                    case FaxPageType.A4:
                        for (int i = 0; i < DIS.Length; i++)
                        {
                            if ("0" == DIS[i])
                            {
                                chktypeFlg = true;
                            }
                        }
                        break;
                    case FaxPageType.B4:
                        for (int i = 0; i < DIS.Length; i++)
                        {
                            if ("1" == DIS[i])
                            {
                                chktypeFlg = true;
                            }
                        }
                        break;
                    case FaxPageType.A3:
                        for (int i = 0; i < DIS.Length; i++)
                        {
                            if ("2" == DIS[i])
                            {
                                chktypeFlg = true;
                            }
                        }
                        break;
                }
                // 投稿纸张类型和机器不符
                if (chktypeFlg == false)// 取出发送传真纸张的大小
                {
                    switch (TopClass.faxsetting.PageType)
                    {
                        case FaxPageType.A4:
                            {
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + (2013).ToString(CultureInfo.CurrentCulture);
                            }
                            break;
                        case FaxPageType.B4:
                            {
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + (2014).ToString(CultureInfo.CurrentCulture);
                            }
                            break;
                        case FaxPageType.A3:
                            {
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + (2012).ToString(CultureInfo.CurrentCulture);
                            }
                            break;
                        default:
                            {
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + (2013).ToString(CultureInfo.CurrentCulture);
                            }
                            break;

                    }

                    // The exception carries the same string stored in ErrorMessage, so the job
                    // record and the exception agree.
                    throw new MyException(TopClass.faxJobInfo.ErrorMessage);
                }
            }
            else// 接受网传真的情况
            {
                // 取出接受机器DIS的纸张
                // 传给的数值为0A4 1B4 2A3（总开关）
                int num = 0;
                // 取出随后的数字

                for (int i = 0; i < DIS.Length; i++)
                {
                    int tempnum;
                    if (int.TryParse(DIS[i], out tempnum))
                    {
                        if (tempnum > num)
                        {
                            num = tempnum;
                        }
                    }
                }
                // ReadOnly is cleared only around the PageType assignment and set again right
                // afterwards.
                TopClass.faxsetting.ReadOnly = false;
                // 2 maps to Unimit, 1 to B4, and anything else (0, or a value above 2) to A4. For
                // example, "0,1" gives 1, so the type is B4.
                if (num == 2)
                {
                    TopClass.faxsetting.PageType = FaxPageType.Unimit;
                }
                else if (num == 1)
                {
                    TopClass.faxsetting.PageType = FaxPageType.B4;
                }
                else
                {
                    TopClass.faxsetting.PageType = FaxPageType.A4;
                }
                TopClass.faxsetting.ReadOnly = true;
            }
            return;
        }

        public override void OnDCS(string strDCS)
        {
            /*
             DCS的完整参数为140,2,3.94,7,76,76,0,0,0,71
             */
            // 改为能进行分割的形式
            string[] valList = strDCS.Split(',');
            // The first character of the first comma field is stored as a byte in VRBuff. With the
            // sample string above, "140" gives the ASCII code of '1', which is 49.
            if (valList.Length != 0)
            {
                Systemcommon.VRBuff = System.Text.Encoding.ASCII.GetBytes(valList[0])[0];//数据压缩方式
            }

            // Width defaults to 1728 and changes only when the third DCS field also appears in DIS
            // from CheckDIS: "1" gives 2048 and "2" gives 2432. With the sample string the third
            // field is "3.94", which matches nothing, so the width stays 1728. Before CheckDIS has
            // run, DIS is null and the default is kept. When DIS has entries, strDCS needs at
            // least three fields for valList[2] to exist.
            int width = 1728;
            bool flag = false;
            // 网传真图片大小自动切换
            if (DIS != null)
            {
                for (int i = 0; i < DIS.Length; i++)
                {
                    if (valList[2] == DIS[i])
                    {
                        flag = true;
                    }
                }
            }

            if (flag)
            {
                switch (valList[2])
                {
                    case "1":
                        width = 2048;
                        break;
                    case "2":
                        width = 2432;
                        break;
                    default:
                        width = 1728;
                        break;
                }
            }
            // The width is written on every call, so each DCS sets it afresh, even back to 1728.
            SystemState.ImageOpreator.ImageWidth = width;
        }
        #endregion
    }
}
