/*
 * Remote import file list bound from repeated UloadFile elements, each with a file id, an integer
 * size and a file type string. toJsonObject turns the list into a JSON array with one object per
 * file, or returns null when there is no list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// リモートインポート情報
    /// </summary>
    public class BrUloadFiles : IBrJsonArray
    {

        [XmlElement("UloadFile")]
        public List<BrUloadFile> uloadFileList { get; set; }

        /// <summary>
        /// リモートインポート情報を取得する
        /// </summary>
        /// <returns>BrUloadFilesリスト</returns>
        public List<BrUloadFile> getUloadFileList()
        {
            return uloadFileList;
        }

        /// <summary>
        /// リモートインポート情報
        /// </summary>
        public class BrUloadFile : IBrJsonObject
        {
            [XmlElement("FileId")]
            public String fileId { get; set; }

            /// <summary>
            /// An absent FileSize element leaves 0; text outside the int range makes XmlSerializer
            /// fail to read the element.
            /// </summary>
            [XmlElement("FileSize")]
            public int fileSize { get; set; }

            /// <summary>
            /// File type is kept as free text, not mapped to an enum.
            /// </summary>
            [XmlElement("FileType")]
            public String fileType { get; set; }

            /// <summary>
            /// ファイル識別IDを取得する
            /// </summary>
            /// <returns> ファイル識別ID</returns>
            public String getFileId()
            {
                return fileId;
            }

            /// <summary>
            /// ファイルサイズを取得する
            /// </summary>
            /// <returns>ファイルサイズ</returns>
            public int getFileSize()
            {
                return fileSize;
            }

            /// <summary>
            /// ファイルタイプを取得する
            /// </summary>
            /// <returns>ファイルタイプ</returns>
            public String getFileType()
            {
                return fileType;
            }

            /// <summary>
            /// 文字列表現を返す
            /// </summary>
            /// <returns>文字列表現</returns>
            public BrJsonObject toJsonObject()
            {
                BrJsonObject ret = new BrJsonObject();
                ret.put("FileId", this.getFileId());
                // The size is passed to BrUtility.numOrNull with INVALID, -1, while the id and
                // type strings are written as they are, null included.
                ret.put("FileSize", BrUtility.numOrNull(this.getFileSize(), BrSerioEventException.INVALID));
                ret.put("FileType", this.getFileType());
                return ret;
            }
        }

        /// <summary>
        /// BrJsonArrayのインスタンスを返す
        /// </summary>
        /// <returns>BrJsonArrayのインスタンス</returns>
        public BrJsonArray toJsonObject()
        {
            List<BrUloadFile> list = this.getUloadFileList();
            // A null list gives null; an empty list gives an empty array.
            if (list == null)
            {
                return null;
            }
            BrJsonArray ret = new BrJsonArray();
            foreach (BrUloadFile file in list)
            {
                // Objects keep the list order; for example, two UloadFile elements give a
                // two-element array in document order.
                ret.put(file.toJsonObject());
            }
            return ret;
        }
    }
}
