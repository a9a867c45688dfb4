/*
 * Job completion event bound from XML. It adds error detail text, a server message, a
 * re-executable flag, job and user identity, a timestamp string and page counts to the ErrorInfo
 * result code of BrErrorInfoEvent. Success is still decided only by ErrorInfo equalling 1.
 * toJsonObject appends these fields after the base ErrorInfo and Success keys, and ToString
 * renders that JSON.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace Norvirex.DataControl
{
    public class BrJobDoneEvent : BrErrorInfoEvent
    {
        [XmlElement("ErrorDetail")]
        public String errorDetail { get; set; }
        [XmlElement("ServerErrorMsg")]
        public String serverErrorMsg { get; set; }
        /// <summary>
        /// XmlSerializer reads this as an XML boolean, so true, false, 1 or 0 are accepted; an
        /// absent element leaves false.
        /// </summary>
        [XmlElement("ExecutableErr")]
        public bool executableErr { get; set; }
        [XmlElement("JobName")]
        public String jobName { get; set; }
        [XmlElement("UserId")]
        public String userId { get; set; }
        /// <summary>
        /// Kept as raw text; no date parsing takes place here.
        /// </summary>
        [XmlElement("Timestamp")]
        public String timestamp { get; set; }
        /// <summary>
        /// An absent NumPages or NumColorPages element leaves 0, which cannot be told apart from a
        /// real zero count.
        /// </summary>
        [XmlElement("NumPages")]
        public int numPages { get; set; }
        [XmlElement("NumColorPages")]
        public int numColorPages { get; set; }
        /// <summary>
        /// エラー詳細を取得する
        /// </summary>
        /// <returns>エラー詳細</returns>
        public String getErrorDetail()
        {
            return errorDetail;
        }

        /// <summary>
        /// サービスにより通知されたエラー情報を取得する
        /// </summary>
        /// <returns>サービスにより通知されたエラー情報</returns>
        public String getServerErrorMsg()
        {
            return serverErrorMsg;
        }

        /// <summary>
        /// 実行可能エラー (再実行可能かどうか) を取得する
        /// </summary>
        /// <returns>実行可能 ( 再実行可能 ) エラーなら true</returns>
        public bool isExecutableErr()
        {
            return executableErr;
        }

        /// <summary>
        /// ジョブ名を取得する
        /// </summary>
        /// <returns>ジョブ名</returns>
        public String getJobName()
        {
            return jobName;
        }

        /// <summary>
        /// ユーザ名を取得する
        /// </summary>
        /// <returns>ユーザ名</returns>
        public String getUserId()
        {
            return userId;
        }

        /// <summary>
        /// タイムスタンプを取得する
        /// </summary>
        /// <returns>タイムスタンプ</returns>
        public String getTimestamp()
        {
            return timestamp;
        }
        /// <summary>
        /// 処理ページ数を取得する
        /// </summary>
        /// <returns>処理ページ数</returns>
        public int getNumPages()
        {
            return numPages;
        }

        /// <summary>
        /// カラーページ数を取得する
        /// </summary>
        /// <returns>カラーページ数</returns>
        public int getNumColorPages()
        {
            return numColorPages;
        }

        /// <summary>
        /// 文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override String ToString()
        {
            try
            {
                return toJsonObject().ToString();
            }
            catch (BrJsonException e)
            {
                String msg = e.Message;
                // On BrJsonException this falls back to object.ToString, which gives only the type
                // name.
                return base.ToString();
            }
        }

        /// <summary>
        /// 文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override BrJsonObject toJsonObject()
        {
            // The base chain has already written ErrorInfo and Success before these keys are
            // added.
            BrJsonObject ret = base.toJsonObject();
            ret.put("ErrorDetail", getErrorDetail());
            ret.put("ServerErrorMsg", getServerErrorMsg());
            ret.put("ExecutableErr", isExecutableErr());
            ret.put("JobName", getJobName());
            ret.put("UserId", getUserId());
            ret.put("Timestamp", getTimestamp());
            // Page counts are passed to BrUtility.numOrNull together with the INVALID marker, -1,
            // which decides what is written for that value.
            ret.put("NumPages", BrUtility.numOrNull(getNumPages(), INVALID));
            ret.put("NumColorPages", BrUtility.numOrNull(getNumColorPages(), INVALID));
            return ret;
        }
    }
}
