/*
 * Scan-and-send command settings exchanged as XML, where each option is stored as a string
 * property bound to its element. Typed getters turn the stored string back into an enum through
 * the matching nameValueOf helper, and typed setters look the enum up in a BrEnumDictionaries
 * table and pass the result through StringOrNull, so an empty table string becomes null. The
 * transport settings live in a single BrTxProfiles object, which setFtp, setCifs and setSmtp each
 * replace wholesale. The static isApplicable checks decide from a capability list whether the
 * duplex tags apply, and toJsonObject reads everything back through the getters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrIoScanAndSend : BrIoBase
    {

        /// <summary>
        /// The setters below never merge into this object: each one builds a fresh BrTxProfiles, so
        /// only the transport set last is kept.
        /// </summary>
        [XmlElement("TxProfiles")]
        public BrTxProfiles txProfiles { get; set; }
        /// <summary>
        /// The scan option fields from here to shortEdgeBinding hold raw element text; the typed
        /// get and set methods convert them to and from enums or bools.
        /// </summary>
        [XmlElement("ScanTray")]
        public string scanTray { get; set; }
        [XmlElement("ColorMode")]
        public string colorMode { get; set; }
        [XmlElement("Resolution")]
        public string resolution { get; set; }
        [XmlElement("DocSize")]
        public string docSize { get; set; }
        [XmlElement("Density")]
        public string density { get; set; }
        [XmlElement("Contrast")]
        public string contrast { get; set; }
        [XmlElement("JpgQuality")]
        public string jpgQuality { get; set; }
        [XmlElement("FileType")]
        public string fileType { get; set; }
        /// <summary>
        /// Stored as the text of a bool; setDuplexScanEnable writes "True" or "False", and a null
        /// value reads back as false.
        /// </summary>
        [XmlElement("DuplexScanEnable")]
        public string duplexScanEnable { get; set; }
        [XmlElement("ShortEdgeBinding")]
        public string shortEdgeBinding { get; set; }
        /// <summary>
        /// The five ack URL strings are bound to elements as they stand and have no typed accessors
        /// or JSON output in this class.
        /// </summary>
        [XmlElement("CmdRecvAckUrl")]
        public string cmdRecvAckUrl { get; set; }
        [XmlElement("JobStartAckUrl")]
        public string jobStartAckUrl { get; set; }
        [XmlElement("IoDataCommAckUrl")]
        public string ioDataCommAckUrl { get; set; }
        [XmlElement("JobStatusAckUrl")]
        public string jobStatusAckUrl { get; set; }
        [XmlElement("JobFinAckUrl")]
        public string jobFinAckUrl { get; set; }

        //-----------------------------------------------------
        //	method
        //-----------------------------------------------------
        /// <summary>
        /// TxProfilesタグの設定データを取得する
        /// </summary>
        /// <returns>TxProfilesタグの設定データ</returns>
        public BrTxProfiles getTxProfiles()
        {
            return this.txProfiles;
        }

        /// <summary>
        /// TxProfilesタグの設定データをセットする
        /// </summary>
        /// <param name="txProfiles">TxProfilesタグの設定データ</param>
        public void setTxProfiles(BrTxProfiles txProfiles)
        {
            this.txProfiles = txProfiles;
        }

        /// <summary>
        /// ScanTrayタグの設定データを取得する
        /// </summary>
        /// <returns>ScanTrayタグの設定データ</returns>
        public BrScanTray getScanTray()
        {
            // The conversion from string to enum, including what a null or unrecognised string
            // yields, is left to BrSerioScanTray.nameValueOf; every typed getter below follows
            // this pattern.
            return BrSerioScanTray.nameValueOf(this.scanTray);
        }

        /// <summary>
        /// ScanTrayタグの設定データをセットする
        /// </summary>
        /// <param name="scanTray">ScanTrayタグの設定データ</param>
        public void setScanTray(BrScanTray scanTray)
        {
            // The indexer on ScanTrayTable maps the enum to its element text; StringOrNull then
            // turns an empty string into null, and a null string property is left out when
            // XmlSerializer writes the element. The same two steps repeat in every enum setter
            // below.
            this.scanTray = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.ScanTrayTable[scanTray]);
        }

        /// <summary>
        /// ColorModeタグの設定データを取得する
        /// </summary>
        /// <returns>ColorModeタグの設定データ</returns>
        public BrColorMode getColorMode()
        {
            return BrSerioColorMode.nameValueOf(this.colorMode);
        }

        /// <summary>
        /// ColorModeタグの設定データをセットする
        /// </summary>
        /// <param name="colorMode">ColorModeタグの設定データ</param>
        public void setColorMode(BrColorMode colorMode)
        {
            this.colorMode = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.ColorModeTable[colorMode]);
        }

        /// <summary>
        /// ResolutionタグのEnum設定データを取得する
        /// </summary>
        /// <returns>ResolutionタグのEnum設定データ</returns>
        public BrResolution getResolution()
        {
            return BrSerioResolution.nameValueOf(this.resolution);
        }

        /// <summary>
        /// ResolutionタグのEnum設定データをセットする
        /// </summary>
        /// <param name="resolution">ResolutionタグのEnum設定データ</param>
        public void setResolution(BrResolution resolution)
        {
            this.resolution = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.ResolutionTable[resolution]);
        }

        /// <summary>
        /// DocSizeタグのEnum設定データを取得する
        /// </summary>
        /// <returns>DocSizeタグのEnum設定データ</returns>
        public BrDocSize getDocSize()
        {
            return BrSerioDocSize.nameValueOf(this.docSize);
        }

        /// <summary>
        /// DocSizeタグのEnum設定データをセットする
        /// </summary>
        /// <param name="docSize">DocSizeタグのEnum設定データ</param>
        public void setDocSize(BrDocSize docSize)
        {
            this.docSize = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.DocSizeTable[docSize]);
        }

        /// <summary>
        /// DensityタグのEnum設定データを取得する
        /// </summary>
        /// <returns>DensityタグのEnum設定データ</returns>
        public BrSelection5 getDensity()
        {
            // Density and Contrast share the five-level BrSelection5 type and Selection5Table, so
            // both accept and return the same set of values.
            return BrSerioSelection5.nameValueOf(this.density);
        }

        /// <summary>
        /// DensityタグのEnum設定データをセットする
        /// </summary>
        /// <param name="density">DensityタグのEnum設定データ</param>
        public void setDensity(BrSelection5 density)
        {
            this.density = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.Selection5Table[density]);
        }

        /// <summary>
        /// ContrastタグのEnum設定データを取得する
        /// </summary>
        /// <returns>ContrastタグのEnum設定データ</returns>
        public BrSelection5 getContrast()
        {
            return BrSerioSelection5.nameValueOf(this.contrast);
        }

        /// <summary>
        /// ContrastタグのEnum設定データをセットする
        /// </summary>
        /// <param name="contrast">ContrastタグのEnum設定データ</param>
        public void setContrast(BrSelection5 contrast)
        {
            this.contrast = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.Selection5Table[contrast]);
        }

        /// <summary>
        /// JpgQualityタグのEnum設定データを取得する
        /// </summary>
        /// <returns>JpgQualityタグのEnum設定データ</returns>
        public BrSelection3 getJpgQuality()
        {
            // JpgQuality uses the three-level BrSelection3 type and Selection3Table.
            return BrSerioSelection3.nameValueOf(this.jpgQuality);
        }

        /// <summary>
        /// JpgQualityタグのEnum設定データをセットする
        /// </summary>
        /// <param name="jpgQuality">JpgQualityタグのEnum設定データ</param>
        public void setJpgQuality(BrSelection3 jpgQuality)
        {
            this.jpgQuality = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.Selection3Table[jpgQuality]);
        }

        /// <summary>
        /// FileTypeタグのEnum設定データを取得する
        /// </summary>
        /// <returns>FileTypeタグのEnum設定データ</returns>
        public BrFileType getFileType()
        {
            return BrSerioFileType.nameValueOf(this.fileType);
        }

        /// <summary>
        /// FileTypeタグのEnum設定データをセットする
        /// </summary>
        /// <param name="fileType">FileTypeタグのEnum設定データ</param>
        public void setFileType(BrFileType fileType)
        {
            this.fileType = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.FileTypeTable[fileType]);
        }

        /// <summary>
        /// DuplexScanEnableの設定データを取得する
        /// </summary>
        /// <returns>DuplexScanEnableタグの設定データ</returns>
        public bool isDuplexScanEnable()
        {
            // A missing element leaves the string null, which reads as false instead of throwing.
            if (this.duplexScanEnable == null)
            {
                return false;
            }
            // Boolean.Parse accepts only true or false text, in any case and with surrounding
            // white space; other text, such as 1, throws FormatException.
            return Boolean.Parse(this.duplexScanEnable.ToLower());
        }

        /// <summary>
        /// DuplexScanEnableの設定データをセットする
        /// </summary>
        /// <param name="duplexScanEnable">DuplexScanEnableの設定データ</param>
        public void setDuplexScanEnable(bool duplexScanEnable)
        {
            // bool.ToString gives "True" or "False", which isDuplexScanEnable parses back; for
            // example, setting true stores "True" and reads back true.
            this.duplexScanEnable = duplexScanEnable.ToString();
        }

        /// <summary>
        /// DuplexScanEnableタグを送信する必要があるか判定する
        /// </summary>
        /// <param name="capslist">DocumentDuplexの設定データ</param>
        /// <returns>true:送信が必要である false:送信が必要でない</returns>
        public static bool isApplicableDuplexScanEnable(List<BrDocumentDuplex> capslist)
        {
            // With no capability list, the tag is treated as not applicable.
            if (capslist == null)
            {
                return false;
            }
            // Either two-sided mode makes the duplex flag applicable; for example, a list holding
            // only TwoSidedLongEdge returns true here but false from isApplicableShortEdgeBinding.
            if (capslist.Contains(BrDocumentDuplex.TwoSidedLongEdge))
            {
                return true;
            }
            if (capslist.Contains(BrDocumentDuplex.TwoSidedShortEdge))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ShortEdgeBindingの設定データを取得する
        /// </summary>
        /// <returns>ShortEdgeBindingタグの設定データ</returns>
        public bool isShortEdgeBinding()
        {
            if (this.shortEdgeBinding == null)
            {
                return false;
            }
            // Same rules as isDuplexScanEnable: null reads as false, and any text other than true
            // or false, in any case, throws FormatException.
            return Boolean.Parse(this.shortEdgeBinding);
        }

        /// <summary>
        /// ShortEdgeBindingの設定データをセットする
        /// </summary>
        /// <param name="shortEdgeBinding">ShortEdgeBindingの設定データ</param>
        public void setShortEdgeBinding(bool shortEdgeBinding)
        {
            this.shortEdgeBinding = shortEdgeBinding.ToString();
        }

        /// <summary>
        /// ShortEdgeBindingタグを送信する必要があるか判定する
        /// </summary>
        /// <param name="capslist">BrDocumentDuplexの設定データ</param>
        /// <returns>true:送信が必要である false:送信が必要でない</returns>
        public static bool isApplicableShortEdgeBinding(List<BrDocumentDuplex> capslist)
        {
            if (capslist == null)
            {
                return false;
            }
            // Only the short-edge mode makes the binding tag applicable, so a list with just
            // TwoSidedLongEdge yields false.
            if (capslist.Contains(BrDocumentDuplex.TwoSidedShortEdge))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// FTPホストとFTPユーザ情報であるFtpsParamsの設定データを取得する
        /// </summary>
        /// <returns>FtpsParamsタグの設定データ</returns>
        public BrFtpParams getFtp()
        {
            // Walks TxProfiles and then Ftp, returning null as soon as either level is missing, so
            // callers get null both when no transport is set and when another transport was set.
            BrTxProfiles p = getTxProfiles();
            if (p == null)
            {
                return null;
            }
            BrFtp f = p.getFtp();
            if (f == null)
            {
                return null;
            }
            return f.getFtpParams();
        }
        /// <summary>
        /// FTPホストとFTPユーザ情報であるFtpsParamsの設定データをセットする
        /// </summary>
        /// <param name="ftpParams">ftpsParamsの設定データ</param>
        public void setFtp(BrFtpParams ftpParams)
        {
            // A null argument clears the whole TxProfiles, dropping any SMTP or CIFS settings held
            // there as well.
            if (ftpParams == null)
            {
                setTxProfiles(null);
            }
            else
            {
                // A new BrTxProfiles holding only the FTP group replaces the old one, so a later
                // setCifs or setSmtp call discards these FTP settings, and the reverse also holds.
                BrFtp f = new BrFtp();
                f.setFtpParams(ftpParams);
                BrTxProfiles p = new BrTxProfiles();
                p.setFtp(f);
                setTxProfiles(p);
            }
        }

        /// <summary>
        /// CIFSホストとCIFSユーザ情報であるBrCifsParamsの設定データを取得する
        /// </summary>
        /// <returns>CifsParamsタグの設定データ</returns>
        public BrCifsParams getCifs()
        {
            // Same two-level walk as getFtp, through the Cifs group.
            BrTxProfiles p = getTxProfiles();
            if (p == null)
            {
                return null;
            }
            BrCifs c = p.getCifs();
            if (c == null)
            {
                return null;
            }
            return c.getCifsParams();
        }

        /// <summary>
        /// CIFSホストとCIFSユーザ情報であるCifsParamsの設定データをセットする
        /// </summary>
        /// <param name="cifsParams">cifsParamsの設定データ</param>
        public void setCifs(BrCifsParams cifsParams)
        {
            // As with setFtp, null clears every transport, and a non-null value replaces
            // TxProfiles with one that holds only the CIFS group.
            if (cifsParams == null)
            {
                setTxProfiles(null);
            }
            else
            {
                BrCifs c = new BrCifs();
                c.setCifsParams(cifsParams);
                BrTxProfiles p = new BrTxProfiles();
                p.setCifs(c);
                setTxProfiles(p);
            }
        }

        /// <summary>
        /// SMTPユーザ情報であるBrSmtpの設定データを取得する
        /// </summary>
        /// <returns>SmtpParamsタグの設定データ</returns>
        public BrSmtp getSmtp()
        {
            // Unlike getFtp and getCifs, this returns the BrSmtp group itself rather than a nested
            // params object.
            BrTxProfiles t = getTxProfiles();
            if (t == null)
            {
                return null;
            }
            return t.getSmtp();
        }

        /// <summary>
        /// SMTPユーザ情報であるBrSmtpの設定データをセットする
        /// </summary>
        /// <param name="smtp">smtpの設定データ</param>
        public void setSmtp(BrSmtp smtp)
        {
            // Null clears all transports; otherwise a fresh TxProfiles holding only this BrSmtp
            // replaces the current one.
            if (smtp == null)
            {
                setTxProfiles(null);
            }
            else
            {
                BrTxProfiles t = new BrTxProfiles();
                t.setSmtp(smtp);
                setTxProfiles(t);
            }
        }

        /// <summary>
        /// 文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override BrJsonObject toJsonObject()
        {
            // Keys come from type names, so renaming a type changes its JSON key; Density and
            // Contrast values are stored under the names BrDensity and BrContrast, and JpgQuality
            // gets a literal prefix before the BrSelection3 type name.
            BrJsonObject ret = base.toJsonObject();
            ret.put(typeof(BrTxProfiles).Name, (this.getTxProfiles() != null) ? getTxProfiles().toJsonObject() : null);
            // Each enum value comes from its typed getter and is written as its name string; the
            // ack URL fields are not included.
            ret.put(typeof(BrScanTray).Name, this.getScanTray().ToString());
            ret.put(typeof(BrColorMode).Name, this.getColorMode().ToString());
            ret.put(typeof(BrResolution).Name, this.getResolution().ToString());
            ret.put(typeof(BrDocSize).Name, this.getDocSize().ToString());
            ret.put(typeof(BrDensity).Name, this.getDensity().ToString());
            ret.put(typeof(BrContrast).Name, this.getContrast().ToString());
            ret.put("JpgQuality." + typeof(BrSelection3).Name, this.getJpgQuality().ToString());
            ret.put(typeof(BrFileType).Name, this.getFileType().ToString());
            // The two flags go through the bool getters, so a null string appears as false and
            // unparsable text throws FormatException here.
            ret.put("DuplexScanEnable", this.isDuplexScanEnable());
            ret.put("ShortEdgeBinding", this.isShortEdgeBinding());
            return ret;
        }
    }
}
