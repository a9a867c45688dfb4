using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// Cifsでの通信設定
    /// </summary>
    public class BrCifsParams : BrIoBase
    {
        /// <summary>
        /// These are the maximum lengths for each field. Nothing in this class checks them, so any
        /// length check happens wherever these constants are read.
        /// </summary>
        public static int HOST_STRING_MAX = 64;
        public const int STOREDIR_STRING_MAX = 60;
        public const int FILENAME_STRING_MAX = 64;
        public const int USER_STRING_MAX = 96;
        public const int PASSWORD_STRING_MAX = 32;
        public const int KERBOROSSERVER_STRING_MAX = 64;

        /// <summary>
        /// 要素<host>
        /// </summary>
        [XmlElement("Host")]
        public string host { get; set; }

        /// <summary>
        /// 要素<storeDir>
        /// </summary>
        [XmlElement("StoreDir")]
        public string storeDir { get; set; }

        /// <summary>
        /// 要素<filename>
        /// </summary>
        [XmlElement("FileName")]
        public string fileName { get; set; }

        /// <summary>
        /// 要素<authMethod>
        /// </summary>
        [XmlElement("AuthMethod")]
        public string authMethod { get; set; }

        /// <summary>
        /// 要素<user>
        /// </summary>
        [XmlElement("User")]
        public string user { get; set; }

        /// <summary>
        /// 要素<password>
        /// </summary>
        [XmlElement("Password")]
        public string password { get; set; }

        /// <summary>
        /// 要素<kerberosServer>
        /// </summary>
        [XmlElement("KerberosServer")]
        public string kerberosServer { get; set; }

        /// <summary>
        /// hostを取得する
        ///@return host
        /// </summary>
        public string getHost()
        {
            return host;
        }
        /// <summary>
        /// hostを指定する
        ///@param host
        /// </summary>
        public void setHost(string host)
        {
            this.host = host;
        }

        /// <summary>
        /// storeDirを取得する
        ///@return storeDir
        /// </summary>
        public string getStoreDir()
        {
            return storeDir;
        }
        /// <summary>
        /// storeDirを指定する
        ///@param storeDir
        /// </summary>
        public void setStoreDir(string storeDir)
        {
            this.storeDir = storeDir;
        }

        /// <summary>
        /// filenameを取得する
        ///@return filename
        /// </summary>
        public string getFileName() { return fileName; }
        /// <summary>
        /// filenameを指定する
        ///@param filename
        /// </summary>
        public void setFileName(string fileName) { this.fileName = fileName; }

        /// <summary>
        /// authMethodを取得する
        ///@return authMethod
        /// </summary>
        public BrAuthMethod getAuthMethod()
        {
            // The auth method is stored as a string because that is what the XML serializer reads
            // and writes. It is turned back into the enum here through AuthMethodTable.
            return BrTool.GetEnumFromString(authMethod, BrEnumDictionaries.AuthMethodTable);
        }
        /// <summary>
        /// authMethodを指定する
        ///@param authMethod
        /// </summary>
        public void setAuthMethod(BrAuthMethod authMethod)
        {
            // UNKNOWN is stored as null, so the AuthMethod element is left out of the serialized
            // XML. Every other value needs an entry in AuthMethodTable for this line to succeed.
            this.authMethod = (authMethod != BrAuthMethod.UNKNOWN) ? BrEnumDictionaries.AuthMethodTable[authMethod] : null;
        }

        /// <summary>
        /// userを取得する
        ///@return user
        /// </summary>
        public string getUser()
        {
            return user;
        }
        /// <summary>
        /// userを指定する
        ///@param user user
        /// </summary>
        public void setUser(string user)
        {
            this.user = user;
        }

        /// <summary>
        /// passwordを取得する
        ///@return password
        /// </summary>
        public string getPassword()
        {
            return password;
        }
        /// <summary>
        /// passwordを指定する
        ///@param password password
        /// </summary>
        public void setPassword(string password)
        {
            this.password = password;
        }

        /// <summary>
        /// kerberoseserverを取得する
        ///@return kerberoseserver
        /// </summary>
        public string getKerberosServer()
        {
            return kerberosServer;
        }
        /// <summary>
        /// kerberoseserverを指定する
        ///@param kerberoseserver
        /// </summary>
        public void setKerberosServer(string kerberosServer)
        {
            this.kerberosServer = kerberosServer;
        }

        /// <summary>
        /// The JSON keys match the XML element names, except for the auth method. That one is keyed
        /// by the enum type name "BrAuthMethod" and written as the enum's name from
        /// getAuthMethod(), not as the stored string. The password is included just as it is
        /// stored.
        /// </summary>
        public override BrJsonObject toJsonObject()
        {
            BrJsonObject jobj = base.toJsonObject();
            jobj.put("Host", getHost());
            jobj.put("StoreDir", getStoreDir());
            jobj.put("FileName", getFileName());
            jobj.put(typeof(BrAuthMethod).Name, getAuthMethod().ToString());
            jobj.put("User", getUser());
            jobj.put("Password", getPassword());
            jobj.put("KerberosServer", getKerberosServer());
            return jobj;
        }
    }
}
