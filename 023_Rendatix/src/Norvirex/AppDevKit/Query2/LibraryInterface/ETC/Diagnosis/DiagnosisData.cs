using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis
{
    /// <summary>
    /// 診断情報
    /// </summary>
    public class DiagnosisData
    {
        /// <summary>
        /// シリアル番号
        /// </summary>
        public string Serial { get; }

        /// <summary>
        /// 機種名
        /// </summary>
        public string ModelName { get; }
        
        /// <summary>
        /// ファームバージョン
        /// </summary>
        public string FirmVersion { get; }

        /// <summary>
        /// 設定地域
        /// </summary>
        public string Country { get; }

        /// <summary>
        /// 生データの文字列部分
        /// </summary>
        public string RawResponseData { get; }

        /// <summary>
        /// その他の情報
        /// </summary>
        public List<KeyValuePair<string, string>> DataList { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="serial">シリアル番号</param>
        /// <param name="modelName">機種名</param>
        /// <param name="firmVersion">ファームウェアバージョン</param>
        /// <param name="country">設定地域</param>
        /// <param name="rawResponseData">生データの文字列部分</param>
        /// <param name="dataList">その他の情報</param>
        public DiagnosisData(string serial, string modelName, string firmVersion, string country, string rawResponseData, IEnumerable<KeyValuePair<string, string>> dataList)
        {
            // The values are stored exactly as given, with no null checks. Only dataList must be
            // non-null.
            this.Serial = serial;
            this.ModelName = modelName;
            this.FirmVersion = firmVersion;
            this.Country = country;
            this.RawResponseData = rawResponseData;
            // Copying into a new list means later changes to the caller's sequence do not affect
            // this object. A null dataList throws here.
            this.DataList = dataList.ToList();
        }

    }
}
