using System;

namespace LorroRio
{
    /// <summary>
    /// Base of the fax state machines (ClassOne, ClassTwo, ClassTwoZero): the state, the command
    /// senders and parsers they share, the device they talk through, and the T.30 frame handlers.
    /// DataReceive/DataSend run once per poll of PCFaxJob.
    /// </summary>
    internal abstract class ModemClass : IDisposable
    {
        public int status;
        public AtResult atResult;

        /// <summary>The job that runs this machine: settings, job info and device.</summary>
        public PCFaxJob TopClass;

        /// <summary>Pages to send.</summary>
        public PageData data = new PageData();

        protected ATZ atz = new ATZ();
        protected ATF atF = new ATF();
        protected ATE atE = new ATE();
        protected ATM atM = new ATM();
        protected ATL atL = new ATL();
        protected ATH atH = new ATH();
        protected ATCLASS atclass = new ATCLASS();
        protected ATDT atDT = new ATDT();
        protected ATA atATA = new ATA();
        protected ATDC2 atdc2 = new ATDC2();
        protected ATFDIS atFdis = new ATFDIS();
        protected ATFCR atFCR = new ATFCR();
        protected ATFBOR atFbor = new ATFBOR();
        protected ATFBO atFbo = new ATFBO();
        protected ATFDR atFdr = new ATFDR();
        protected ATFDT atFdt = new ATFDT();
        protected ATFET atFet = new ATFET();
        protected ATFRH atFrh = new ATFRH();
        protected ATFTH atFth = new ATFTH();
        protected ATFRM atFrm = new ATFRM();
        protected ATFNR atFnr = new ATFNR();
        protected ATFLO atFlo = new ATFLO();
        protected ATFMS atFms = new ATFMS();

        protected ATOKResult atOKresult = new ATOKResult();
        protected ATOKResult ataresult = new ATOKResult();
        protected ATDTResult atdtresult = new ATDTResult();

        /// <summary>HDLC frame received or to send (Class 1).</summary>
        public byte[] mHDLCFrame = new byte[256];
        public int mHDLCFramePtr;
        public int mTrainCorrectCounts;

        protected bool m_bECM;
        protected bool m_b2D;
        protected bool m_bECMSupported;
        protected bool m_bColorSupported;
        protected bool m_bSendPPR;
        protected bool m_bLastPageGood;
        protected int m_ECMFrameCount;
        protected bool m_bGotDIS, m_bGotDCS, m_bGotCFR, m_bGotMCF, m_bGotRTP, m_bGotRTN, m_bGotEOP, m_bGotEOM, m_bGotMPS,
            m_bGotPPR, m_bGotRNR, m_bGotCTC, m_bGotEOR, m_bGotDCN, m_bGotCRP;

        /// <summary>
        /// Class 1 speeds in the order of the DIS bit-rate sets (V.27 ter, V.29, V.33, V.17): bits
        /// per second, the Class 2 bit-rate code, and DCS bits 11-14 (bit 11 high).
        /// </summary>
        public static Cls1Speed[] cls1Speeds =
        {
            new Cls1Speed(2400, 0, 0), new Cls1Speed(4800, 1, 4), new Cls1Speed(7200, 2, 12), new Cls1Speed(9600, 3, 8),
            new Cls1Speed(12000, 4, 6), new Cls1Speed(14400, 5, 2), new Cls1Speed(7200, 2, 13), new Cls1Speed(9600, 3, 9),
            new Cls1Speed(12000, 4, 5), new Cls1Speed(14400, 5, 1)
        };

        /// <summary>Highest Class 2 bit-rate code to send with.</summary>
        protected int m_nSendBaud = 5;

        /// <summary>Bits per second of the speed in use (Class 1).</summary>
        protected int mSpeed;

        protected ModemClass()
        {
            foreach (System.Reflection.FieldInfo f in typeof(ModemClass).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                object value = f.GetValue(this);
                if (value is ATSendCommand)
                {
                    ((ATSendCommand)value).parentClass = this;
                }
                else if (value is ATReceiveCommand)
                {
                    ((ATReceiveCommand)value).parentClass = this;
                }
            }
            data.parentClass = this;
        }

        /// <summary>Reads what the device sent into Systemcommon.</summary>
        public ModemDevice receiver
        {
            get { return TopClass.modemdevice; }
        }

        /// <summary>Writes Systemcommon's command to the device.</summary>
        public ModemDevice sendComand
        {
            get { return TopClass.modemdevice; }
        }

        /// <summary>
        /// Clears what the T.30 frames of the last call have set.
        /// </summary>
        protected void InitFlags()
        {
            m_bGotDIS = m_bGotDCS = m_bGotCFR = m_bGotMCF = m_bGotRTP = m_bGotRTN = m_bGotEOP = m_bGotEOM = m_bGotMPS = false;
            m_bGotPPR = m_bGotRNR = m_bGotCTC = m_bGotEOR = m_bGotDCN = m_bGotCRP = false;
            m_bECM = false;
            m_bSendPPR = false;
            m_bLastPageGood = false;
            m_ECMFrameCount = 0;
        }

        public abstract bool DataSend();

        public abstract bool DataReceive();

        public virtual void OnHDLCFrame() { }
        public virtual void SendID(byte octet) { }
        public virtual void SendDCS() { }
        public virtual void SendEOP() { }
        public virtual void SendTraining() { }
        public virtual void SendCFR() { }
        public virtual void SendFTT() { }
        public virtual void SendMCF() { }
        public virtual void SendPPR() { }
        public virtual void SendDIS() { }
        public virtual void SendSimpleHDLCFrame(byte fcf) { }
        public virtual void CheckDIS(string strDIS) { }
        public virtual void OnDCS(string strDCS) { }
        public virtual void OnDIS() { }
        public virtual void OnDCS() { }
        public virtual void OnCSI() { }
        public virtual void OnCFR() { }
        public virtual void OnMCF() { }
        public virtual void OnRTP() { }
        public virtual void OnRTN() { }
        public virtual void OnFTT() { }
        public virtual void OnEOP() { }
        public virtual void OnEOM() { }
        public virtual void OnMPS() { }
        public virtual void OnDCN() { }
        public virtual void OnPPS() { }
        public virtual void OnPPR() { }
        public virtual void OnRNR() { }
        public virtual void OnRR() { }
        public virtual void OnCRP() { }
        public virtual void OnNSF() { }
        public virtual void OnCTC() { }
        public virtual void OnCTR() { }
        public virtual void OnEOR() { }
        public virtual void OnERR() { }
        public virtual void SendCTR() { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    internal struct Cls1Speed
    {
        public int Speed;
        public int Ndx;
        public int DcsBits;

        public Cls1Speed(int speed, int ndx, int dcsBits)
        {
            Speed = speed;
            Ndx = ndx;
            DcsBits = dcsBits;
        }
    }
}
