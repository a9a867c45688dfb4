/*
 * Holds the download file list bound from XML: each DloafFile child element yields one entry whose
 * FileId element gives the file identifier string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrDloadFiles
    {
        /// <summary>
        /// The element name must match DloafFile exactly; child elements under any other name are
        /// not bound into this list.
        /// </summary>
        [XmlElement("DloafFile")]
        public List<BrDloafFile> dloafFileList { get; set; }

        /// <summary>
        /// ダウンロードファイル情報を取得する
        /// </summary>
        /// <returns>ダウンロードファイル情報</returns>
        public List<BrDloafFile> getDloafFileList()
        {
            return dloafFileList;
        }

        /// <summary>
        /// ダウンロードファイル情報
        /// </summary>
        public class BrDloafFile
        {
            [XmlElement("FileId")]
            public String fileId { get; set; }

            /// <summary>
            ///  イメージファイル識別ＩＤを取得する
            /// </summary>
            /// <returns>イメージファイル識別ＩＤ</returns>
            public String getFileId()
            {
                return fileId;
            }
        }
    }
}
