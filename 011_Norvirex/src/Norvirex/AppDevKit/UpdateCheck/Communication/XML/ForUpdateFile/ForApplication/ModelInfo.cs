using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    #region ModelInfoXmlクラス

    /// <summary>
    /// ModelInfo用XML
    /// </summary>
    [XmlRoot(ElementName = "ModelInfo")]
    public class ModelInfo
    {
        /// <summary>
        /// 型番
        /// </summary>
        [XmlElement(ElementName = "SerialNo")]
        public String SerialNo { get; set; }

        /// <summary>
        /// 型名
        /// </summary>
        [XmlElement(ElementName = "Name")]
        public String Name { get; set; }

        /// <summary>
        /// 仕様
        /// </summary>
        [XmlElement(ElementName = "Spec")]
        public String Spec { get; set; }

        /// <summary>
        /// アプリ情報
        /// </summary>
        [XmlElement(ElementName = "AppInfo")]
        public List<AppInfo> AppInfo { get; set; }

        /// <summary>
        /// 使用DLLファイル名
        /// </summary>
        [XmlElement(ElementName = "Driver")]
        public String Driver { get; set; } = "Updater";
    }

    #endregion ModelInfoXmlクラス
}
