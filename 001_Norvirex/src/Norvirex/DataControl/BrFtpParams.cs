/*
 * Carries the settings for an FTP transfer (file name, host, user, password, store directory,
 * passive mode and port) as XML-mapped auto-properties. Each get/set or is/set method pair reads
 * or writes the same property directly with no checking, so the methods and the properties are two
 * views of one value. toJsonObject starts from the base object and adds every field under the same
 * key as its XML element.
 */
using System.Xml.Serialization;
using System.Collections.Concurrent;

namespace Norvirex.DataControl
{
    public class BrFtpParams : BrIoBase
    {
        /// <summary>
        /// Length limits for the string fields; the setters below store whatever they receive
        /// without checking it against these.
        /// </summary>
        public const int FILENAME_STRING_MAX = 64;
        public const int HOST_STRING_MAX = 64;
        public const int USER_STRING_MAX = 32;
        public const int PASSWORD_STRING_MAX = 32;
        public const int STOREDIR_STRING_MAX = 60;

        /// <summary>
        /// Standard FTP control port. portNum is not set from it, so a new instance reports port 0
        /// until setPortNum is called.
        /// </summary>
        public const int PORT_FTP = 21;

        //********************************************************
        //	変数プロパティ
        //********************************************************
        [XmlElement("FileName")]
        public string fileName
        {
            get;
            set;
        }

        [XmlElement("Host")]
        public string host
        {
            get;
            set;
        }

        [XmlElement("User")]
        public string user
        {
            get;
            set;
        }

        [XmlElement("Password")]
        public string password
        {
            get;
            set;
        }

        [XmlElement("StoreDir")]
        public string storeDir
        {
            get;
            set;
        }

        [XmlElement("PassiveMode")]
        public bool passiveMode
        {
            get;
            set;
        }

        [XmlElement("PortNum")]
        public int portNum
        {
            get;
            set;
        }

        //********************************************************
        //	取得メソッド
        //********************************************************
        public string getFileName()
        {
            return fileName;
        }

        /// <summary>
        /// The argument is stored unchanged as fileName, so getFileName and the FileName JSON key
        /// return exactly this string.
        /// </summary>
        public void setFileName(string prefixName)
        {
            fileName = prefixName;
        }

        public string getHost()
        {
            return host;
        }

        public void setHost(string host)
        {
            this.host = host;
        }

        public string getUser()
        {
            return user;
        }

        public void setUser(string user)
        {
            this.user = user;
        }

        public string getPassword()
        {
            return password;
        }

        public void setPassword(string password)
        {
            this.password = password;
        }

        public string getStoreDir()
        {
            return storeDir;
        }

        public void setStoreDir(string storeDir)
        {
            this.storeDir = storeDir;
        }

        public bool isPassiveMode()
        {
            return passiveMode;
        }

        public void setPassiveMode(bool trueIfEnable)
        {
            passiveMode = trueIfEnable;
        }

        public int getPortNum()
        {
            return portNum;
        }

        public void setPortNum(int portNum)
        {
            this.portNum = portNum;
        }
        //********************************************************
        //	JSONオブジェクト変換
        //********************************************************
        public override BrJsonObject toJsonObject()
        {
            // Starting from the base object keeps its __any entry, so the FTP keys are added next
            // to it.
            BrJsonObject h = base.toJsonObject();

            h.put("FileName", getFileName());
            h.put("Host", getHost());
            h.put("User", getUser());
            h.put("Password", getPassword());
            h.put("StoreDir", getStoreDir());
            // The flag and the port go in as a bool and an int rather than as strings, unlike the
            // text fields above.
            h.put("PassiveMode", isPassiveMode());
            h.put("PortNum", getPortNum());

            return h;
        }

    }
}
