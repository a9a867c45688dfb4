/*
 * Drives a fax modem through AT command exchanges as two polled state machines, one for sending
 * and one for receiving, chosen by TopClass.faxsetting.FaxMethod. DeviceClassCheck sets the
 * inherited status field to the start stage and sends the first command. After that, each DataSend
 * or DataReceive call reads pending modem input once and lets the stage helpers check the reply
 * awaited in the current status; on Ok they send the next command and move status forward. An
 * Error reply writes a "stage_code" text into TopClass.faxJobInfo.ErrorMessage and makes the call
 * return false, while any other reply leaves status alone so the next call waits again. CheckDIS
 * must run before OnDCS, because it fills the DIS field that OnDCS compares against.
 */
using System;
using System.Text;
using LorroRio;
using EvvaVel;
using System.Globalization;
using System.Windows.Forms;

namespace LorroRio
{
    internal class ClassTwoZero : ModemClass,IDisposable
    {

        #region ----- Constants, Enums -----


        /// <summary>
        /// Stage numbers for the send path, kept in the inherited int status; each name is the
        /// reply awaited next. The send path runs INIT, ATF, ATE, ATM, ATL, FCLASS, FISQ, FBO, FCR,
        /// FNR, FIS, FLO, ATDT, FDT, DATA, and goes from DATA back to FDT for each further page.
        /// The values overlap with RXstatus, so the same status number means a different stage
        /// depending on FaxMethod.
        /// </summary>
        private enum TXstatus
        {
            TXstatusWaitINIT, //0
            TXstatusWaitATZ,//1
            TXstatusWaitATF,//2
            TXstatusWaitATE,//3
            TXstatusWaitATM,//4
            TXstatusWaitATL,//5
            TXstatusFCLASS,//6
            TXstatusWaitFISQ,//7
            TXstatusWaitFIS,//8
            TXstatusWaitFBO,//9
            TXstatusWaitFCR,//10
            TXstatusWaitFNR,//11
            TXstatusWaitFLO,//12
            TXstatusWaitATDT,//13
            TXstatusWaitFDT,//14
            TXstatusWaitDATA,//15
        }

        /// <summary>
        /// Stage numbers for the receive path, sharing the same status field. The order used is
        /// INIT, ATH, ATZ, ATF, ATE, ATM, ATL, FISQUERY, CLASS, RING, FBO, FCR, FNR, FLO, FMS, FIS,
        /// ATA, FDR, then Data and FDR in turn for each page, ATH2, and back to RING, so enum order
        /// is not transition order.
        /// </summary>
        private enum RXstatus
        {
            RXstatusWaitINIT,//0
            RXstatusWaitATH,//1
            RXstatusWaitATZ,//2
            RXstatusWaitATF,//3
            RXstatusWaitATE,//4
            RXstatusWaitATM,//5
            RXstatusWaitATL,//6
            RXstatusWaitRING,//7
            RXstatusWaitFCR,//8
            RXstatusWaitFBO,//9
            RXstatusWaitFISQUERY,//10
            RXstatusWaitFIS,//11
            RXstatusWaitFNR,//12
            RXstatusWaitFLO,//13
            RXstatusWaitFMS,//14
            RXstatusWaitATA,//15
            RXstatusWaitFDR,//16
            RXstatusWaitData,//17
            RXstatusWaitATH2,//18
            /// <summary>
            /// Has the value 19 although it is reached right after RXstatusWaitFISQUERY, so an
            /// error raised here begins with "19_".
            /// </summary>
            RXstatusWaitCLASS,
        }


 
        #endregion

        #region --- Variable ---

        /// <summary>
        /// Within this class this instance is used for SendQuery calls; atFIS below is a second,
        /// separate instance used for Send, and the two fields differ only in letter case.
        /// </summary>
        public ATFIS atFis = new ATFIS();
        /// <summary>
        /// Reply parsers and command helpers held for the whole session; the constructor links each
        /// to this instance and Dispose releases each one.
        /// </summary>
        ATFDRResult atfdrresult = new ATFDRResult();
        ATFDTResult atfdtresult = new ATFDTResult();
        ATRINGResult atringResult = new ATRINGResult();
        ATFIS atFIS = new ATFIS();
        DataSendResult datasendresult = new DataSendResult();
        PageDataResult dataresult = new PageDataResult();
        ATFISResult atfisresult = new ATFISResult();
        /// <summary>
        /// Capability codes from the last string given to CheckDIS, kept as strings such as "0",
        /// "1", "2"; OnDCS reads it, so it is null until CheckDIS has run.
        /// </summary>
        string[] DIS;

        #endregion 

        /// <summary>
        /// Links every helper to this instance through parentClass; no command is sent until
        /// DeviceClassCheck is called.
        /// </summary>
        public ClassTwoZero()
        {
          
            atfdrresult.parentClass = this;
            atfdtresult.parentClass = this;
            atFIS.parentClass = this;
            datasendresult.parentClass = this;
            dataresult.parentClass = this;
            atfisresult.parentClass = this;
            atringResult.parentClass = this;
            atFis.parentClass = this;

        }

        /// <summary>
        /// Each helper is disposed and its field set to null, so a second Dispose(true) skips them;
        /// base.Dispose runs last whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (atfdrresult != null)
                {
                    atfdrresult.Dispose();
                    atfdrresult = null;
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
                if (datasendresult != null)
                {
                    datasendresult.Dispose();
                    datasendresult = null;
                }
                if (atfisresult != null)
                {
                    atfisresult.Dispose();
                    atfisresult = null;
                }
                if (atFIS != null)
                {
                    atFIS.Dispose();
                    atFIS = null;
                }
                if (atringResult != null)
                {
                    atringResult.Dispose();
                    atringResult = null;
                }
                if (atFis != null)
                {
                    atFis.Dispose();
                    atFis = null;
                }
            }

            base.Dispose(disposing);
        }


        #region ----- All Interface Function -----

        /// <summary>
        /// Must run before the first DataSend or DataReceive: it puts status at the start stage for
        /// the chosen direction, resets pacing, and sends the first command, whose OK is then
        /// awaited by InitTx or InitRx.
        /// </summary>
        public bool DeviceClassCheck()
        {
            try
            {
                if (TopClass.faxsetting.FaxMethod==FaxMethodType.Receive)
                {
                    status = (int)RXstatus.RXstatusWaitINIT;
                }
                else
                {
                    status = (int)TXstatus.TXstatusWaitINIT;
                }
                // Later stages change these shared pacing values (DataReceive lengthens both while
                // page data flows and restores them after), so starting here returns both to their
                // base values.
                Systemcommon.SleepTime = SleepTimeSpan.Common;
                Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
              
                // TXstatusWaitINIT is 0, the same number as RXstatusWaitINIT, so both directions
                // send the same argument; the method returns whatever Send reports.
                return atclass.Send((int)TXstatus.TXstatusWaitINIT);
            }
            catch (Exception e)
            {
                // The failure is logged with its stack trace and rethrown as MyException carrying
                // only the message, so callers see one exception type; DataSend and DataReceive
                // follow the same pattern.
                Log.Write(e.Message.ToString() + e.StackTrace.ToString());
                throw new MyException(e.Message);
            }
        }

        /// <summary>
        /// Runs one send-side setup step per call, from INIT through FCLASS. Only the case matching
        /// status acts: it reads the OK reply, and on Ok sends the next command and advances
        /// status. It returns true when status is outside its cases, which lets DataSend go on to
        /// ParseATx in the same pass.
        /// </summary>
        private bool InitTx()
        {
            
            switch ((TXstatus)status)
            {
                case TXstatus.TXstatusWaitINIT:
                    // Any result other than Ok or Error falls to default, leaving status unchanged
                    // so the next DataSend call reads this stage again.
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // From INIT the path goes straight to WaitATF after sending atF with
                            // 0.
                            atF.Send(0);
                            status = (int)TXstatus.TXstatusWaitATF;
                            break;
                        case AtResult.Error:
                            // Example: failing at stage 0 gives "0_" followed by the
                            // ID_ERR_INIT_FAIL number; status is an int, so the prefix is the
                            // stage number.
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_FAIL).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;



                case TXstatus.TXstatusWaitATZ:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            atF.Send(1);
                            status = (int)TXstatus.TXstatusWaitATF;
                            break;
                        case AtResult.Error:
                         
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;

                case TXstatus.TXstatusWaitATF:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // The send path passes (0, 2) here; the receive path passes (0, 3) at
                            // its matching step.
                            atE.Send(0, 2);
                            status = (int)TXstatus.TXstatusWaitATE;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case TXstatus.TXstatusWaitATE:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // The second argument is the current stage number, 3.
                            atM.Send(0, (int)TXstatus.TXstatusWaitATE);
                            status = (int)TXstatus.TXstatusWaitATM;
                            break;
                        case AtResult.Error:
                             TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case TXstatus.TXstatusWaitATM:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // The second argument is the current stage number, 4.
                            atL.Send(0, (int)TXstatus.TXstatusWaitATM);
                            status = (int)TXstatus.TXstatusWaitATL;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case TXstatus.TXstatusWaitATL:
                  
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:                       
                            // The class command goes out a second time here, after the one from
                            // DeviceClassCheck; its OK is what TXstatusFCLASS waits for.
                            atclass.Send((int)TXstatus.TXstatusWaitATL);
                            status = (int)TXstatus.TXstatusFCLASS;
                                               
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case TXstatus.TXstatusFCLASS:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // The query goes through atFis with 6, the same number the receive
                            // path passes through RXstatusWaitATL when it ends its own setup.
                            atFis.SendQuery(6);
                            status = (int)TXstatus.TXstatusWaitFISQ;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_FAIL).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
    
            }
            // Returning true for statuses outside these cases is what lets later stages run; only
            // an Error reply stops the pass.
            return true;
        }

        private bool ParseATx()
        {
            // Second send-side block, FISQ through FIS, with the same Ok, Error and wait rules.
            // DataSend calls it right after InitTx in the same pass, so when InitTx has just moved
            // status to WaitFISQ that stage is checked here without waiting for another call.
            switch ((TXstatus)status)
            {
                case TXstatus.TXstatusWaitFISQ:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // Passes the current stage number, 7, as the second argument.
                            atFbo.Send(0, (int)TXstatus.TXstatusWaitFISQ);
                            status = (int)TXstatus.TXstatusWaitFBO;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case TXstatus.TXstatusWaitFBO:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // Passes the current stage number, 9, as the second argument.
                            atFCR.Send(1, (int)TXstatus.TXstatusWaitFBO);
                            status = (int)TXstatus.TXstatusWaitFCR;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case TXstatus.TXstatusWaitFCR:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // The send path passes 10 here; the receive path passes 8 to atFnr at
                            // its matching step.
                            atFnr.Send(10);
                            status = (int)TXstatus.TXstatusWaitFNR;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case TXstatus.TXstatusWaitFNR:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // This Send goes through atFIS, the capitalised instance, with the
                            // stage number 11.
                            atFIS.Send((int)TXstatus.TXstatusWaitFNR);
                            status = (int)TXstatus.TXstatusWaitFIS;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case TXstatus.TXstatusWaitFIS:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // Leads to WaitFLO, which only the switch inside DataSend handles.
                            atFlo.Send(2, (int)TXstatus.TXstatusWaitFIS);
                            status = (int)TXstatus.TXstatusWaitFLO;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() +"_"+ ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
              
            }
            // True also when status is past these stages, so DataSend's own switch runs next.
            return true;

        }

        private bool InitRx()
        {
            // Receive-side setup, from INIT through ATL, with the same Ok, Error and wait rules as
            // InitTx. Unlike the send path it passes through WaitATH and WaitATZ before the ATF
            // step.
            switch ((RXstatus)status)
            {
                case RXstatus.RXstatusWaitINIT:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // The first command after the initial OK is atH with (0, 0).
                            atH.Send(0, 0);
                            status = (int)RXstatus.RXstatusWaitATH;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_FAIL).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case RXstatus.RXstatusWaitATH:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // atz gets (0, 1) and its OK moves setup on to WaitATF.
                            atz.Send(0, 1);
                            status = (int)RXstatus.RXstatusWaitATZ;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case RXstatus.RXstatusWaitATZ:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // The receive path passes 2 to atF here; the send path passes 0.
                            atF.Send(2);
                            status = (int)RXstatus.RXstatusWaitATF;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case RXstatus.RXstatusWaitATF:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            atE.Send(0, 3);
                            status = (int)RXstatus.RXstatusWaitATE;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case RXstatus.RXstatusWaitATE:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // Passes the current stage number, 4, as the second argument.
                            atM.Send(0, (int)RXstatus.RXstatusWaitATE);
                            status = (int)RXstatus.RXstatusWaitATM;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case RXstatus.RXstatusWaitATM:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // Passes the current stage number, 5, as the second argument.
                            atL.Send(0, (int)RXstatus.RXstatusWaitATM);
                            status = (int)RXstatus.RXstatusWaitATL;

                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case RXstatus.RXstatusWaitATL:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // Ends setup by querying through atFis with 6; the reply to this query
                            // is read by atfisresult in ParseARx rather than by atOKresult.
                            atFis.SendQuery((int)RXstatus.RXstatusWaitATL);
                            status = (int)RXstatus.RXstatusWaitFISQUERY;
                        
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
            }
            return true;
        }
         //receive
        private bool ParseARx()
        {
            // Runs the receive stages from the query reply up to WaitFMS. WaitRING is the stage
            // where the receive path idles between calls, since Hungup returns status there after
            // each call ends and setup is not repeated.
            switch ((RXstatus)status)
            {
                case RXstatus.RXstatusWaitFISQUERY:
                    // The query reply has its own parser, so this stage does not accept a plain OK
                    // through atOKresult.
                    atResult = atfisresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // The class command is sent with the stage number 10 and its OK is
                            // awaited in WaitCLASS.
                            atclass.Send((int)RXstatus.RXstatusWaitFISQUERY);
                            status = (int)RXstatus.RXstatusWaitCLASS;

                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
             
                case RXstatus.RXstatusWaitCLASS:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // No command is sent on entering WaitRING; later passes only watch for
                            // an incoming ring through atringResult.
                            status = (int)RXstatus.RXstatusWaitRING;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_FAIL).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case RXstatus.RXstatusWaitRING:

                    atResult = atringResult.Receive();

                    // Set on every pass at this stage, whatever Receive returned, so the timeout
                    // value during ring waiting is NoResponse after each check.
                    Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // A ring reported as Ok starts the answer setup, passing the stage
                            // number 7.
                            atFbo.Send(0, (int)RXstatus.RXstatusWaitRING);
                            status = (int)RXstatus.RXstatusWaitFBO;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString( CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;

                    }
                    break;
                case RXstatus.RXstatusWaitFBO:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // Passes (int)TXstatus.TXstatusWaitFBO, which is 9, the same number as
                            // RXstatusWaitFBO.
                            atFCR.Send(1, (int)TXstatus.TXstatusWaitFBO);
                            status = (int)RXstatus.RXstatusWaitFCR;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case RXstatus.RXstatusWaitFCR:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // The receive path passes 8 to atFnr; the send path passes 10.
                            atFnr.Send(8);
                            status = (int)RXstatus.RXstatusWaitFNR;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case RXstatus.RXstatusWaitFNR:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // Passes the current stage number, 12, as the second argument.
                            atFlo.Send(2, (int)RXstatus.RXstatusWaitFNR);
                            status = (int)RXstatus.RXstatusWaitFLO;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;
                case RXstatus.RXstatusWaitFLO:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            // atFms is sent with 13 and leads to WaitFMS, which the switch inside
                            // DataReceive handles.
                            atFms.Send(13);
                            status = (int)RXstatus.RXstatusWaitFMS;
                            break;
                        case AtResult.Error:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;         
            }
            return true;
        }

        private bool Hungup()
        {
            // Acts only in WaitATH2, which DataReceive sets once the FDR reply reports End. On Ok
            // it records the end time and puts status back to WaitRING for the next incoming call;
            // for any other stage it returns true and does nothing.
            switch ((RXstatus)status)
            {
                case RXstatus.RXstatusWaitATH2:
                    atResult = atOKresult.Receive();
                    switch (atResult)
                    {
                        case AtResult.Ok:
                            status = (int)RXstatus.RXstatusWaitRING;
                            TopClass.faxJobInfo.EndTime = DateTime.Now;
                            Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
                            break;
                        case AtResult.Error:
                            // A failed hang-up is reported with ID_ERR_HUNGUP_FAIL rather than the
                            // setup codes.
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_HUNGUP_FAIL).ToString(CultureInfo.CurrentCulture);
                            return false;
                        default:
                            break;
                    }
                    break;

            }
            return true;
        }

        /// <summary>
        /// One polling pass of the send path: read input, run InitTx, then ParseATx, then the
        /// dialling and page stages below. Each block checks status after the block before it may
        /// have moved it, so one pass can advance more than one stage when replies are already
        /// waiting. A false return means ErrorMessage may hold the reason; the caller decides
        /// whether to stop.
        /// </summary>
        public override bool DataSend()
        {
            try
            {
                // Read once per pass, before any Receive call in the three blocks examines the
                // reply.
                receiver.ProcessRead();
                if (!InitTx())
                {
                    return false;
                }
                if (!ParseATx())
                {
                    return false;
                }
                switch ((TXstatus)status)
                {
                    case TXstatus.TXstatusWaitFLO:
                        atResult = atOKresult.Receive();
                        switch (atResult)
                        {
                            case AtResult.Ok:
                                // The fax file is read before dialling, so page data is ready when
                                // FDT succeeds.
                                data.ReadInFaxFile();
                                // atDT is sent with 12, the number of the stage just completed.
                                atDT.Send(12);
                                status = (int)TXstatus.TXstatusWaitATDT;
                                break;
                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_INIT_STATE).ToString(CultureInfo.CurrentCulture);
                                return false;
                            default:
                                break;
                        }
                        break;
                    case TXstatus.TXstatusWaitATDT:
                        // atdtresult is given 13, the WaitATDT stage number.
                        atResult = atdtresult.Receive(13);
                        switch (atResult)
                        {
                            case AtResult.Ok:
                                atFdt.Send(13);
                                status = (int)TXstatus.TXstatusWaitFDT;
                                break;
                            case AtResult.Error:
                                // This failure returns false without writing ErrorMessage here.
                                return false;
                            default:
                                break;

                        }
                        break;
                    case TXstatus.TXstatusWaitFDT:
                        atResult = atfdtresult.Receive();

                        switch (atResult)
                        {
                            case AtResult.Ok:
                                data.Send();
                                status = (int)TXstatus.TXstatusWaitDATA;
                                break;
                            case AtResult.Error:
                                // The literal code 2008 is appended instead of a FaxError member,
                                // giving "14_2008".
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2008.ToString(CultureInfo.CurrentCulture);
                                return false;
                            default:
                                break;
                        }
                        break;
                    case TXstatus.TXstatusWaitDATA:
                        // The parser is told whether more pages follow; Ok means the job ends,
                        // Loop means another page is to be sent.
                        atResult = datasendresult.Receive(data.MorePages());

                        switch (atResult)
                        {
                            // The last page is counted, the end time stamped and the connection
                            // closed; status stays at WaitDATA.
                            case AtResult.Ok:
                                data.IncrementPageCount();
                                TopClass.faxJobInfo.EndTime = DateTime.Now;
                                TopClass.modemdevice.Closeconnect();
                                break;
                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_SEND_FAIL).ToString(CultureInfo.CurrentCulture);
                                return false;
                            // Each further page is counted and atFdt is sent with 15, sending
                            // status back to WaitFDT, so pages repeat FDT then DATA until Ok
                            // arrives.
                            case AtResult.Loop:
                                data.IncrementPageCount();
                                atFdt.Send(15);
                                status = (int)TXstatus.TXstatusWaitFDT;
                                break;
                            default:
                                break;
                        }
                        break;

                }
                // True after any stage that did not fail, including when a reply is still awaited.
                return true;
            }
            catch (Exception e)
            {
                Log.Write(e.Message.ToString() + e.StackTrace.ToString());
                throw new MyException(e.Message);
            }
        }

        public override bool DataReceive()
        {
            // One polling pass of the receive path: read input, then InitRx, ParseARx, Hungup, and
            // the answer and page stages below. Hungup runs after ParseARx, so a return to
            // WaitRING made by Hungup is first watched on the next pass.
            try
            {
                receiver.ProcessRead();
                if (!InitRx())
                {
                   
                    return false;
                }
                if (!ParseARx())
                {
                   
                    return false;
                }
                if (!Hungup())
                {
                  
                    return false;
                }
                switch ((RXstatus)status)
                {
                   
                    case RXstatus.RXstatusWaitFMS:
                        atResult = atOKresult.Receive();
                        switch (atResult)
                        {
                            case AtResult.Ok:
                                // From WaitFMS the receiver sends atFIS with 14 before answering.
                                atFIS.Send((int)RXstatus.RXstatusWaitFMS);
                                status = (int)RXstatus.RXstatusWaitFIS;
                                break;
                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2008.ToString(CultureInfo.CurrentCulture);
                                return false;
                            default:
                                break;
                        }
                        break;
                    case RXstatus.RXstatusWaitFIS:
                        atResult = atOKresult.Receive();
                        switch (atResult)
                        {
                            case AtResult.Ok:
                                // atATA is sent with 11, and the timeout is raised to Middle while
                                // the answer is awaited.
                                atATA.Send(11);
                                status = (int)RXstatus.RXstatusWaitATA;
                                Systemcommon.TimeoutCount = TimeoutSpan.Middle;
                                break;
                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2008.ToString(CultureInfo.CurrentCulture);
                                return false;
                          
                            default:
                                break;
                        }
                        break;
                    case RXstatus.RXstatusWaitATA:

                        // ataresult reads the reply to the answer command; Ok moves on to atFdr
                        // with 15.
                        atResult = ataresult.Receive();

                        switch (atResult)
                        {
                            case AtResult.Ok:
                                atFdr.Send(15);
                                status = (int)RXstatus.RXstatusWaitFDR;


                                break;
                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2008.ToString(CultureInfo.CurrentCulture);
                                return false;
                            default:
                                break;

                        }
                        break;
                    case RXstatus.RXstatusWaitFDR:
                        
                        // The FDR reply decides what follows: Ok starts a page's data, End hangs
                        // up, Loop asks again, Error stops with code 2009.
                        atResult = atfdrresult.Receive();
                        

                        switch (atResult)
                        {
                            case AtResult.Ok:
                                // Page data is awaited with a longer sleep and the DataProcess
                                // timeout, both restored once the data stage ends.
                                atdc2.Send(16);
                                status = (int)RXstatus.RXstatusWaitData;
                                Systemcommon.SleepTime = SleepTimeSpan.Long;
                                Systemcommon.TimeoutCount = TimeoutSpan.DataProcess;
                                break;
                            case AtResult.Error:
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2009.ToString(CultureInfo.CurrentCulture);
                                return false;
                            case AtResult.End:
                                // On End, atH is sent with (0, 16) and Hungup handles the OK in
                                // WaitATH2 on a later pass.
                                atH.Send(0, 16);
                                status = (int)RXstatus.RXstatusWaitATH2;

                                break;
                            case AtResult.Loop:
                                // Loop resends atFdr with 16 and stays in WaitFDR, so the next
                                // pass reads its reply.
                                atFdr.Send(16);
                                status = (int)RXstatus.RXstatusWaitFDR;
                                break;
                            default:
                                break;

                        }
                        break;
                    case RXstatus.RXstatusWaitData:

                        // The page data reply is read with stage number 17 and an empty second
                        // argument.
                        atResult = dataresult.Receive(17, "");

                        switch (atResult)
                        {
                            case AtResult.Ok:
                                // After each page atFdr is sent with 17 and the pacing set by
                                // DeviceClassCheck is restored, so pages alternate WaitFDR and
                                // WaitData until FDR reports End.
                                atFdr.Send(17);
                                status = (int)RXstatus.RXstatusWaitFDR;
                                Systemcommon.SleepTime = SleepTimeSpan.Common;
                                Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
                                break;
                            case AtResult.Error:
                                // Page data failures are reported with the literal code 2010, for
                                // example "17_2010".
                                TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + 2010.ToString(CultureInfo.CurrentCulture);
                                return false;
                            default:
                                break;

                        }
                        break;
                    
                }
                return true;
            }
            catch (Exception e)
            {
                Log.Write(e.Message.ToString() + e.StackTrace.ToString());
                throw new MyException(e.Message);
            }
        }

        /// <summary>
        /// This override and the four after it have empty bodies, so calls through ModemClass do
        /// nothing here; the AT command stages above carry the whole exchange.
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
        /// Parses the capability codes into DIS. When sending, it checks that the configured page
        /// type's code is present and throws MyException if not; when receiving, it picks the page
        /// type from the highest code.
        /// </summary>
        public override void CheckDIS(string strDIS)
        {
            bool checkOk = false;

            // A dash form is split on '-'; a list form is split on ','.
            if (strDIS.Contains("-") == true)
            {

                DIS = strDIS.Split('-');
                if ((DIS.Length > 1))
                {
                    // Only the pair 0 then 2 is widened: "0-2" becomes {"0","1","2"}, so code 1
                    // also counts as supported. Any other dash form such as "0-1" stays as split;
                    // a non-numeric first or second part makes Convert.ToInt32 throw
                    // FormatException.
                    if ((Convert.ToInt32(DIS[0], CultureInfo.InvariantCulture) == 0) &&
                        (Convert.ToInt32(DIS[1], CultureInfo.InvariantCulture) == 2))
                    {
                        string strTemp = "0-1-2";
                        DIS = strTemp.Split('-');
                    }
                }
            }
            else
            {
                // Example: "0,1" gives {"0","1"}; entries keep any spaces, so " 1" does not equal
                // "1" in the send check below.
                DIS = strDIS.Split(',');
            }
            // Sending requires an exact string match: A4 needs "0", B4 needs "1", A3 needs "2".
            // Example: DIS {"0","1"} with PageType A3 leaves checkOk false.
            if (TopClass.faxsetting.FaxMethod == FaxMethodType.Send)
            {
                switch(TopClass.faxsetting.PageType)
                {
                    case FaxPageType.A4:
                        for (int i = 0; i < DIS.Length; i++)
                        {
                            if ("0" == DIS[i])
                            {
                                checkOk = true;
                            }
                        }
                        break;
                    case FaxPageType.B4:
                        for (int i = 0; i < DIS.Length; i++)
                        {
                            if ("1" == DIS[i])
                            {
                                checkOk = true;
                            }
                        }
                        break;
                    case FaxPageType.A3:
                        for (int i = 0; i < DIS.Length; i++)
                        {
                            if ("2" == DIS[i])
                            {
                                checkOk = true;
                            }
                        }
                        break;
                }
                // A missing code writes the page type's error into ErrorMessage and throws it as
                // MyException, so DataSend's stages do not go on for an unsupported size.
                if (!checkOk)
                {
                    switch(TopClass.faxsetting.PageType)
                    {
                        case FaxPageType.A4:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_A4).ToString(CultureInfo.CurrentCulture);
                            break;
                        case FaxPageType.B4:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_B4).ToString(CultureInfo.CurrentCulture);
                            break;
                        case FaxPageType.A3:
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_A3).ToString(CultureInfo.CurrentCulture);
                            break;
                        default:
                            // Any other page type is reported with the A4 error code.
                            TopClass.faxJobInfo.ErrorMessage = status.ToString() + "_" + ((int)FaxError.ID_ERR_A4).ToString(CultureInfo.CurrentCulture);
                            break;

                    }
                    throw new MyException(TopClass.faxJobInfo.ErrorMessage);
                }
            }
            else
            {
                // Receiving takes the highest parsable code; entries that do not parse are skipped
                // and values below 0 never win, so pagetype stays 0 for an empty or all-text list.
                // int.TryParse accepts surrounding spaces, so " 2" counts here.
                int pagetype = 0;
                for (int i = 0; i < DIS.Length; i++)
                {
                    int temp;
                    if (int.TryParse(DIS[i], out temp))
                    {
                        if (temp > pagetype)
                        {
                            pagetype = temp;
                        }
                    }
                }
                // The setting is opened for writing only around this assignment and set read-only
                // again afterwards.
                TopClass.faxsetting.ReadOnly = false;
                // Example: {"0","1"} gives 1, so B4; {"0","1","2"} gives 2, so Unimit; a highest
                // code of 3 or more falls to default and gives A4.
                switch(pagetype)
                {
                    case 2:
                        TopClass.faxsetting.PageType = FaxPageType.Unimit;
                        break;
                    case 1:
                        TopClass.faxsetting.PageType = FaxPageType.B4;
                        break;
                    default:
                        TopClass.faxsetting.PageType = FaxPageType.A4;
                        break;
                }
                TopClass.faxsetting.ReadOnly = true;
            }
        }
   
        /// <summary>
        /// Reads the negotiated parameters: the first field's first character is stored in
        /// Systemcommon.VRBuff and the third field sets the image width. Needs at least three
        /// fields, and DIS must already be filled by CheckDIS or the loop below throws
        /// NullReferenceException.
        /// </summary>
        public override void OnDCS(string strDCS)
        {
            string[] DCS = strDCS.Split(',');

            if (DCS.Length != 0)
            {
                // Stores the ASCII byte of the first character, for example "1" gives 49; an empty
                // first field leaves GetBytes with no bytes and the index throws
                // IndexOutOfRangeException.
                Systemcommon.VRBuff = Encoding.ASCII.GetBytes(DCS[0])[0];

            }
            bool check = false;
            // The width only changes when DCS[2] appears in DIS, using the same codes CheckDIS
            // maps to A4, B4 and A3.
            for (int i = 0; i < DIS.Length; i++)
            {
                if (DCS[2] == DIS[i])
                {
                    check = true;
                }
            }
            // 1728 is kept when DCS[2] is not among the DIS codes or is not "1" or "2".
            int iWidth = 1728;
            if (check)
            {
                // Example: DCS "1,3,2" with DIS {"0","1","2"} gives 2432; with DIS {"0","1"} the
                // code is not found and 1728 is used.
                switch (DCS[2])
                {
                    case "1":
                        iWidth = 2048;
                        break;
                    case "2":
                        iWidth = 2432;
                        break;
                    default:
                        iWidth = 1728;
                        break;
                }
            }
            // The chosen width is written to the shared image operator each time a DCS arrives.
            SystemState.ImageOpreator.ImageWidth = iWidth;


        }

        #endregion



    }

  
}
