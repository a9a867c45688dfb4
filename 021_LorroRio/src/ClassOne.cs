/*
 * Runs a fax send or receive session as a polled state machine over AT-command helper objects
 * inherited from ModemClass, and builds and parses the T.30 HDLC control frames exchanged during
 * it. DataSend and DataReceive are the entry points: each call lets the receiver read pending
 * modem output, then passes the shared int status through a chain of stage methods, each of which
 * checks the reply to the last command, sends the next one and moves status on, or returns false
 * to stop. Whether status holds a TXstatus or an RXstatus value depends on
 * TopClass.faxsetting.FaxMethod, which DeviceClassCheck reads when it sets the starting state.
 * Incoming frames reach OnHDLCFrame, which dispatches on the control field to On* handlers; these
 * set the m_bGot* flags and negotiated parameters that the stage methods read later, while the
 * Send* methods assemble outgoing frames in mHDLCFrame and push them into Systemcommon.SndBuff.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading;
using EvvaVel;

namespace LorroRio
{
	internal class ClassOne : ModemClass, IDisposable
	{
		/// <summary>
		/// Send-side states. Most members are set right after the matching command has been sent,
		/// so the state names the reply expected next. The numeric values are also passed as the
		/// second argument to the command objects' Send calls and written into error messages, so
		/// reordering members changes both.
		/// </summary>
		enum TXstatus
		{
			TXstatusWaitINIT,
			TXstatusWaitATZ,
			TXstatusWaitATF,
			TXstatusWaitATE,
			TXstatusWaitATM,
			TXstatusWaitATL,

			TXstatusFCLASS,
			TXstatusWaitATDT,
			TXstatusWaitFRH,
			TXstatusWaitFTH,
			TXstatusWaitFTM,
			TXstatusWaitFRH2,
			TXstatusWaitFRS,
			TXstatusWaitFTM2,
			TXstatusWaitCONNECT,
			TXstatusWaitFTH2,
			TXstatusWaitFRH3,
			TXstatusWaitFTH3,
			TXstatusWaitAH0

		}

		/// <summary>
		/// Receive-side states, stored in the same int status field as TXstatus, so the numbers
		/// overlap: 0 is both TXstatusWaitINIT and RXstatusWaitINIT. The fax method decides which
		/// enum a given value is read as.
		/// </summary>
		enum RXstatus
		{
			RXstatusWaitINIT,
			RXstatusWaitATH,
			RXstatusWaitATZ,
			RXstatusWaitATF,
			RXstatusWaitATE,
			RXstatusWaitATM,
			RXstatusWaitATL,
			RXstatusFCLASS,

			RXstatusWaitRING,
			RXstatusWaitATA,
			RXstatusWaitFRH,
			RXstatusWaitFRM,
			RXstatusWaitFTH,
			RXstatusWaitCFR,
			RXstatusWaitFRM2,
			RXstatusWaitFRH2,
			RXstatusWaitFTH2,
			RXstatusWaitCFR2,
			RXstatusWaitFRH3,
			RXstatusWaitAH0
		}

		/// <summary>
		/// Bounds bSupported and the index loops over cls1Speeds in OnDIS, OnDCS and OnCTC; OnDIS
		/// indexes cls1Speeds up to 9, so that table needs at least this many entries.
		/// </summary>
		static int MAX_CLS1SPEEDS = 10;

		/// <summary>
		/// Reply parsers and the +FTM command object; each gets parentClass set to this in the
		/// constructor so it can reach this instance, and each is disposed in Dispose.
		/// </summary>
		ATFTM atFTM = new ATFTM();
		ATFRMResult atfrmresult = new ATFRMResult();
		ATFRHResult atfrhresult = new ATFRHResult();
		ATRINGResult atringResult = new ATRINGResult();
		ATFTHResult atfthresult = new ATFTHResult();
		ATFTMResult atftmresult = new ATFTMResult();

	  /// <summary>
	  /// Index into cls1Speeds for the current line speed; set from the DIS when sending, from the
	  /// DCS or a CTC when receiving, and used for the DCS speed bits, the training length and
	  /// rereading bad ECM frames.
	  /// </summary>
	  int m_nClass1Speed;
	  /// <summary>
	  /// Minimum scan time in milliseconds, looked up in the Cls1ScanTimes tables by OnDCS and
	  /// mapped back to DCS bits by SendDCS; the handled values are 0, 5, 10, 20 and 40.
	  /// </summary>
	  int m_wScanTimeMs;
	  bool m_bT6Encoding;
	  /// <summary>
	  /// Set by OnHDLCFrame when a frame's control byte has bit 0x10; ParseCTx acts on a post-page
	  /// response only once this is set, and otherwise keeps listening.
	  /// </summary>
	  bool m_bFinalHDLCFrame;

	  /// <summary>
	  /// Counts PPR rounds. When sending, OnPPR increments it and ParseCTx stops retransmitting
	  /// once it passes 3; when receiving, ParseCTx's counterpart ParseCRx increments it for each
	  /// bad ECM block and resets it on a good one.
	  /// </summary>
	  int m_nPPRCtr;
	  long m_dwRNRStart;
	  /// <summary>
	  /// Incremented by OnCRP and reset to 0 by most other frame handlers, so it holds the number
	  /// of consecutive CRP frames.
	  /// </summary>
	  int m_nCRPCtr;

	  FileEncodeType m_nSendEncoding;

		CommandParameters m_DISParams = new CommandParameters();
		CommandParameters m_DCSParams = new CommandParameters();

		/// <summary>
		/// One flag per cls1Speeds index, 1 where the remote DIS allows that speed; cleared at the
		/// start of OnDIS and filled by CheckBitRate.
		/// </summary>
		int[] bSupported = new int[MAX_CLS1SPEEDS];

		/// <summary>
		/// Indexed by the 3-bit scan-time field of a received DCS (0 to 7). The normal and fine
		/// tables differ only at indexes 4 and 5: for example, field value 4 gives 10 ms at normal
		/// resolution and 5 ms at fine.
		/// </summary>
		int[] Cls1ScanTimes_normal = { 20, 40, 10, 5, 10, 20, 40, 0 };
		int[] Cls1ScanTimes_fine = { 20, 40, 10, 5, 5, 10, 20, 0 };

		/// <summary>
		/// Links each helper back to this instance and starts with ECM and colour marked as
		/// supported; when sending, OnDIS later resets m_bColorSupported to what the remote DIS
		/// offers.
		/// </summary>
		public ClassOne()
			: base()
		{
			atFTM.parentClass = this;
			atfrmresult.parentClass = this;
			atfrhresult.parentClass = this;
			atfthresult.parentClass = this;
			atftmresult.parentClass = this;
			atringResult.parentClass = this;

			m_bECMSupported = true;
			m_bColorSupported = true;
		}

		/// <summary>
		/// Disposes each owned helper once and sets the field to null, so a second Dispose call
		/// skips them; the base class is disposed last, after the helpers.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (atfrmresult != null)
				{
					atfrmresult.Dispose();
					atfrmresult = null;
				}

				if (atfrhresult != null)
				{
					atfrhresult.Dispose();
					atfrhresult = null;
				}

				if (atfthresult != null)
				{
					atfthresult.Dispose();
					atfthresult = null;
				}

				if (atftmresult != null)
				{
					atftmresult.Dispose();
					atftmresult = null;
				}

				if (atFTM != null)
				{
					atFTM.Dispose();
					atFTM = null;
				}

				if (atringResult != null)
				{
					atringResult.Dispose();
					atringResult = null;
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Chooses the starting state by fax method, resets the shared polling interval and
		/// timeout, and sends the first command; the value passed to atclass.Send is 0, the same
		/// number as both WaitINIT states. Any exception comes back as MyException carrying only
		/// the original message.
		/// </summary>
		public bool DeviceClassCheck()
		{
			try
			{
				if (TopClass.faxsetting.FaxMethod == FaxMethodType.Receive)
					status = (int)RXstatus.RXstatusWaitINIT;
				else
					status = (int)TXstatus.TXstatusWaitINIT;

				Systemcommon.SleepTime = SleepTimeSpan.Common;
				Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;

				return atclass.Send((int)TXstatus.TXstatusWaitINIT);
			}
			catch (Exception defect)
			{
				throw new MyException(defect.Message);
			}
		}

	    /// <summary>
	    /// Send-side modem set-up. Each Ok reply from atOKresult sends the next command and
	    /// advances one state: INIT, ATZ, ATF, ATE, ATM, ATL, FCLASS, then dialling into
	    /// TXstatusWaitATDT. An Error reply records "status_errorID" in the job info and returns
	    /// false; any other reply leaves status unchanged and returns true, so the same step reads
	    /// again on the next poll.
	    /// </summary>
	    bool InitTx()
	    {
	        TXstatus status = (TXstatus)this.status;
	        switch (status)
	        {
	            case TXstatus.TXstatusWaitINIT:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
                        atz.Send(0, 0);

						this.status = (int)TXstatus.TXstatusWaitATZ;
						break;
	                    case AtResult.Error:
						// The message is the current status number, an underscore and the ErrorID
						// number; for example, a failure in state 0 gives "0_" followed by the
						// ComandError value.
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ComandError).ToString(CultureInfo.CurrentCulture);
	                        return false;
	                }
		            break;
	            case TXstatus.TXstatusWaitATZ:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
							atF.Send(1);

							this.status = (int)TXstatus.TXstatusWaitATF;
							break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ModemError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
	            case TXstatus.TXstatusWaitATF:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atE.Send(0, 2);

						this.status = (int)TXstatus.TXstatusWaitATE;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ModemError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
	            case TXstatus.TXstatusWaitATE:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atM.Send(0, (int)TXstatus.TXstatusWaitATE);

						this.status = (int)TXstatus.TXstatusWaitATM;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ModemError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
	            case TXstatus.TXstatusWaitATM:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atL.Send(0, (int)TXstatus.TXstatusWaitATM);

						this.status = (int)TXstatus.TXstatusWaitATL;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ModemError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
	            case TXstatus.TXstatusWaitATL:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atclass.Send((int)TXstatus.TXstatusWaitATL);

						this.status = (int)TXstatus.TXstatusFCLASS;
						break;
	                    case AtResult.Error:
							TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ModemError).ToString(CultureInfo.CurrentCulture);
							return false;
				}
				break;
	            case TXstatus.TXstatusFCLASS:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						// The fax file is loaded only after the class command succeeds and before
						// dialling, so the page data is read before any frames are exchanged.
						data.ReadInFaxFile();

						atDT.Send(6);

						this.status = (int)TXstatus.TXstatusWaitATDT;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ComandError).ToString(CultureInfo.CurrentCulture);
                        return false;
				}
				break;
	        }

	        return true;
	    }

	    /// <summary>
	    /// Negotiation after dialling. If a DIS has already arrived, the send side goes straight to
	    /// transmitting HDLC; otherwise it first listens with atFrh. After the first transmit it
	    /// starts atFTM with 145, then listens for the reply in FRH2, where DCN ends the call, CFR
	    /// moves on to page data with atFTM 146, and anything else repeats the 145 step.
	    /// </summary>
	    bool ParseATx()
	    {
	        TXstatus status = (TXstatus)this.status;
	        switch (status)
	        {
	            case TXstatus.TXstatusWaitATDT:
	                atResult = atdtresult.Receive((int)TXstatus.TXstatusWaitATDT);

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						// m_bGotDIS is set by OnDIS, so this decides whether the DIS still has to
						// be received before this side transmits.
						if (!m_bGotDIS)
						{
							atFrh.Send(3, (int)TXstatus.TXstatusWaitATDT);

							this.status = (int)TXstatus.TXstatusWaitFRH;
						}
						else
						{
							atFth.Send(3, (int)TXstatus.TXstatusWaitATDT);

							this.status = (int)TXstatus.TXstatusWaitFTH;
						}

						break;
	                    case AtResult.Error:
							return false;
				}
				break;
	            case TXstatus.TXstatusWaitFRH:
	                atResult = atfrhresult.Receive((int)TXstatus.TXstatusWaitFRH);

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atFth.Send(3, (int)TXstatus.TXstatusWaitFRH);

						this.status = (int)TXstatus.TXstatusWaitFTH;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.HdlcError).ToString(CultureInfo.CurrentCulture);
						return false;
	                    case AtResult.Nocarrier:
						return false;
				}
				break;
	            case TXstatus.TXstatusWaitFTH:
	                atResult = atfthresult.ReceiveFirst();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atFTM.Send(145, (int)TXstatus.TXstatusWaitFTH);

						this.status = (int)TXstatus.TXstatusWaitFTM;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.HdlcError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
				case TXstatus.TXstatusWaitFTM:
	                atResult = atftmresult.Receive(145);

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atFrh.Send(3, (int)TXstatus.TXstatusWaitFTM);

						this.status = (int)TXstatus.TXstatusWaitFRH2;
						break;
	                    case AtResult.Error:
							TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.HdlcError).ToString(CultureInfo.CurrentCulture);
							return false;
				}
				break;
	            case TXstatus.TXstatusWaitFRH2:
	                atResult = atfrhresult.Receive((int)TXstatus.TXstatusWaitFRH2);

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						if (m_bGotDCN)
						{
                                atH.Send(0, (int)TXstatus.TXstatusWaitFRH2);
							// After DCN the hang-up command is sent and false is returned at once,
							// so the send loop stops without waiting for the reply to the hang-up.
							return false;
						}
						else if (m_bGotCFR)
						{
							// OnFTT clears m_bGotCFR, so after an FTT the else branch below
							// repeats the 145 step instead of moving on to page data.
							atFTM.Send(146, (int)TXstatus.TXstatusWaitFRH2);

							this.status = (int)TXstatus.TXstatusWaitFTM2;
						}
						else
						{
							atFTM.Send(145, (int)TXstatus.TXstatusWaitFRH2);

							this.status = (int)TXstatus.TXstatusWaitFTM;
						}
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.HdlcError).ToString(CultureInfo.CurrentCulture);
						return false;
	                    case AtResult.Nocarrier:
						return false;
				}
				break;
			}

			return true;
		}

	    /// <summary>
	    /// Handles the remote reply after a page (state FRH3). DCN hangs up; a frame without the
	    /// final bit keeps listening. MCF or PPR either ends the call when nothing is left,
	    /// retransmits bad frames, or sends the next block or page; CRP, RNR, RTP and RTN each
	    /// issue atFth, and a reply with none of these flags listens again.
	    /// </summary>
	    bool ParseCTx()
	    {
	        TXstatus status = (TXstatus)this.status;
	        switch (status)
	        {
	            case TXstatus.TXstatusWaitFRH3:
	                atResult = atfrhresult.Receive((int)TXstatus.TXstatusWaitFRH3);

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						if (m_bGotDCN)
						{
							atH.Send(0, (int)TXstatus.TXstatusWaitFRH3);

							return false;
						}

						// Earlier frames in the same response arrive without the final bit; until
						// the final one arrives only atFrh is reissued and status stays FRH3.
						if (m_bFinalHDLCFrame)
						{
							if (m_bGotMCF || m_bGotPPR)
							{
								// The call ends only when there are no more pages, no PPR is
								// pending and the current page is not partial; the page count is
								// incremented before moving to FTH3, where DataSend sends the
								// hang-up.
								if (!data.MorePages() && !m_bGotPPR && !data.GetPartialPage())
								{
									data.IncrementPageCount();

									atFth.Send(3, (int)TXstatus.TXstatusWaitFRH3);

									this.status = (int)TXstatus.TXstatusWaitFTH3;
								}
								else
								{
									if (m_bGotPPR)
									{
										// After more than 3 PPR rounds the counter is reset and
										// atFth is sent while status stays FRH3, so no further
										// retransmission of that block takes place.
										if (m_nPPRCtr > 3)
										{
											m_nPPRCtr = 0;
											atFth.Send(3, (int)TXstatus.TXstatusWaitFRH3);
										}
										else
										{
											// Rereads the frames marked bad in the sequence map at
											// the current speed, then pauses 75 ms on the calling
											// thread before starting the page carrier again.
											data.ReadBadFrames(m_nClass1Speed);

											Thread.Sleep(75);

											atFTM.Send(146, (int)TXstatus.TXstatusWaitFRH3);

											this.status = (int)TXstatus.TXstatusWaitFTM2;
										}
									}
									else
									{
										// A partial page means the same page continues with its
										// next ECM block, so the page count is not incremented; a
										// complete page increments it before the next page is
										// sent.
										if (data.GetPartialPage())
										{
											Thread.Sleep(75);

											atFTM.Send(146, (int)TXstatus.TXstatusWaitFRH3);

											this.status = (int)TXstatus.TXstatusWaitFTM2;
										}
										else
										{
											Thread.Sleep(75);

											data.IncrementPageCount();
											atFTM.Send(146, (int)TXstatus.TXstatusWaitFRH3);

											this.status = (int)TXstatus.TXstatusWaitFTM2;
										}
									}
								}
							}
							else
							{
								// After CRP, status goes back to the FTH state, so the FTH
								// handling in ParseATx runs again; after RNR, status stays FRH3.
								if (m_bGotCRP)
								{
									atFth.Send(3, (int)TXstatus.TXstatusWaitFRH3);

									this.status = (int)TXstatus.TXstatusWaitFTH;
								}
								else if (m_bGotRNR)
								{
									atFth.Send(3, (int)TXstatus.TXstatusWaitFRH3);
								}
								else
								{
									if (m_bGotRTP)
									{
										// Both branches send atFth and move to FTH3; they differ
										// only in whether the page count is incremented first.
										if (!data.MorePages() && !data.GetPartialPage())
										{
											data.IncrementPageCount();

											atFth.Send(3, (int)TXstatus.TXstatusWaitFRH3);

											this.status = (int)TXstatus.TXstatusWaitFTH3;
										}
										else
										{
											atFth.Send(3, (int)TXstatus.TXstatusWaitFRH3);

											this.status = (int)TXstatus.TXstatusWaitFTH3;
										}
									}
									else
									{
										if (m_bGotRTN)
										{
											atFth.Send(3, (int)TXstatus.TXstatusWaitFRH3);

											this.status = (int)TXstatus.TXstatusWaitFTH3;
										}
										else
										{
											atFrh.Send(3, (int)TXstatus.TXstatusWaitFRH3);
										}
									}
								}
							}
						}
						else
						{
							atFrh.Send(3, (int)TXstatus.TXstatusWaitFRH3);
						}

						break;
	                    case AtResult.Error:
						// Records the literal code 2009 rather than an ErrorID value after the
						// status number.
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + 2009.ToString(CultureInfo.CurrentCulture);
						return false;
	                    case AtResult.Nocarrier:
						return false;
				}
				break;
			}

			return true;
		}

	    /// <summary>
	    /// Receive-side modem set-up, the same Ok-driven chain as InitTx with a hang-up step first
	    /// and atF.Send(2) in place of atF.Send(1). The FCLASS step sends no command; it only moves
	    /// to WaitRING, where ParseARx takes over in the same poll because it reads status afresh.
	    /// </summary>
	    bool InitRx()
	    {
	        RXstatus status = (RXstatus)this.status;
	        switch (status)
	        {
	            case RXstatus.RXstatusWaitINIT:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atH.Send(0, (int)RXstatus.RXstatusWaitINIT);

						this.status = (int)RXstatus.RXstatusWaitATH;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ComandError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
	            case RXstatus.RXstatusWaitATH:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
                                atz.Send(0, (int)RXstatus.RXstatusWaitATH);

						this.status = (int)RXstatus.RXstatusWaitATZ;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ModemError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
	            case RXstatus.RXstatusWaitATZ:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atF.Send(2);

						this.status = (int)RXstatus.RXstatusWaitATF;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ModemError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
	            case RXstatus.RXstatusWaitATF:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atE.Send(0, (int)RXstatus.RXstatusWaitATF);

						this.status = (int)RXstatus.RXstatusWaitATE;
						break;
	                    case AtResult.Error:
							TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ModemError).ToString(CultureInfo.CurrentCulture);
							return false;
				}
				break;
	            case RXstatus.RXstatusWaitATE:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atM.Send(0, (int)RXstatus.RXstatusWaitATE);

						this.status = (int)RXstatus.RXstatusWaitATM;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ModemError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
	            case RXstatus.RXstatusWaitATM:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atL.Send(0, (int)RXstatus.RXstatusWaitATM);

						this.status = (int)RXstatus.RXstatusWaitATL;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ModemError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
	            case RXstatus.RXstatusWaitATL:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atclass.Send((int)RXstatus.RXstatusWaitATL);

						this.status = (int)RXstatus.RXstatusFCLASS;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ModemError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
	            case RXstatus.RXstatusFCLASS:
	                atResult = atOKresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						this.status = (int)RXstatus.RXstatusWaitRING;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.ComandError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
			}

			return true;
		}

	    /// <summary>
	    /// Answers an incoming call and receives the sender's set-up and training. An accepted ring
	    /// sends the answer command with a longer polling interval; after answering, the side
	    /// listens for HDLC until OnDCS has set m_bGotDCS; then training is received with atFrm
	    /// 145, the reply is transmitted, and the training score decides between receiving page
	    /// data and receiving training again.
	    /// </summary>
	    bool ParseARx()
	    {
	        RXstatus status = (RXstatus)this.status;
	        switch (status)
	        {
	            case RXstatus.RXstatusWaitRING:
                        // Stamped on every poll while waiting for the ring, so it ends up holding
                        // the time of the poll on which the ring was accepted.
                        TopClass.faxJobInfo.StartTime = DateTime.Now;

                        atResult = atringResult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atATA.Send((int)RXstatus.RXstatusWaitRING);

						this.status = (int)RXstatus.RXstatusWaitATA;
						Systemcommon.SleepTime = SleepTimeSpan.Long;
						break;
	                    case AtResult.Error:
	                        TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.RingDetect).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
	            case RXstatus.RXstatusWaitATA:
	                atResult = ataresult.Receive();

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						atFrh.Send(3, (int)RXstatus.RXstatusWaitATA);

						this.status = (int)RXstatus.RXstatusWaitFRH;
						Systemcommon.SleepTime = SleepTimeSpan.Common;
						Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.HdlcError).ToString(CultureInfo.CurrentCulture);
						return false;
	                    case AtResult.Nocarrier:
						return false;
				}
				break;
	            case RXstatus.RXstatusWaitFRH:
	                atResult = atfrhresult.Receive((int)RXstatus.RXstatusWaitFRH);

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						if (m_bGotDCS)
						{
							atFrm.Send(145, (int)RXstatus.RXstatusWaitFRH);

							this.status = (int)RXstatus.RXstatusWaitFRM;
							Systemcommon.SleepTime = SleepTimeSpan.Short;
						}
						else
						{
							// Without a DCS the listen command is reissued and status stays FRH,
							// so the side keeps reading frames (DIS, TSI and so on) until the DCS
							// arrives.
							atFrh.Send(3, (int)RXstatus.RXstatusWaitFRH);

							this.status = (int)RXstatus.RXstatusWaitFRH;
						}
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.HdlcError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
			case RXstatus.RXstatusWaitFRM:
				atResult = atfrmresult.ReceiveFirst();

				switch(atResult)
				{
					case AtResult.Ok:
						atFth.Send(3, (int)RXstatus.RXstatusWaitFRM);

						this.status = (int)RXstatus.RXstatusWaitFTH;
						Systemcommon.SleepTime = SleepTimeSpan.Common;
						break;
					case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.HdlcError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;

			case RXstatus.RXstatusWaitFTH:
				atResult = atfthresult.ReceiveFirst();

				switch (atResult)
				{
					case AtResult.Ok:
						// mTrainCorrectCounts is the percentage of zero bytes in the training
						// data, set in OnHDLCFrame; above 70 page data is received with atFrm 146
						// and the score is cleared for the next round. Otherwise training is
						// received again with the 145 setting and a longer timeout.
						if (mTrainCorrectCounts > 70)
						{
							atFrm.Send(146, (int)RXstatus.RXstatusWaitFTH);

							this.status = (int)RXstatus.RXstatusWaitFRM2;
							Systemcommon.SleepTime = SleepTimeSpan.Short;
							mTrainCorrectCounts = 0;
						}
						else
						{
							atFrm.Send(145, (int)RXstatus.RXstatusWaitFTH);

							this.status = (int)RXstatus.RXstatusWaitFRM;
							Systemcommon.SleepTime = SleepTimeSpan.Short;
							Systemcommon.TimeoutCount = TimeoutSpan.Long;
						}	
						break;
					case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.HdlcError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
	        }

	        return true;
	    }

	    /// <summary>
	    /// Judges a received page once the post-page command has been read in FRH2. DCN hangs up.
	    /// With ECM, a good block advances the buffer and a bad one is queued for redo with a PPR;
	    /// without ECM the page always counts as good. m_bSendPPR and m_bLastPageGood are the flags
	    /// SendMCF reads to choose its reply.
	    /// </summary>
	    bool ParseCRx()
	    {
	        RXstatus status = (RXstatus)this.status;
	        switch (status)
	        {
	            case RXstatus.RXstatusWaitFRH2:
	                atResult = atfrhresult.Receive((int)RXstatus.RXstatusWaitFRH2);

	                switch (atResult)
	                {
	                    case AtResult.Ok:
						if (m_bGotDCN)
						{
							atH.Send(0, (int)RXstatus.RXstatusWaitFRH2);

							return false;
						}

						// Cleared on every pass so that a PPR is only requested for the block just
						// checked.
						m_bSendPPR = false;

						if (m_bECM)
						{
							if (data.IsECMBlockGood(m_ECMFrameCount))
							{
								m_nPPRCtr = 0;
								if (m_bGotEOP || m_bGotEOM || m_bGotMPS)
								{
									// The ECM receive buffer is saved only when the post-page
									// command was EOP, EOM or MPS, that is, at the end of a page
									// rather than after each partial block.
									atfrmresult.adc3result.SaveECMRecvBuf();
								}

								data.NextECMBlock();

								m_bLastPageGood = true;
							}
							else
							{
								data.RedoECMBlock();
								m_bSendPPR = true;
								m_nPPRCtr++;
							}
						}
						else
						{
							m_bLastPageGood = true;
						}

						atFth.Send(3, (int)RXstatus.RXstatusWaitFRH2);

						this.status = (int)RXstatus.RXstatusWaitFTH2;
						Systemcommon.TimeoutCount = TimeoutSpan.NoResponse;
						break;
	                    case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + 2009.ToString(CultureInfo.CurrentCulture);
						return false;
	                    case AtResult.Nocarrier:
						return false;
				}
				break;
			}

			return true;
		}

	    /// <summary>
	    /// Finishes a received call: once the hang-up reply is Ok it records the end time, returns
	    /// to WaitRING with an unlimited timeout, and clears the per-call flags through InitFlags,
	    /// so the same instance then waits for the next call.
	    /// </summary>
	    bool Hungup()
	    {
	        RXstatus status = (RXstatus)this.status;
	        if (status == RXstatus.RXstatusWaitAH0)
	        {
	            atResult = atOKresult.Receive();

	            switch (atResult)
	            {
	                case AtResult.Ok:
                        TopClass.faxJobInfo.EndTime = DateTime.Now;
	                    this.status = (int)RXstatus.RXstatusWaitRING;
	                    Systemcommon.TimeoutCount = TimeoutSpan.Unlimit;
	                    InitFlags();
	                    break;
	                case AtResult.Error:
	                    TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.NotOkResult).ToString(CultureInfo.CurrentCulture);
	                    return false;
	            }
	        }

	        return true;
	    }

		/// <summary>
		/// One send poll. The stage methods run in a fixed order, each reading status afresh, so a
		/// state set by one stage can be handled by a later stage in the same call. The tail switch
		/// sends the page data, waits for its Ok, sends the post-page command, listens for the
		/// reply (handled by ParseCTx on a later poll), and hangs up.
		/// </summary>
		public override bool DataSend()
		{
			receiver.ProcessRead();

			if (!InitTx())
				return false;

			if (!ParseATx())
				return false;

			if (!ParseCTx())
				return false;

			TXstatus status = (TXstatus)this.status;
			switch (status)
			{
			case TXstatus.TXstatusWaitFTM2:
                atResult = atftmresult.Receive(146);

				switch (atResult)
				{
					case AtResult.Ok:
					 // Pushes the page data to the modem and drops the polling interval to
					 // SleepTimeSpan.Null while waiting for the Ok that ends the data.
					 data.Send();
						Systemcommon.SleepTime = SleepTimeSpan.Null;
						this.status = (int)TXstatus.TXstatusWaitCONNECT;

						break;
					case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.HdlcError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
			case TXstatus.TXstatusWaitCONNECT:
				atResult = atOKresult.Receive();

				switch (atResult)
				{
					case AtResult.Ok:
						// Blocks the polling thread for 4000 ms after the data's Ok before the
						// post-page HDLC transmit starts.
						Thread.Sleep(4000);

						atFth.Send(3, (int)TXstatus.TXstatusWaitCONNECT);

						Systemcommon.SleepTime = SleepTimeSpan.Common;
						this.status = (int)TXstatus.TXstatusWaitFTH2;
						break;
					case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + 2009.ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
			case TXstatus.TXstatusWaitFTH2:
                atResult = atfthresult.ReceiveSecond();

				switch (atResult)
				{
					case AtResult.Ok:
						atFrh.Send(3, (int)TXstatus.TXstatusWaitFTH2);

						this.status = (int)TXstatus.TXstatusWaitFRH3;
						break;
					case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.SendDataError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
			case TXstatus.TXstatusWaitFTH3:
                atResult = atfthresult.ReceiveThird();

				switch (atResult)
				{
					case AtResult.Ok:
						atH.Send(0, (int)TXstatus.TXstatusWaitFTH3);

						this.status = (int)TXstatus.TXstatusWaitAH0;
						break;
					case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.SendDataError).ToString(CultureInfo.CurrentCulture);
						return false;
				}
				break;
			case TXstatus.TXstatusWaitAH0:
				atResult = atOKresult.Receive();

				switch (atResult)
				{
					case AtResult.Ok:
                        TopClass.faxJobInfo.EndTime = DateTime.Now;
                        // On Ok to the hang-up the end time is recorded and the modem connection
                        // closed; status is left at AH0.
                        TopClass.modemdevice.Closeconnect();
						break;
					case AtResult.Error:
						TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.NotOkResult).ToString(CultureInfo.CurrentCulture);
						return false;
					// A Loop reply restarts negotiation: the side listens for HDLC again in state
					// FRH, where ParseATx takes over.
					case AtResult.Loop:
						atFrh.Send(3, (int)TXstatus.TXstatusWaitAH0);

						this.status = (int)TXstatus.TXstatusWaitFRH;
						break;
				}
				break;
			}

			return true;
		}

		/// <summary>
		/// One receive poll: the stage methods run in order, then the tail switch handles page data
		/// (FRM2), the transmitted reply (FTH2) and the final command (FRH3). FRH3 moves to AH0,
		/// which Hungup only handles on the next poll, because it runs before this switch. Any
		/// exception comes back as MyException carrying only the message.
		/// </summary>
		public override bool DataReceive()
		{
			try
			{
				receiver.ProcessRead();

				if (!InitRx())
					return false;

				if (!ParseARx())
					return false;

				if (!ParseCRx())
					return false;

				if (!Hungup())
					return false;

				RXstatus status = (RXstatus)this.status;
				switch (status)
				{
					case RXstatus.RXstatusWaitFRM2:
						atResult = atfrmresult.ReceiveSecond(14);

						switch (atResult)
						{
							case AtResult.Ok:
								atFrh.Send(3, (int)RXstatus.RXstatusWaitFRM2);

								this.status = (int)RXstatus.RXstatusWaitFRH2;
								Systemcommon.SleepTime = SleepTimeSpan.Common;
								Systemcommon.TimeoutCount = TimeoutSpan.Long;
								break;
							case AtResult.Error:
								TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.HdlcError).ToString(CultureInfo.CurrentCulture);
								return false;
						}
						break;
					case RXstatus.RXstatusWaitFTH2:
                            atResult = atfthresult.ReceiveSecond();

						switch (atResult)
						{
							case AtResult.Ok:
								// After EOP with no PPR pending the received data is written to a
								// file and the side listens for the closing command. Otherwise the
								// frame parser is reset and the next block or page is received at
								// the 146 setting.
								if (m_bGotEOP && !m_bSendPPR)
								{
									atfrmresult.adc3result.WriteFile((int)RXstatus.RXstatusWaitFTH2);

									atFrh.Send(3, (int)RXstatus.RXstatusWaitFTH2);

									this.status = (int)RXstatus.RXstatusWaitFRH3;
								}
								else
								{
									atfrmresult.ReceiveReset();

									atFrm.Send(146, (int)RXstatus.RXstatusWaitFTH2);

									this.status = (int)RXstatus.RXstatusWaitFRM2;
									Systemcommon.SleepTime = SleepTimeSpan.Short;
								}
								break;
							case AtResult.Error:
								TopClass.faxJobInfo.ErrorMessage = this.status + "_" + 2009.ToString(CultureInfo.CurrentCulture);
								return false;
						}
						break;
					case RXstatus.RXstatusWaitFRH3:
						atResult = atfrhresult.Receive((int)RXstatus.RXstatusWaitFRH3);

						switch (atResult)
						{
							case AtResult.Ok:
								atH.Send(0, (int)RXstatus.RXstatusWaitFRH3);

								this.status = (int)RXstatus.RXstatusWaitAH0;
								break;
							case AtResult.Error:
								TopClass.faxJobInfo.ErrorMessage = this.status + "_" + ((int)ErrorID.SendDataError).ToString(CultureInfo.CurrentCulture);
								return false;
							case AtResult.Nocarrier:
								return false;
						}
						break;
				}

				return true;
			}
			catch (Exception defect)
			{
				throw new MyException(defect.Message);
			}				
		}

		/// <summary>
		/// Entry point for every received frame. In receive mode while waiting for training
		/// (RXstatusWaitFRM) the buffer holds training data, so only the training score is
		/// computed. Otherwise the frame is aligned to its first 0xFF byte, the final bit is noted,
		/// and the control field byte at index 2 is dispatched.
		/// </summary>
		public override void OnHDLCFrame()
		{
			if (mHDLCFrame.Length == 0)
				return;

			if ((TopClass.faxsetting.FaxMethod == FaxMethodType.Receive) && ((RXstatus)status == RXstatus.RXstatusWaitFRM))
			{
				int i;
				bool bFound = false;
				int nCorrect = 0;

				// Before the first zero byte nothing is counted; after it every zero byte is
				// counted, so nCorrect ends up as the number of zero bytes among the first
				// mHDLCFramePtr bytes.
				for (i = 0; i < mHDLCFramePtr; i++)
				{
					if (!bFound)
					{
						if (mHDLCFrame[i] == 0x00)
						{
							bFound = true;
							nCorrect = 1;
						}
					}
					else
					{
						if (mHDLCFrame[i] == 0x00)
						{
							nCorrect++;
						}
					}
				}

				// Expected byte count is Speed/8 (integer division) times 1.5 plus 2. For a speed
				// of 9600: 1200 * 1.5 + 2 = 1802, so 1500 zero bytes score 150000 / 1802 = 83,
				// above the 70 threshold in ParseARx.
				int nSpeedofbytes = (int)((float)(ModemClass.cls1Speeds[m_nClass1Speed].Speed / 8) * 1.5) + 2;
				mTrainCorrectCounts = (100 * nCorrect) / nSpeedofbytes;

				return;
			}

			// Leading bytes before the first 0xFF are dropped by copying from there into a new
			// array; for example {0x00, 0x12, 0xFF, 0x13, ...} keeps the bytes from index 2. A
			// frame with no 0xFF after index 0 is ignored.
			if (mHDLCFrame[0] != 0xFF)
			{
				bool bFound = false;
				for (int i = 1; i < mHDLCFramePtr; i++)
				{
					if (mHDLCFrame[i] == 0xFF)
					{
						byte[] frame = new byte[mHDLCFramePtr - i];

						Array.Copy(mHDLCFrame, i, frame, 0, frame.Length);

						mHDLCFrame = frame;

						bFound = true;
						break;
					}
				}

				if (!bFound)
					return;
			}

			// Frames with fewer than three bytes lack the control field byte at index 2 and are
			// ignored.
			if (mHDLCFrame.Length < 3)
				return;

			if ((mHDLCFrame[1] & 0x10) > 0)
				m_bFinalHDLCFrame = true;

			SegmentHDLC(mHDLCFrame[2]);
		}

		/// <summary>
		/// The low bit of the control field is masked with 0xfe, so a value matches whether or not
		/// the sending station set it (GetFCF sets it on the sending side). SegmentA runs first,
		/// then this switch, so a value listed in both switches would trigger two handlers.
		/// </summary>
		private void SegmentHDLC(byte flag)
		{
			SegmentA(flag);

			CtrlChar ctrlChar = (CtrlChar)(byte)(flag & 0xfe);
			switch (ctrlChar)
			{
				case CtrlChar.MPS:
					OnMPS();
					break;
				case CtrlChar.DCN:
					OnDCN();
					break;
				case CtrlChar.PPS:
					OnPPS();
					break;
				case CtrlChar.PPR:
					OnPPR();
					break;
				case CtrlChar.RR:
					OnRR();
					break;
				case CtrlChar.RNR:
					OnRNR();
					break;
				case CtrlChar.ASCII_SUB:
					OnCRP();
					break;
				case CtrlChar.ASCII_SP:
					OnNSF();
					break;
				case CtrlChar.ASCII_DC2:
					OnCTC();
					break;
				case CtrlChar.CTR:
					OnCTR();
					break;
				case CtrlChar.EOR:
					OnEOR();
					break;
				case CtrlChar.ASCII_FS:
					OnERR();
					break;
			}
		}

		private void SegmentA(byte flag)	    {
	        CtrlChar ctrlChar = (CtrlChar)(byte)(flag & 0xfe);
	        switch (ctrlChar)
	        {
	            case CtrlChar.DIS:
	                OnDIS();
	                break;
	            case CtrlChar.CSI:
	            case CtrlChar.TSI:
	                OnCSI();
	                break;
	            case CtrlChar.CFR:
	                OnCFR();
	                break;
	            case CtrlChar.MCF:
	                OnMCF();
	                break;
	            case CtrlChar.RTP:
	                OnRTP();
	                break;
	            case CtrlChar.RTN:
	                OnRTN();
	                break;
	            case CtrlChar.FTT:
	                OnFTT();
	                break;
	            case CtrlChar.DCS:
	                OnDCS();
	                break;
	            case CtrlChar.EOP:
	                OnEOP();
	                break;
	            case CtrlChar.EOM:
	                OnEOM();
	                break;
	        }
	    }

		/// <summary>
		/// Maps the 4-bit rate field of a DIS to the cls1Speeds indexes it allows, cumulatively:
		/// V27 fallback 0, V27 0 and 1, V29 2 and 3, V27V29 0 to 3, with V33 0 to 5, with V17 0 to
		/// 9. It also records the DIS BitRate parameter. An unmatched value changes nothing. The
		/// return value is the loop counter, that is 4, 6 or 10 for the loop cases and 0 otherwise.
		/// </summary>
		int CheckBitRate(int bitrate)
		{
			int i = 0;

			switch ((BitRate)bitrate)
			{
				case BitRate.DisV27Fallback:
					bSupported[0] = 1;
					m_DISParams.FaxApiParameters.BitRate = 0;
					break;
				case BitRate.DisV27:
					bSupported[0] = 1;
					bSupported[1] = 1;
					m_DISParams.FaxApiParameters.BitRate = 1;
					break;
				case BitRate.DisV29:
					bSupported[2] = 1;
					bSupported[3] = 1;
					m_DISParams.FaxApiParameters.BitRate = 3;
					break;
				case BitRate.DisV27V29:
					for (i = 0; i < 4; i++)
					{
						bSupported[i] = 1;
					}

					m_DISParams.FaxApiParameters.BitRate = 3;

					break;
				case BitRate.DisV27V29V33:
					for (i = 0; i < 6; i++)
					{
						bSupported[i] = 1;
					}

					m_DISParams.FaxApiParameters.BitRate = 5;
					break;
				case BitRate.DisV27V29V33V17:
					for (i = 0; i < 10; i++)
					{
						bSupported[i] = 1;
					}

					m_DISParams.FaxApiParameters.BitRate = 5;
					break;
			}

			return i;
		}

	    /// <summary>
	    /// Parses a received DIS: resolution and 2D from info byte 4, the allowed speeds, then ECM,
	    /// frame size, T6 and colour from the optional extension bytes. Frames shorter than 6 bytes
	    /// are ignored without setting m_bGotDIS.
	    /// </summary>
	    public override void OnDIS()
	    {
	        if (mHDLCFrame.Length < 6)
	            return;

	        m_bGotDIS = true;

	        for (int i = 0; i < MAX_CLS1SPEEDS; i++)
	            bSupported[i] = 0;

	        byte octet34 = PageData.mFlipTable[mHDLCFrame[4]];
	        byte octet36 = PageData.mFlipTable[mHDLCFrame[5]];
	        int dissettings1 = (octet34 & 0x3c) >> 2;

	        m_DISParams.FaxApiParameters.VertRes = (octet34 & 0x02) >> 1;
	        m_b2D = Convert.ToBoolean(octet34 & 0x01);
	        int i2 = CheckBitRate(dissettings1);
	        i2 = 9;

	        // Scans down from index 9 for the highest speed that the remote allows and whose Ndx
	        // does not exceed m_nSendBaud; when none qualifies the loop ends at -1 and index 0 is
	        // used.
	        while (i2 >= 0)
	        {
	            if (bSupported[i2] > 0 && (m_nSendBaud >= cls1Speeds[i2].Ndx))
	            {
	                break;
	            }

	            --i2;
	        }

	        if (i2 >= 0)
	            m_nClass1Speed = i2;
	        else
	            m_nClass1Speed = 0;

	        mSpeed = cls1Speeds[m_nClass1Speed].Speed;

	        m_DISParams.FaxApiParameters.DataFormat = 0;
	        m_DISParams.FaxApiParameters.PageLength = 0;
	        m_DISParams.FaxApiParameters.Ecm = 0;

	        // These are cleared before parsing so that any capability missing from this DIS reads
	        // as off; this also overrides the colour default set in the constructor.
	        m_bECM = false;
	        m_bT6Encoding = false;
	        m_bColorSupported = false;

	        // Bit 0x01 of each info byte signals that another byte follows; every further byte is
	        // read only when that bit is set and the frame is long enough. So colour is seen only
	        // if the chain reaches index 11 and bit 0x10 is set there.
	        if ((octet36 & 0x01) > 0)
	        {
	            if (mHDLCFrame.Length > 6)
	            {
	                byte octet58 = PageData.mFlipTable[mHDLCFrame[6]];
	                if ((octet58 & 0x20) > 0)
	                {
	                    m_bECM = true;
	                    if ((octet58 & 0x10) > 0)
	                    {
	                        data.SetECMFrameSize(64);
	                        m_DISParams.FaxApiParameters.Ecm = 1;
	                    }
	                    else
	                    {
	                        data.SetECMFrameSize(256);
	                        m_DISParams.FaxApiParameters.Ecm = 2;
	                    }
	                }

	                if ((octet58 & 0x02) > 0)
	                    m_bT6Encoding = true;

	                if (((octet58 & 0x01) > 0) && (mHDLCFrame.Length > 7))
	                {
	                    byte octet64 = PageData.mFlipTable[mHDLCFrame[7]];

	                    if (((octet64 & 0x01) > 0) && (mHDLCFrame.Length > 8))
	                    {
	                        byte octet66 = PageData.mFlipTable[mHDLCFrame[8]];

	                        if (((octet66 & 0x01) > 0) && (mHDLCFrame.Length > 9))
	                        {
	                            byte octet68 = PageData.mFlipTable[mHDLCFrame[9]];

	                            if (((octet68 & 0x01) > 0) && (mHDLCFrame.Length > 10))
	                            {
	                                byte octet70 = PageData.mFlipTable[mHDLCFrame[10]];

	                                if (((octet70 & 0x01) > 0) && (mHDLCFrame.Length > 11))
	                                {
	                                    byte octet72 = PageData.mFlipTable[mHDLCFrame[11]];

	                                    if ((octet72 & 0x10) > 0)
	                                    {
	                                        m_bColorSupported = true;
	                                        m_DISParams.FaxApiParameters.DataFormat = 3;
	                                    }
	                                }
	                            }
	                        }
	                    }
	                }
	            }
	        }

	        // Runs after m_b2D and m_bECM are known, so the file encoding is downgraded to 1D when
	        // the receiver cannot take 2D, T6 or colour, or T6 or colour needs ECM it lacks.
	        FileTypeCheck();
	    }

	    /// <summary>
	    /// Only these three file types are checked; any other type is left unchanged.
	    /// </summary>
	    private void FileTypeCheck()
	    {
	        switch (data.GetFileType())
	        {
	            case FileEncodeType.BWCcitt2D:
	                if (!m_b2D)
	                    data.SetFileType(FileEncodeType.BWCcitt1D);
	                break;
	            case FileEncodeType.ColorJpeg:
	                if (!m_bECM || !m_bECMSupported || !m_bColorSupported)
	                    data.SetFileType(FileEncodeType.BWCcitt1D);
	                break;
	            case FileEncodeType.BWCcittT6:
	                if (!m_bT6Encoding || !m_bECM || !m_bECMSupported)
	                    data.SetFileType(FileEncodeType.BWCcitt1D);
	                break;
	        }
	    }

	    /// <summary>
	    /// Resets the CRP counter; TSI frames also land here, because SegmentA maps CSI and TSI to
	    /// this method.
	    /// </summary>
	    public override void OnCSI()
	    {
	        byte[] recvCSI = new byte[20];
	        for (int i = 0; i < 20; i++)
	        {
	            if ((22 - i) < mHDLCFrame.Length)
	            {
	                // Info bytes occupy indexes 3 to 22 in reverse order (see SendID), so reading
	                // from 22 downward restores the sender's order; missing positions are filled
	                // with 0.
	                recvCSI[i] = mHDLCFrame[22 - i];
	            }
	            else
	            {
	                recvCSI[i] = 0;
	            }
	        }
	        m_nCRPCtr = 0;
	    }

	    public override void OnCFR()
	    {
	        m_bGotCFR = true;
	        m_nCRPCtr = 0;
	    }

	    public override void OnMCF()
	    {
	        m_bGotMCF = true;
	        m_nCRPCtr = 0;
	    }

	    public override void OnRTP()
	    {
	        m_bGotRTP = true;
	    }

	    public override void OnRTN()
	    {
	        m_bGotRTN = true;
	        m_nCRPCtr = 0;
	    }

	    /// <summary>
	    /// Clears m_bGotCFR so that ParseATx's FRH2 step repeats training instead of sending page
	    /// data.
	    /// </summary>
	    public override void OnFTT()
	    {
	        m_bGotCFR = false;
	        m_nCRPCtr = 0;
	    }

	    /// <summary>
	    /// Parses a received DCS to set up page reception: speed, resolution, 2D, page length and
	    /// width, scan time, ECM with its frame size, and T6, then picks the receive file type.
	    /// Frames shorter than 6 bytes are ignored without setting m_bGotDCS.
	    /// </summary>
	    public override void OnDCS()
	    {
	        if (mHDLCFrame.Length < 6)
	            return;

	        m_bGotDCS = true;

	        m_nCRPCtr = 0;

	        int i;

	        byte octet34 = PageData.mFlipTable[mHDLCFrame[4]];
	        byte octet36 = PageData.mFlipTable[mHDLCFrame[5]];

	        int settings1 = (octet34 & 0x3c) >> 2;
	        int settings2 = (octet36 & 0x0e) >> 1;
	        int width = (octet36 & 0xc0) >> 6;
	        int length = (octet36 & 0x30) >> 4;

	        m_DCSParams.FaxApiParameters.VertRes = (octet34 & 0x02) >> 1;
	        m_b2D = Convert.ToBoolean(octet34 & 0x01);
	        m_nClass1Speed = 0;
	        m_bT6Encoding = false;
	        m_bECM = false;

	        // The first cls1Speeds entry whose DcsBits equals the rate field wins; if none
	        // matches, m_nClass1Speed stays at 0.
	        for (i = 0; i < MAX_CLS1SPEEDS; i++)
	        {
	            if (cls1Speeds[i].DcsBits == settings1)
	            {
	                m_nClass1Speed = i;
	                break;
	            }
	        }

	        m_DCSParams.FaxApiParameters.BitRate = cls1Speeds[m_nClass1Speed].Ndx;

	        if (m_DCSParams.FaxApiParameters.VertRes > 0)
	            Systemcommon.VRBuff = 49;
	        else
	            Systemcommon.VRBuff = 48;

	        m_DCSParams.FaxApiParameters.DataFormat = 0;
	        if (m_b2D)
	            m_DCSParams.FaxApiParameters.DataFormat = 1;

	        // Length field 0 maps to 0, 2 to 1, and 1 or 3 to 2; width 0 gives 1728, 2 gives 2048,
	        // and 1 or 3 give 2432 pixels.
	        switch (length)
	        {
	            case 0:
	                m_DCSParams.FaxApiParameters.PageLength = 0;
	                break;
	            case 2:
	                m_DCSParams.FaxApiParameters.PageLength = 1;
	                break;
	            default:
	                m_DCSParams.FaxApiParameters.PageLength = 2;
	                break;
	        }

	        switch (width)
	        {
	            case 0:
	                PageData.SetImageWidth(1728);
	                m_DCSParams.FaxApiParameters.PageWidth = 0;
	                break;
	            case 1:
	            case 3:
	                PageData.SetImageWidth(2432);
	                m_DCSParams.FaxApiParameters.PageWidth = 2;
	                break;
	            case 2:
	                PageData.SetImageWidth(2048);
	                m_DCSParams.FaxApiParameters.PageWidth = 1;
	                break;
	        }

	        // The table is chosen by m_DISParams, not by the DCS; on the receive side SendDIS sets
	        // that VertRes to 1, so the fine table applies once a DIS has been sent.
	        if (m_DISParams.FaxApiParameters.VertRes <= 0)
	            m_wScanTimeMs = Cls1ScanTimes_normal[settings2];
	        else
	            m_wScanTimeMs = Cls1ScanTimes_fine[settings2];

	        m_DCSParams.FaxApiParameters.Ecm = 0;

	        if ((octet36 & 0x01) > 0)
	        {
	            if (mHDLCFrame.Length > 6)
	            {
	                byte octet58 = PageData.mFlipTable[mHDLCFrame[6]];
	                if ((octet58 & 0x20) > 0)
	                {
	                    m_bECM = true;
	                    if ((octet58 & 0x10) > 0)
	                    {
	                        data.SetECMFrameSize(64);
	                        m_DCSParams.FaxApiParameters.Ecm = 1;
	                    }
	                    else
	                    {
	                        data.SetECMFrameSize(256);
	                        m_DCSParams.FaxApiParameters.Ecm = 2;
	                    }
	                }

	                if ((octet58 & 0x02) > 0)
	                {
	                    m_bT6Encoding = true;
	                    m_DCSParams.FaxApiParameters.DataFormat = 2;
	                }
	            }
	        }

	        // The local colour setting takes precedence over the DCS; otherwise the type is T6 or
	        // 1D depending on the DCS T6 bit, and the 2D flag does not select a file type here.
	        if (TopClass.faxsetting.ColorType == FaxColorType.Colour)
	        {
	            data.SetFileType(FileEncodeType.ColorJpeg);
	        }
	        else
	        {
	            data.SetFileType(m_bT6Encoding ? FileEncodeType.BWCcittT6 : FileEncodeType.BWCcitt1D);
	        }
	    }

	    public override void OnEOP()
	    {
	        m_bGotEOP = true;
	        m_nCRPCtr = 0;
	    }

	    public override void OnEOM()
	    {
	        m_bGotEOM = true;
	        m_nCRPCtr = 0;
	    }

	    public override void OnMPS()
	    {
	        m_bGotMPS = true;
	        m_nCRPCtr = 0;
	    }

	    public override void OnDCN()
	    {
	        m_bGotDCN = true;
	        m_nCRPCtr = 0;
	    }

	    /// <summary>
	    /// Takes the frame count from byte 6 only on the first PPS of a block (no PPR round yet and
	    /// count still 0), so a repeated PPS does not overwrite it; SendMCF clears the count after
	    /// a good block. Byte 3 carries the post-message command, which is passed on to the
	    /// matching handler.
	    /// </summary>
	    public override void OnPPS()
	    {
	        m_nCRPCtr = 0;

	        // The layout matches SendPPSHDLCFrame: index 3 post-message command, 4 page count, 5
	        // block count, 6 last frame count minus 1.
	        if ((m_nPPRCtr == 0) && (m_ECMFrameCount == 0) && (mHDLCFrame.Length > 6))
	        {
	            m_ECMFrameCount = mHDLCFrame[6];
	        }

	        if (mHDLCFrame.Length < 4)
	            return;

	        CtrlChar ctrlChar = (CtrlChar)(byte)(mHDLCFrame[3] & 0xfe);

			switch (ctrlChar)
			{
				case CtrlChar.EOP:
					OnEOP();
					break;
				case CtrlChar.MPS:
					OnMPS();
					break;
				case CtrlChar.EOM:
					OnEOM();
					break;
			}
		}

	    /// <summary>
	    /// Stores the PPR sequence map and counts bad frames. Bits are read low bit first in each
	    /// byte, and GetFrameCount()+1 bits are examined in total: with a count of 3, bits 0 to 3.
	    /// A map with no set bits is treated as an MCF, so ParseCTx moves on instead of
	    /// retransmitting.
	    /// </summary>
	    public override void OnPPR()
	    {
	        m_bGotPPR = true;
	        m_nCRPCtr = 0;
	        m_nPPRCtr++;

	        data.SetSeqMap(mHDLCFrame);

	        int nBad = 0;
	        int nFrame = 0;

	        byte c;
	        for (int i = 0; i < ECMBuffer.SEQ_MAP_SIZE; i++)
	        {
	            c = data.GetSeqMap()[i];
	            for (int j = 0; j < 8; j++)
	            {
	                if ((byte)(c & 0x01) > 0)
	                    nBad++;
	                nFrame++;
	                if (nFrame > data.GetFrameCount())
	                    break;

	                c >>= 1;
	            }
	            if (nFrame > data.GetFrameCount())
	                break;
	        }

	        if (nBad == 0)
	        {
	            m_bGotPPR = false;
	            m_bGotMCF = true;
	        }
	    }

	    public override void OnRNR()
	    {
	        m_bGotRNR = true;
	        m_nCRPCtr = 0;

	        if (m_dwRNRStart == 0)
	            m_dwRNRStart = 0;
	    }

	    public override void OnRR()
	    {
	        m_nCRPCtr = 0;
	    }

	    public override void OnCRP()
	    {
	        m_nCRPCtr++;
	    }

	    public override void OnNSF()
	    {
	        m_nCRPCtr = 0;
	    }

	    /// <summary>
	    /// Flags a CTC and takes a new speed from info byte 4, matched against DcsBits as in OnDCS;
	    /// unlike OnDCS, an unmatched value leaves m_nClass1Speed unchanged.
	    /// </summary>
	    public override void OnCTC()
	    {
	        m_nCRPCtr = 0;
	        m_bGotCTC = true;

	        if (mHDLCFrame.Length < 5)
	            return;

	        int settings1 = (PageData.mFlipTable[mHDLCFrame[4]] & 0x3c) >> 2;

			for (int i = 0; i < MAX_CLS1SPEEDS; i++)
			{
				if (cls1Speeds[i].DcsBits == settings1)
				{
					m_nClass1Speed = i;
					return;
				}
			}
		}

	    public override void OnCTR()
	    {
	        // Sets the same flag as OnCTC, which SendCTR reads to choose its reply FCF.
	        m_bGotCTC = true;
	        m_nCRPCtr = 0;
	    }

	    /// <summary>
	    /// Flags EOR so that SendMCF answers with SendCTR, then passes the post-message command at
	    /// index 3 to its handler, as OnPPS does.
	    /// </summary>
	    public override void OnEOR()
	    {
	        m_bGotEOR = true;
	        m_nCRPCtr = 0;

	        if (mHDLCFrame.Length < 4)
	            return;

	        CtrlChar ctrlChar = (CtrlChar)(byte)(mHDLCFrame[3] & 0xfe);

	        switch (ctrlChar)
	        {
	            case CtrlChar.EOP:
	                OnEOP();
	                break;
	            case CtrlChar.MPS:
	                OnMPS();
	                break;
	            case CtrlChar.EOM:
	                OnEOM();
	                break;
	        }
	    }

	    public override void OnERR()
	    {
	        // Sets the same flag as OnEOR, so SendMCF takes its EOR branch for this frame too.
	        m_bGotEOR = true;
	        m_nCRPCtr = 0;
	    }

	    /// <summary>
	    /// On the sending side the low bit of every outgoing FCF is set; the receive side sends the
	    /// value unchanged. SegmentHDLC masks that bit when matching, so both forms are recognised.
	    /// </summary>
	    byte GetFCF(byte nFCF)
	    {
	        if (TopClass.faxsetting.FaxMethod == FaxMethodType.Receive)
	            return nFCF;

	        return (byte)(nFCF | 0x01);
	    }

	    /// <summary>
	    /// mHDLCFramePtr is the next write position; every outgoing frame starts with the 0xFF byte
	    /// that OnHDLCFrame aligns on.
	    /// </summary>
	    void HDLCFrameStart()
	    {
	        mHDLCFrame[0] = 0xFF;
	        mHDLCFramePtr = 1;
	    }

	    void HDLCFrameAddByte(byte nOctet)
	    {
	        mHDLCFrame[mHDLCFramePtr++] = nOctet;
	        // A 0x10 byte is written twice, so it cannot be mistaken for the 0x10 0x03 pair that
	        // HDLCFrameWrite appends; each such byte takes two positions in mHDLCFrame.
	        if (nOctet == 0x10)
	            mHDLCFrame[mHDLCFramePtr++] = nOctet;
	    }

	    /// <summary>
	    /// Appends the 0x10 0x03 terminator directly, unstuffed, copies the frame, and moves it
	    /// byte by byte into Systemcommon.SndBuff at TXBufPtr. ProcessWrite is called whenever the
	    /// write position passes the last slot of SndBuff and again after the frame's last byte.
	    /// </summary>
	    void HDLCFrameWrite()
	    {
	        mHDLCFrame[mHDLCFramePtr++] = 0x10;
	        mHDLCFrame[mHDLCFramePtr++] = 0x03;
	        byte[] frame = new byte[mHDLCFramePtr];
	        Array.Copy(mHDLCFrame, frame, mHDLCFramePtr);

	        for (int i = 0; i < frame.Length; i++)
	        {
	            Systemcommon.SndBuff[Systemcommon.TXBufPtr] = frame[i];
	            Systemcommon.TXBufPtr++;
	            if (Systemcommon.TXBufPtr > Systemcommon.SndBuff.Length - 1 || i >= (frame.Length - 1))
	                TopClass.modemdevice.ProcessWrite();
	        }
	    }

	    /// <summary>
	    /// Builds an ID frame with control byte 0x03, which lacks the 0x10 final bit that
	    /// OnHDLCFrame tests, followed by 20 ID bytes.
	    /// </summary>
	    public override void SendID(byte octet)
	    {
	        HDLCFrameStart();
	        HDLCFrameAddByte(0x03);
	        HDLCFrameAddByte(GetFCF(octet));

	        byte[] ID = Encoding.ASCII.GetBytes("FaxEngine");

	        // Writes the 20 positions in reverse: with a 9-byte ID, positions 20 to 10 get 0x20
	        // padding and positions 9 to 1 get the ID's last byte down to its first, which OnCSI's
	        // reversed read undoes.
	        for (int i = 20; i > 0; i--)
	        {
	            if (i > ID.Length)
	            {
	                HDLCFrameAddByte(0x20);
	            }
	            else
            {
	                HDLCFrameAddByte(ID[(i-1)]);
	            }
	        }

	        HDLCFrameWrite();
	    }

	    /// <summary>
	    /// Builds a DCS from the speed and capabilities settled by OnDIS and from local settings,
	    /// and records the same choices in m_DCSParams. Capabilities are also turned off here when
	    /// local settings rule them out: ECM, and colour with it, and the shared ColorType can be
	    /// forced to BlackWhite.
	    /// </summary>
	    public override void SendDCS()
	    {
	        HDLCFrameStart();
	        HDLCFrameAddByte(0x13);
	        HDLCFrameAddByte(GetFCF(0x82));
	        // A zero first info byte precedes octet34, so the bytes land at the indexes OnDIS and
	        // OnDCS read: octet34 at 4, octet36 at 5, octet58 at 6.
	        HDLCFrameAddByte(0x00);

	        int octet34 = 0x40;
	        int octet36 = 0x00;
	        int octet58 = 0x00;
	        int octet64 = 0x00;
	        int octet66 = 0x00;
	        int octet68 = 0x00;
	        int octet70 = 0x00;
	        int octet72 = 0x00;

	        // Rate bits go into bits 2 to 5, the same field that OnDCS extracts with (octet34 &
	        // 0x3c) >> 2.
	        octet34 |= (ModemClass.cls1Speeds[m_nClass1Speed].DcsBits) << 2;
	        m_DCSParams.FaxApiParameters.BitRate = ModemClass.cls1Speeds[m_nClass1Speed].Ndx;

		        m_DCSParams.FaxApiParameters.Bft = 0;
	        if (data.IsHiRes() && m_DISParams.FaxApiParameters.VertRes > 0)
	        {
	            octet34 |= 0x02;
	            m_DCSParams.FaxApiParameters.VertRes = 1;
	        }
	        else
	            m_DCSParams.FaxApiParameters.VertRes = 0;

	        // m_bECM comes from the remote DIS, so ECM is used only when the remote offers it,
	        // this side supports it, and the job setting allows it; the 64-byte frame size sets
	        // 0x10, as OnDIS and OnDCS decode it.
	        if (m_bECM && m_bECMSupported && TopClass.faxsetting.UseEcm)
	        {
	            m_bECM = true;
	            octet58 |= 0x20;
	            if (data.GetECMFrameSize() == 64)
	            {
	                octet58 |= 0x10;
	                m_DCSParams.FaxApiParameters.Ecm = 1;
	            }
	            else
	            {
	                m_DCSParams.FaxApiParameters.Ecm = 2;
	            }

	            if (TopClass.faxsetting.ColorType == FaxColorType.Colour && m_bColorSupported)
	            {
	                octet58 |= 0x01;
	                octet64 |= 0x01;
	                octet66 |= 0x01;
	                octet68 |= 0x01;
	                octet70 |= 0x01;
	                octet72 |= 0x10;
	                octet72 |= 0x08;
	            }
	            else
	            {
	                // Writing BlackWhite into the shared settings changes the job's colour type
	                // for everything that reads it later, not just for this frame.
	                TopClass.faxsetting.ColorType = FaxColorType.BlackWhite;
	            }
	        }
	        else
	        {
	            m_bECM = false;
	            m_bColorSupported = false;
	            m_DCSParams.FaxApiParameters.Ecm = 0;
	            TopClass.faxsetting.ColorType = FaxColorType.BlackWhite;
	        }

	        // Maps the scan time back to DCS bits; 20 ms sets no bits, and a value outside the
	        // five cases sets no bits and leaves ScanTime unchanged.
	        switch (m_wScanTimeMs)
	        {
	            case 0:

	                octet36 |= 0x0e;
	                m_DCSParams.FaxApiParameters.ScanTime = 0;
	                break;
	            case 5:
	                octet36 |= 0x02;
	                m_DCSParams.FaxApiParameters.ScanTime = 1;
	                break;
	            case 10:
	                octet36 |= 0x04;
	                m_DCSParams.FaxApiParameters.ScanTime = 3;
	                break;
	            case 20:
	                m_DCSParams.FaxApiParameters.ScanTime = 5;
	                break;
	            case 40:
	                octet36 |= 0x08;
	                m_DCSParams.FaxApiParameters.ScanTime = 7;
	                break;
	        }

	        if ((int)data.GetFileType() > 0)
	        {
	            octet34 |= 0x01;
	        }

	        if (TopClass.faxsetting.PageType == FaxPageType.A3)
	        {
	            octet36 |= 0x40;
	            octet36 |= 0x10;
	        }
	        else if (TopClass.faxsetting.PageType == FaxPageType.B4)
	        {
	            octet36 |= 0x80;
	            octet36 |= 0x10;
	        }

	        m_DCSParams.FaxApiParameters.PageWidth = 0;

	        if (data.GetFileType() == FileEncodeType.BWCcittT6)
	        {
	            octet58 |= 0x02;
	        }

	        // Bit 0x01 of octet36 is set only when octet58 has a bit set, but octet58 is written
	        // to the frame either way.
	        if (octet58 > 0)
	            octet36 |= 0x01;

	        m_DCSParams.FaxApiParameters.DataFormat = (int)data.GetFileType();

	        HDLCFrameAddByte(PageData.mFlipTable[octet34]);
	        HDLCFrameAddByte(PageData.mFlipTable[octet36]);
	        HDLCFrameAddByte(PageData.mFlipTable[octet58]);
	        // The five colour extension bytes are appended only when colour survived the ECM check
	        // above.
	        if (m_bColorSupported && TopClass.faxsetting.ColorType == FaxColorType.Colour)
	        {
	            HDLCFrameAddByte(PageData.mFlipTable[octet64]);
	            HDLCFrameAddByte(PageData.mFlipTable[octet66]);
	            HDLCFrameAddByte(PageData.mFlipTable[octet68]);
	            HDLCFrameAddByte(PageData.mFlipTable[octet70]);
	            HDLCFrameAddByte(PageData.mFlipTable[octet72]);
	        }
	        HDLCFrameWrite();
	    }

	    public override void SendTraining()
	    {
	        // Sends Speed/8 * 1.5 zero bytes after the 0xFF start; for a speed of 9600 that is
	        // 1800 bytes, which the receiving side's score compares against 1802.
	        int nBytes = (int)((float)(ModemClass.cls1Speeds[m_nClass1Speed].Speed / 8) * 1.5);

	        HDLCFrameStart();

	        for (int i = 0; i < nBytes; i++)
	        {
	            HDLCFrameAddByte(0x00);
	        }

	        HDLCFrameWrite();
	    }

	    /// <summary>
	    /// Layout: command FCF at index 2, post-message FCF at 3 (0 when nFCF is 0), then page
	    /// count, block count, and last frame count minus 1. Each count is cast to byte, so values
	    /// wrap past 255, for example 256 becomes 0.
	    /// </summary>
	    void SendPPSHDLCFrame(byte nFCF)
	    {
	        HDLCFrameStart();
	        HDLCFrameAddByte(0x13);
	        HDLCFrameAddByte(GetFCF(0xbe));

	        int nFrame;
	        if (nFCF != 0)
                nFrame = GetFCF(nFCF);
	        else
	            nFrame = 0;
	        HDLCFrameAddByte((byte)nFrame);
	        HDLCFrameAddByte((byte)data.GetPageCount());
	        HDLCFrameAddByte((byte)data.GetBlockCount());
	        HDLCFrameAddByte((byte)(data.GetLastFrameCount() - 1));
	        HDLCFrameWrite();
	    }

	    public override void SendSimpleHDLCFrame(byte nFCF)
	    {
	        HDLCFrameStart();
	        HDLCFrameAddByte(0x13);
	        HDLCFrameAddByte(GetFCF(nFCF));
	        HDLCFrameWrite();
	    }

	    /// <summary>
	    /// With ECM, a partial page sends PPS with no post-message command, and otherwise 0x2e when
	    /// no pages remain or 0x4e when more follow. Without ECM the same two FCF values go out as
	    /// a plain frame.
	    /// </summary>
	    public override void SendEOP()
	    {
	        if (m_bECM)
	        {
	            if (data.GetPartialPage())
	            {
	                SendPPSHDLCFrame(0);
	            }
	            else if (!data.MorePages())
	            {
	                SendPPSHDLCFrame(0x2e);
	            }
	            else
	            {
	                SendPPSHDLCFrame(0x4e);
	            }
	        }
	        else
	        {
	            if (!data.MorePages())
	            {
	                SendSimpleHDLCFrame(0x2e);
	            }
	            else
	            {
	                SendSimpleHDLCFrame(0x4e);
	            }
	        }
	    }

	    /// <summary>
	    /// Advertises this side's fixed receive capabilities and records them in m_DISParams: fine
	    /// resolution, the rate bits 0x34, ECM if supported, 2D and T6 per m_nSendEncoding, and
	    /// colour through five extension bytes.
	    /// </summary>
	    public override void SendDIS()
	    {
	        HDLCFrameStart();
	        HDLCFrameAddByte(0x13);
	        HDLCFrameAddByte(GetFCF(0x80));
	        // Add capability bits
	        int octet12 = 0x00;
	        int octet34 = 0x40;
	        int octet36 = 0x00;
	        int octet58 = 0x00;
	        int octet64 = 0x00;
	        int octet66 = 0x00;
	        int octet68 = 0x00;
	        int octet70 = 0x00;
	        int octet72 = 0x00;

	        octet34 |= 0x34;
	        m_DISParams.FaxApiParameters.BitRate = 5;

	        octet34 |= 0x80;
	        m_DISParams.FaxApiParameters.PageWidth = 0;

	        octet36 |= 0x08;
	        m_DISParams.FaxApiParameters.PageLength = 2;

	        octet36 |= 0x10;
	        octet36 |= 0x06;
	        m_DISParams.FaxApiParameters.ScanTime = 0;

	        octet34 |= 0x02;
	        m_DISParams.FaxApiParameters.VertRes = 1;

	        if ((int)m_nSendEncoding > 0)
	        {
	            octet34 |= 0x01;
	        }

	        if (m_bECMSupported)
	        {
	            octet58 |= 0x20;
	        }

	        if (m_nSendEncoding == FileEncodeType.BWCcittT6)
	        {
	            octet58 |= 0x02;
	        }

	        // The extension bit in octet36 is decided here, before colour sets bit 0x01 of
	        // octet58, so it reflects only the ECM and T6 bits.
	        if (octet58 > 0)
	            octet36 |= 0x01;
	        if (m_bColorSupported)
	        {
	            octet58 |= 0x01;
	            octet64 |= 0x01;
	            octet66 |= 0x01;
	            octet68 |= 0x01;
	            octet70 |= 0x01;
	            octet72 |= 0x10;
	            octet72 |= 0x08;
	        }

	        // Always records frame-size code 2 when ECM is supported; the DIS bytes above do not
	        // set the 0x10 frame-size bit.
	        m_DISParams.FaxApiParameters.Ecm = m_bECMSupported ? 2 : 0;
	        m_DISParams.FaxApiParameters.DataFormat = (int)m_nSendEncoding;

	        HDLCFrameAddByte(PageData.mFlipTable[octet12]);
	        HDLCFrameAddByte(PageData.mFlipTable[octet34]);
	        HDLCFrameAddByte(PageData.mFlipTable[octet36]);
	        HDLCFrameAddByte(PageData.mFlipTable[octet58]);
	        if (m_bColorSupported)
	        {
	            HDLCFrameAddByte(PageData.mFlipTable[octet64]);
	            HDLCFrameAddByte(PageData.mFlipTable[octet66]);
	            HDLCFrameAddByte(PageData.mFlipTable[octet68]);
	            HDLCFrameAddByte(PageData.mFlipTable[octet70]);
	            HDLCFrameAddByte(PageData.mFlipTable[octet72]);
	        }
	        HDLCFrameWrite();
	    }

	    public override void SendCFR()
	    {
	        SendSimpleHDLCFrame(0x84);
	    }

	    public override void SendFTT()
	    {
	        SendSimpleHDLCFrame(0x044);
	    }

	    /// <summary>
	    /// Chooses the reply to a post-page command in priority order: EOR is answered through
	    /// SendCTR and clears EOR, CTC and the frame count; then a pending PPR is sent; otherwise
	    /// 0x08c for a good page, which also clears the frame count so the next PPS records a fresh
	    /// one, or 0x04c.
	    /// </summary>
	    public override void SendMCF()
	    {
	        if (m_bGotEOR)
	        {
	            SendCTR();
	            m_bGotEOR = false;
	            m_bGotCTC = false;
	            m_ECMFrameCount = 0;
	            return;
	        }

	        if (m_bSendPPR)
	        {
	            SendPPR();
	            return;
	        }

	        if (m_bLastPageGood)
	        {
	            SendSimpleHDLCFrame(0x08c);
	            m_ECMFrameCount = 0;
	        }
	        else
	        {
	            SendSimpleHDLCFrame(0x04c);
	        }
	    }

	    /// <summary>
	    /// Sends the full SEQ_MAP_SIZE-byte sequence map; each byte goes through HDLCFrameAddByte,
	    /// so any 0x10 in the map is doubled.
	    /// </summary>
	    public override void SendPPR()
	    {
	        HDLCFrameStart();
	        HDLCFrameAddByte(0x13);
	        HDLCFrameAddByte(GetFCF(0xBC));
	        for (int i = 0; i < ECMBuffer.SEQ_MAP_SIZE; i++)
	        {
	            HDLCFrameAddByte(data.GetSeqMap()[i]);
	        }
	        HDLCFrameWrite();
	    }

	    public override void SendCTR()
	    {
	        // Sends 0xc4 when a CTC or CTR has been flagged and 0x1c otherwise.
	        SendSimpleHDLCFrame(m_bGotCTC ? (byte)0xc4 : (byte)0x1c);
	    }
	}
}
