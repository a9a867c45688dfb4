/*
 * Binds a list of HTTP header name/value pairs from XML and returns it unchanged. Each HttpHeader
 * child element becomes one list entry in document order, and its HeaderName and HeaderValue child
 * elements fill the two string properties.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrCallbackResHttpHeaders
    {
        /// <summary>
        /// XmlElement on a list means each HttpHeader element sits directly under the parent with
        /// no wrapper element; repeated header names stay as separate entries.
        /// </summary>
        [XmlElement("HttpHeader")]
        public List<HttpHeader> httpHeaderList { get; set; }

        /// <summary>
        /// HTTPヘッダを取得する
        /// </summary>
        /// <returns>HTTPヘッダ</returns>
        public List<HttpHeader> getHttpHeaderList()
        {
            return httpHeaderList;
        }
        /// <summary>
        /// HTTP ヘッダのデータ
        /// </summary>
        public class HttpHeader
        {
            [XmlElement("HeaderName")]
            public String headerName { get; set; }
            [XmlElement("HeaderValue")]
            public String headerValue { get; set; }
            /// <summary>
            /// HTTP ヘッダフィールド名を取得する
            /// </summary>
            /// <returns>HTTP ヘッダフィールド名</returns>
            public String getHeaderName()
            {
                return headerName;
            }
            /// <summary>
            /// HTTP ヘッダ値を取得する
            /// </summary>
            /// <returns>HTTP ヘッダ値</returns>
            public String getHeaderValue()
            {
                return headerValue;
            }
        }
    }
}
