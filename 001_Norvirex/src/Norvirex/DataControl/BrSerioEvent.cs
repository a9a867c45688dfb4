using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Norvirex.DataControl {
    /// <summary>
    /// <SerioEvent>タグを受け持つクラス
    ///
    ///書誌情報についてversionの違いがある
    ///
    ///	XML Version 1.2.1.1形式を前提とした書誌情報データ	<jobReceivedEvent>... <jobStatusChangedEvent>
    ///	XML Version 1.0.3.0形式を前提とした書誌情報データ	<jobReceivedEvent1>any... <jobStatusChangedEvent1>
    ///
    ///@see BrSerioControl
    ///</summary>
    [XmlRoot("SerioEvent")]
    public class BrSerioEvent : BrXmlRootElement
    {
        /// <summary>
        /// Must match the XmlRoot name on this class; change both together.
        /// </summary>
        public const string ELEMENT_NAME = "SerioEvent";

        /// <summary>
        /// 要素version
        /// </summary>
        [XmlAttribute]
        public string version { get; set; }

        /// <summary>
        /// 要素<jobReceivedEvent>
        /// </summary>
        [XmlElement("JobReceived")]
        public BrJobReceivedEvent jobReceivedEvent { get; set; }

        /// <summary>
        /// 要素<jobStartedEvent>
        /// </summary>
        [XmlElement("JobStarted")]
        public BrJobStartedEvent jobStartedEvent { get; set; }

        /// <summary>
        /// 要素<jobDoneEvent>
        /// </summary>
        [XmlElement("JobDone")]
        public BrJobDoneEvent jobDoneEvent { get; set; }

        /// <summary>
        /// 要素<launchReqReceivedEvent>
        /// </summary>
        [XmlElement("LaunchReqReceived")]
        public BrLaunchReqReceivedEvent launchReqReceivedEvent { get; set; }

        /// <summary>
        /// 要素<lockDoneEvent>
        /// </summary>
        [XmlElement("LockDone")]
        public BrLockDoneEvent lockDoneEvent { get; set; }

        /// <summary>
        /// 要素<userInputEvent>
        /// </summary>
        [XmlElement("UserInput")]
        public BrUserInputEvent userInputEvent { get; set; }

        /// <summary>
        /// 要素<dbReadDoneEvent>
        /// </summary>
        [XmlElement("DbReadDone")]
        public BrDbReadDoneEvent dbReadDoneEvent { get; set; }

        /// <summary>
        /// 要素<dbUpdateDoneEvent>
        /// </summary>
        [XmlElement("DbUpdateDone")]
        public BrDbUpdateDoneEvent dbUpdateDoneEvent { get; set; }

        /// <summary>
        /// 要素<jobOnePagePrintedEvent>
        /// </summary>
        [XmlElement("JobOnePagePrinted")]
        public BrJobOnePagePrintedEvent jobOnePagePrintedEvent { get; set; }

        /// <summary>
        /// 要素<jobOnePageScannedEvent>
        /// </summary>
        [XmlElement("JobOnePageScaned")]
        public BrJobOnePageScannedEvent jobOnePageScannedEvent { get; set; }

        /// <summary>
        /// 要素<jobDataCommDoneEvent>
        /// </summary>
        [XmlElement("JobDataCommDone")]
        public BrJobDataCommDoneEvent jobDataCommDoneEvent { get; set; }

        /// <summary>
        /// 要素<dlImgIdentifiedEvent>
        /// </summary>
        [XmlElement("DlImgIdentified")]
        public BrDlImgIdentifiedEvent dlImgIdentifiedEvent { get; set; }

        /// <summary>
        /// 要素<jobStatusChangedEvent>
        /// </summary>
        [XmlElement(ElementName = "JobStatusChanged")]
        public BrJobStatusChangedEvent jobStatusChangedEvent { get; set; }

        /// <summary>
        /// 要素<subCommandResultEvent>
        /// </summary>
        [XmlElement(ElementName = "SubCommandResult")]
        public BrSubCommandResultEvent subCommandResultEvent { get; set; }

        /// <summary>
        /// 要素<sessionClosedEvent>
        /// </summary>
        [XmlElement(ElementName = "SessionClosed")]
        public BrSessionClosedEvent sessionClosedEvent { get; set; }

        /// <summary>
        /// 要素<notificationEndEvent>
        /// </summary>
        [XmlElement(ElementName = "NotificationEnd")]
        public BrNotificationEndEvent notificationEndEvent { get; set; }

        /// <summary>
        /// 要素<waitTimeOutEvent>
        /// </summary>
        [XmlElement(ElementName = "WaitTimeOut")]
        public BrWaitTimeOutEvent waitTimeOutEvent { get; set; }

        /// <summary>
        /// ネームスペース定義配列
        /// </summary>
        public XmlSerializerNamespaces NAMESPACE_DICTIONARY = new XmlSerializerNamespaces(new XmlQualifiedName[] { new XmlQualifiedName("", "") });


        /// <summary>
        ///  要素<sessionId>
        /// </summary>
        int sessionId = -1;

        /// <summary>
        /// Returns -1 unless setSessionId was called. The field is private and not a property, so
        /// XmlSerializer never fills it. The ID comes from the separate session_id part of the
        /// fetch reply.
        /// </summary>
        public int getSessionId()
        {
            return sessionId;
        }

        /// <summary>
        /// 保持データにセッションIDを渡す。
        /// </summary>
        /// <param name="sessionId"></param>
        public void setSessionId(int sessionId)
        {
            // Overwrites any earlier value without a range check.
            this.sessionId = sessionId;
        }

        /// <summary>
        /// Null when the SerioEvent element has no version attribute.
        /// </summary>
        public string getVersion() { return version; }

		/// <summary>
		/// 受信されたイベント一覧を返却
		/// </summary>
		public List<BrSerioEventException> getReceivedEventList() {
			// Returns a new list on every call, holding each non-null event. The list is empty
			// when the element carried none. The order is fixed by the calls below, not by the
			// element order in the XML.
			List<BrSerioEventException> list = new List<BrSerioEventException>();
			listadd(list,jobReceivedEvent);
			listadd(list,jobStartedEvent);
			listadd(list,jobDoneEvent);
			listadd(list,launchReqReceivedEvent);
			listadd(list,lockDoneEvent);
			listadd(list,userInputEvent);
			listadd(list,dbReadDoneEvent);
			listadd(list,dbUpdateDoneEvent);
			listadd(list,jobOnePagePrintedEvent);
			listadd(list,jobOnePageScannedEvent);
			listadd(list,jobDataCommDoneEvent);
			listadd(list,dlImgIdentifiedEvent);
			listadd(list,jobStatusChangedEvent);
			listadd(list,subCommandResultEvent);
			listadd(list,sessionClosedEvent);
			listadd(list,notificationEndEvent);
			// Any new event property must also be added here, or it will never appear in the list.
			listadd(list,waitTimeOutEvent);
			return list;
		}

		/// <summary>
		/// Null events are skipped, so the list never contains null. Each event type must derive
		/// from BrSerioEventException to be passed here.
		/// </summary>
		void listadd(List<BrSerioEventException> list, BrSerioEventException ev) {
			if (ev != null) {
				list.Add(ev);
			}
		}

		/// <summary>
		/// jobReceivedEventを取得する
		///@return jobReceivedEvent
		/// </summary>
		public BrJobReceivedEvent getJobReceivedEvent() {
			return jobReceivedEvent;
		}
		/// <summary>
		/// jobStartedEventを取得する
		///@return jobStartedEvent
		/// </summary>
		public BrJobStartedEvent getJobStartedEvent() {
			return jobStartedEvent;
		}
		/// <summary>
		/// jobDoneDoneEventを取得する
		///@return jobDoneEvent
		/// </summary>
		public BrJobDoneEvent getJobDoneEvent() {
			return jobDoneEvent;
		}
		/// <summary>
		/// launchReqReceivedEventを取得する
		///@return launchReqReceivedEvent
		/// </summary>
		public BrLaunchReqReceivedEvent getLaunchReqReceivedEvent() {
			return launchReqReceivedEvent;
		}
		/// <summary>
		/// lockDoneEventを取得する
		///@return lockDoneEvent
		/// </summary>
		public BrLockDoneEvent getLockDoneEvent() {
			return lockDoneEvent;
		}
		/// <summary>
		/// userInputEventを取得する
		///@return userInputEvent
		/// </summary>
		public BrUserInputEvent getUserInputEvent() {
			return  userInputEvent;
		}
		/// <summary>
		/// dbReadDoneEventを取得する
		///@return dbReadDoneEvent
		/// </summary>
		public BrDbReadDoneEvent getDbReadDoneEvent() {
			return  dbReadDoneEvent;
		}
		/// <summary>
		/// dbUpdateDoneEventを取得する
		///@return dbUpdateDoneEvent
		/// </summary>
		public BrDbUpdateDoneEvent getDbUpdateDoneEvent() {
			return  dbUpdateDoneEvent;
		}
		/// <summary>
		/// jobOnePagePrintedEventを取得する
		///@return jobOnePagePrintedEvent
		/// </summary>
		public BrJobOnePagePrintedEvent getJobOnePagePrintedEvent() {
			return  jobOnePagePrintedEvent;
		}
		/// <summary>
		/// jobDataCommDoneEventを取得する
		///@return jobDataCommDoneEvent
		/// </summary>
		public BrJobDataCommDoneEvent getJobDataCommDoneEvent() {
			return jobDataCommDoneEvent;
		}
		/// <summary>
		/// dlImgIdentifiedEventを取得する
		///@return dlImgIdentifiedEvent
		/// </summary>
		public BrDlImgIdentifiedEvent getDlImgIdentifiedEvent() {
			return dlImgIdentifiedEvent;
		}
		/// <summary>
		/// jobStatusChangedEventを取得する
		///@return jobStatusChangedEvent
		/// </summary>
		public BrJobStatusChangedEvent getJobStatusChangedEvent() {
			return jobStatusChangedEvent;
		}
		/// <summary>
		/// subCommandResultEventを取得する
		///@return subCommandResultEvent
		/// </summary>
		public BrSubCommandResultEvent getSubCommandResultEvent() {
			return subCommandResultEvent;
		}
		/// <summary>
		/// sessionClosedEventを取得する
		///@return sessionClosedEvent
		/// </summary>
		public BrSessionClosedEvent getSessionClosedEvent() {
			return sessionClosedEvent;
		}
		/// <summary>
		/// notificationEndEventを取得する
		///@return notificationEndEvent
		/// </summary>
		public BrNotificationEndEvent getNotificationEndEvent() {
			return notificationEndEvent;
		}
		/// <summary>
		/// waitTimeOutEventを取得する
		///@return waitTimeOutEvent
		/// </summary>
		public BrWaitTimeOutEvent getWaitTimeOutEvent() {
			return waitTimeOutEvent;
		}
	}
}
