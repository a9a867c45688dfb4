/*
 * Keeps a fax receive history in an XML file laid out as FaxHistorys/HistoryManager/FaxItem
 * elements, with per-user read and flag state held in User child nodes keyed by
 * Environment.UserName. FaxHistorys reads and writes that layout by hand through IXmlSerializable,
 * and XmlSerializationManager drives it, falling back to a hidden _bk backup copy when the main
 * file fails to deserialize and copying that backup back in place. FaxHistoryManager holds one
 * loaded FaxHistorys for in-memory edits and whole-file saves. ModifyFaxHistory instead edits the
 * file node by node through XmlDocument and rewrites it via SaveXml; every edit except
 * AddUserNodes then refreshes the backup and grants file access, and its write and delete methods
 * load through FaxHistoryManager first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Text;

namespace FaxHistoryManagerLib
{

    public class FaxHistoryManager
    {
        /// <summary>
        /// Managerクラス
        /// </summary>
        public FaxHistorys Manager
        {
            // Returns the live FaxHistorys, so changes a caller makes to History go straight into
            // the object that SaveFile writes.
            get { return _manager; }
            set { }
        }

        /// <summary>
        /// Starts empty; InitHistory replaces it with the object loaded from disk.
        /// </summary>
        FaxHistorys _manager = new FaxHistorys();


        /// <summary>
        /// 履歴ファイルの初期化
        /// </summary>
        /// <param name="xmlpath">履歴ファイルのパス</param>
        /// <returns>int:履歴件数</returns>
        public int InitHistory(string xmlpath)
        {
            //既存ファイルから読み込む
            if (File.Exists(xmlpath))
            {
                // Xml2Object yields null when the file and its _bk backup both fail to load. If
                // the file is missing, this branch is skipped and the current object is kept,
                // which for a new instance is the empty one from the field initializer.
                _manager = XmlSerializationManager.Xml2Object(xmlpath, typeof(FaxHistorys)) as FaxHistorys;
            }

            if (_manager != null)
            {
                // Reports the count of entries actually loaded, e.g. 3 for a file holding three
                // FaxItem elements.
                return _manager.History.Count;
            }
            else
            {
                //初めはファイルがないので新規作成
                _manager = new FaxHistorys();
                // Reached only when loading returned null, so history restarts empty and 0 is
                // reported.
                return 0;
            }
        }

        /// <summary>
        /// FaxItemの新規追加
        /// </summary>
        /// <param name="item">追加の情報を持つFaxItem</param>
        /// <returns>int:合計件数</returns>
        public int AddNewFaxItem(FaxItem item)
        {
            // Changes memory only; nothing reaches disk until SaveFile is called.
            _manager.History.Add(item);

            return _manager.History.Count;
        }

        /// <summary>
        /// FaxItemの削除
        /// </summary>
        /// <param name="item">削除するFaxItem</param>
        /// <returns>合計件数</returns>
        public int DelFaxItem(FaxItem item)
        {
            // Remove compares by reference, since FaxItem does not override Equals, so item must
            // be an instance taken from History; an item not in the list leaves the count
            // unchanged.
            _manager.History.Remove(item);

            return _manager.History.Count;
        }

        /// <summary>
        /// 履歴ファイルの保存
        /// </summary>
        public void SaveFile(string path)
        {
            // XmlSerializer writes the FaxHistorys root and calls WriteXml for the rest, replacing
            // the whole file. SortNode entries and other users' User nodes are not kept through
            // this path, because ReadXml does not store them.
            XmlSerializationManager.Object2Xml(path, _manager);
        }

    }

    /// <summary>
    /// ImageListのページ情報等を格納したクラス
    /// </summary>
    public class FaxItem
    {
        /// <summary>
        /// Assigns fields directly, so a negative pagecount passed here is stored as is and
        /// bypasses the clamp in PageCount. BorderTickness is not set here and keeps its default
        /// "0".
        /// </summary>
        public FaxItem(string receiveTime, string sender, string reciver, string filename, bool unread, bool flag, List<string> imagelist, int pagecount, string filetype, string datasize, string savefolder, string statusid)
        {
            _receiveTime = receiveTime;
            _sender = sender;
            _receiver = reciver;
            _filename = filename;
            _unRead = unread;
            _flag = flag;
            _imagelist = imagelist;
            _pagecount = pagecount;
            _filetype = filetype;
            _datasize = datasize;
            _savefolder = savefolder;
            _uploadStatusId = statusid;
        }

        public string ReceiveTime
        {
            get { return _receiveTime; }
            set { _receiveTime = value; }
        }

        public string Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        public string Receiver
        {
            get { return _receiver; }
            set { _receiver = value; }
        }

        public bool UnRead
        {
            get {return _unRead; }
            set { _unRead = value; }
        }

        public bool Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        public string Filename
        {
            get { return _filename; }
            set { _filename = value; }
        }

        public List<string> ImageList
        {
            get { return _imagelist; }
            set { _imagelist = value; }
        }

        public int PageCount
        {
            get{ return _pagecount; }
            // Clamps to zero or above: assigning -3 stores 0, assigning 5 stores 5.
            set { if (value > 0) { _pagecount=value;} else _pagecount = 0;}
        }

        public string FileType
        {
            get { return _filetype; }
            set { _filetype = value; }
        }

        public string DataSize
        {
            get { return _datasize; }
            set { _datasize = value; }
        }

        public string Savefolder
        {
            get { return _savefolder; }
            set { _savefolder = value; }
        }

        /// <summary>
        /// Neither read nor written by FaxHistorys, so it is "0" again after every load from XML.
        /// </summary>
        public string BorderTickness
        {
            get { return _borderTickness; }
            set { _borderTickness = value; }
        }

        public string UploadStatusId
        {
            get { return _uploadStatusId; }
            set { _uploadStatusId = value; }
        }

        private string _receiveTime;
        private string _sender;
        private string _receiver;
        private string _filename;
        private bool _unRead;
        private bool _flag;
        private List<string> _imagelist;
        private int _pagecount;
        private string _filetype;
        private string _datasize;
        private string _savefolder;
        private string _borderTickness = "0";
        private string _uploadStatusId;
    }

    /// <summary>
    /// Historyに使われるクラス
    /// </summary>
    [XmlRoot("FaxHistorys")]
    public class FaxHistorys : IXmlSerializable
    {
        public List<FaxItem> History
        {
            get { return _history; }
            set { _history = value; }
        }

        /// <summary>
        /// Filled by ReadXml with the filenames of FaxItem entries that have no User node for the
        /// current user.
        /// </summary>
        public List<string> FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Taken from the current user's SortNode; stays 0 when the file has none for this user.
        /// </summary>
        public int SortIndex
        {
            get { return sortIndex; }
            set { sortIndex = value; }
        }

        /// <summary>
        /// Both lists exist from construction, so ReadXml and callers never meet a null list here.
        /// </summary>
        public FaxHistorys()
        {
            _history = new List<FaxItem>();
            _fileName = new List<string>();
        }

        public XmlSchema GetSchema()
        {
            // No schema is offered; the element layout is defined only by ReadXml and WriteXml.
            return null;
        }

        /// <summary>
        /// 履歴情報をxmlから読み込む
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(XmlReader reader)
        {
            // Cleared first so names from an earlier read are dropped; _history is not cleared, so
            // reading into a used object appends to it.
            FileName.Clear();
            // IsEmptyElement must be taken before Read moves the reader past the FaxHistorys root;
            // for an empty root both lists stay empty.
            bool isEmpty = reader.IsEmptyElement;
            reader.Read();
            if (isEmpty) //もしファイルが空ならば
                return;
            //RootNodeや無駄なNodeは読まないように
            reader.ReadStartElement("HistoryManager");
            // Each child of HistoryManager is handled while the reader sits on a node carrying
            // attributes; the first node reached without attributes ends the loop.
            while (reader.HasAttributes)
            {
                if (reader.Name == XMLNodeConst.SortNode) //ソートノードならば
                {
                    if(reader.GetAttribute(XMLNodeConst.UserName)==Environment.UserName) //自分の以外は使用しない
                    {
                        // Other users' SortNode entries are skipped. Convert.ToInt32 turns a
                        // missing SortIndex attribute into 0.
                        SortIndex = Convert.ToInt32(reader.GetAttribute(XMLNodeConst.SortIndex));
                    }
                }
                else if (reader.Name == XMLNodeConst.XmlFaxItemElement) //Faxアイテムならば
                {
                    string receiveTime = reader.GetAttribute(XMLNodeConst.ReceiveTime);
                    string sender = reader.GetAttribute(XMLNodeConst.Sender);
                    string receiver = reader.GetAttribute(XMLNodeConst.Receiver);
                    string filename = reader.GetAttribute(XMLNodeConst.Filename);
                    // Added now and removed again below if a User node for this user turns up, so
                    // FileName ends with only the items this user has no state for.
                    FileName.Add(filename);
                    int pagecount = 0;
                    // A missing or non-numeric PageCount leaves 0, since TryParse sets its out
                    // value to 0 on failure.
                    int.TryParse(reader.GetAttribute(XMLNodeConst.PageCount), out pagecount);
                    string filetype = reader.GetAttribute(XMLNodeConst.FileType);
                    string datasize = reader.GetAttribute(XMLNodeConst.DataSize);
                    string savefolder = reader.GetAttribute(XMLNodeConst.SaveFolder);
                    string statusid = reader.GetAttribute(XMLNodeConst.UploadStatusId) == null ? string.Empty : reader.GetAttribute(XMLNodeConst.UploadStatusId);
                    List<string> imagelist = new List<string>();
                    // These defaults match the UnRead True and Flag False that AddUserNodes
                    // writes, and apply when this user has no User node.
                    bool unread = true;
                    bool flag = false;
                    string sharepointuser = string.Empty;
                    string password = string.Empty;
                    // The first pass lands on the FaxItem element itself and only advances. Each
                    // Image or User child is then handled in whichever order it appears, since
                    // WriteXml puts User before the images and WriteHistory puts it after them.
                    while (reader.HasAttributes) //FaxItemがかぶっているならば
                    {
                        if (reader.Name == XMLNodeConst.Image) //画像を一枚ずつimageに詰める
                        {
                            imagelist.Add(reader.GetAttribute(XMLNodeConst.Path));
                        }
                        else if (reader.Name.Equals(XMLNodeConst.UserNode) && reader.GetAttribute(XMLNodeConst.UserName) == Environment.UserName) //自分のユーザーならば
                        {
                            sharepointuser = reader.GetAttribute(XMLNodeConst.SharePointServerUserName);
                            password = reader.GetAttribute(XMLNodeConst.Password);
                            // Case-insensitive: only a value equal to "True" keeps the item
                            // unread, and any other text marks it read.
                            if (!reader.GetAttribute(XMLNodeConst.UnRead).ToUpper().Equals(Boolean.TrueString.ToUpper()))
                            {
                                unread = false;
                            }
                            // The inverse rule: any value other than "False" sets the flag.
                            if (!reader.GetAttribute(XMLNodeConst.Flag).ToUpper().Equals(Boolean.FalseString.ToUpper()))
                            {
                                flag = true;
                            }
                            FileName.Remove(filename);
                        }
                        reader.Read();
                    }

                    FaxItem newFaxItem = new FaxItem(receiveTime,
                        sender,
                        receiver,
                        filename,
                        unread,
                        flag,
                        imagelist,
                        pagecount,
                        filetype,
                        datasize,
                        savefolder,
                        statusid);

                    _history.Add(newFaxItem);

                }
                // Moves past the SortNode, skipped element, or the node that ended the inner loop.
                reader.Read();
            }
            // Consumes the HistoryManager end tag.
            reader.ReadEndElement();
        }

        /// <summary>
        /// 履歴情報をxmlに書き出す
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(XmlWriter writer)
        {
            //RootNode（FaxHistorys）はXmlSerializerが書くので、その下から書く
            writer.WriteStartElement(XMLNodeConst.XmlHistoryManagerElement);

            //History情報を書く
            foreach (FaxItem item in _history)
            {
                writer.WriteStartElement(XMLNodeConst.XmlFaxItemElement);
                writer.WriteAttributeString(XMLNodeConst.ReceiveTime, item.ReceiveTime);
                writer.WriteAttributeString(XMLNodeConst.Sender, item.Sender);
                writer.WriteAttributeString(XMLNodeConst.Receiver, item.Receiver);
                writer.WriteAttributeString(XMLNodeConst.Filename, item.Filename);
                writer.WriteAttributeString(XMLNodeConst.FileType, item.FileType);
                writer.WriteAttributeString(XMLNodeConst.PageCount, item.PageCount.ToString());
                writer.WriteAttributeString(XMLNodeConst.DataSize, item.DataSize);
                writer.WriteAttributeString(XMLNodeConst.SaveFolder, item.Savefolder);
                writer.WriteAttributeString(XMLNodeConst.UploadStatusId, item.UploadStatusId);
                  
                // Exactly one User node, for the current user, is written per item, carrying this
                // process's in-memory UnRead and Flag.
                writer.WriteStartElement(XMLNodeConst.UserNode);
                writer.WriteAttributeString(XMLNodeConst.UserName, Environment.UserName);
                writer.WriteAttributeString(XMLNodeConst.UnRead, item.UnRead.ToString()); //既読、未読(ユーザー依存)
                writer.WriteAttributeString(XMLNodeConst.Flag, item.Flag.ToString()); //フラグ情報記憶(ユーザー依存)
                //それぞれを同ユーザーが複数持っているのはおかしい
                //一人で複数の端末を運用する場合もあるので、ユーザー名はデバイス名を含むことが望ましい
                writer.WriteEndElement();

                // A null ImageList writes no Image elements, the same as an empty one.
                if (item.ImageList != null)
                {
                    for (int i = 0; i < item.ImageList.Count; i++)
                    {
                        writer.WriteStartElement(XMLNodeConst.Image);
                        writer.WriteAttributeString(XMLNodeConst.Path, item.ImageList[i]);
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }


        private List<FaxItem> _history;
        private List<string> _fileName;
        private int sortIndex;
    }
          
    /// <summary>
    /// XmlHistoryの情報を(部分的に)変更する
    /// ModifyAttribute(xPath,name,value) ※Attributeと考えられるもののみ
    /// DeleteHistory(filename)
    /// </summary>
    public class ModifyFaxHistory
    {
        /// <param name="path">XmlHistory.Xmlのパスを受け取る</param>
        public ModifyFaxHistory(string path)
        {
            _path = path;
            string backupname = Path.GetFileNameWithoutExtension(_path);
            // Swaps the file-name stem for stem plus _bk, e.g. C:\fax\History.xml becomes
            // C:\fax\History_bk.xml; Xml2Object builds the same name when it falls back.
            _bpath = _path.Replace(backupname, backupname + "_bk");
        }


        /// <summary>
        /// 属性(Attr)を修正する
        /// </summary>
        /// <param name="xPath">変更を加えたいノードのXPath</param>
        /// <param name="name">変更したい属性名</param>
        /// <param name="value">変更したい属性の新しい値</param>
        /// <returns>true or false </returns>
        public bool ModifyAttribute(string xPath, string name, string value)
        {
            bool result = false;

            try
            {
                XmlDocument ModifyDoc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities.
                ModifyDoc.XmlResolver = null;
                ModifyDoc.Load(_path);
                // A path that matches nothing leaves the document unchanged, yet it is still saved
                // and the method still returns true.
                XmlNode targetNode = ModifyDoc.SelectSingleNode(xPath);
                //ここまでに対象ノード取得
                if (targetNode != null)
                {
                    ((XmlElement)targetNode).SetAttribute(name, value);
                }

                SaveXml(_path, ModifyDoc);

                //保存したら削除後保存件数と同じになるようにバックアップを逐次作成する
                System.IO.File.Delete(_bpath);
                // The backup is taken only after SaveXml succeeds, so a failed write leaves the
                // previous backup in place.
                System.IO.File.Copy(_path, _bpath, true);

                FileAttributes attr = File.GetAttributes(_path);
                // The backup gets the main file's attributes plus Hidden; Xml2Object resets
                // attributes to Normal when it copies the backup back.
                File.SetAttributes(_bpath, attr | FileAttributes.Hidden);
                SetEveryone(_bpath);

                result = true;
            }
            catch (Exception ex)
            {
                string errmessage = ex.Message;
                // Any failure yields false, including an XPath whose match is not an element,
                // which makes the cast throw.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 変更したXmlファイルを参照されている場所に保存する
        /// </summary>
        /// <param name="xmlPath">XmlHistory.Xmlのパス</param>
        /// <param name="doc">ファイル自体</param>
        public void SaveXml(string xmlPath, XmlDocument doc)
        {
            // The document is serialized to memory first, so the file is held open only for the
            // short write below.
            MemoryStream stream = new MemoryStream();
            doc.Save( stream);

            //ファイルに書き出す
            using (FileStream fsw = new FileStream(xmlPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None, 8, FileOptions.WriteThrough))
            using (StreamWriter sw = new StreamWriter(fsw))
            {
                // FileMode.OpenOrCreate does not truncate, so without SetLength(0) a shorter
                // document would leave the tail of the old content behind.
                sw.BaseStream.SetLength(0);
                // GetBuffer can return an array longer than the data, so only stream.Length bytes
                // are decoded as UTF-8; WriteLine adds a trailing newline.
                sw.WriteLine(Encoding.UTF8.GetString(stream.GetBuffer(), 0, (int)stream.Length));
                sw.Flush();
                sw.Close();
                fsw.Close();
            }
        }

        public void AddUserNodes(List<string> xPath)
        {
            try
            {
                // Appends a User node with the current user name, UnRead True and Flag False under
                // each node the paths select. A path that selects nothing throws before SaveXml,
                // so the file is left unchanged, the error is swallowed, and no backup is made
                // either way.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(_path);
                foreach (string item in xPath)
                {
                    XmlNode parentNode = xmlDoc.SelectSingleNode(item);
                    XmlElement child = xmlDoc.CreateElement(XMLNodeConst.UserNode);
                    parentNode.AppendChild(child);
                    //属性の追加
                    //属性1:ユーザー名
                    child.SetAttribute(XMLNodeConst.UserName, Environment.UserName);
                    //既読、未読
                    child.SetAttribute(XMLNodeConst.UnRead, Boolean.TrueString);
                    //フラグ
                    child.SetAttribute(XMLNodeConst.Flag, Boolean.FalseString);
                }
                SaveXml(_path, xmlDoc);
            }
            catch(Exception ex)
            {
                string errmessage=ex.Message;
            }
        }

        public void SetSortNode(string path, int sortIndex)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(_path);
                XmlNode targetNode = xmlDoc.SelectSingleNode(path);
                // When no SortNode exists at path, one is created as the first child of
                // HistoryManager for the current user, starting at SortIndex 0. The sortIndex
                // argument is written only when the node already exists.
                if (targetNode == null)
                {
                    XmlElement child = xmlDoc.CreateElement(XMLNodeConst.SortNode);
                    XmlElement root = ((XmlElement)xmlDoc.SelectSingleNode("FaxHistorys/HistoryManager"));
                    root.PrependChild(child);
                    //属性の追加
                    //属性1:ユーザー名
                    child.SetAttribute(XMLNodeConst.UserName, Environment.UserName);
                    child.SetAttribute(XMLNodeConst.SortIndex, Convert.ToString(0));
                }
                else
                {
                    ((XmlElement)targetNode).SetAttribute(XMLNodeConst.SortIndex, Convert.ToString(sortIndex));
                }
                SaveXml(_path, xmlDoc);
                // Grants access on the main file as well as, below, on the backup.
                SetEveryone(_path);

                System.IO.File.Delete(_bpath);
                System.IO.File.Copy(_path, _bpath, true);

                FileAttributes attr = File.GetAttributes(_path);
                File.SetAttributes(_bpath, attr | FileAttributes.Hidden);
                SetEveryone(_bpath);
            }
            catch (Exception ex)
            {
                string errmessage = ex.Message;
            }
        }

        /// <summary>
        /// History.xmlに一項目の記録を書き込む
        /// </summary>
        /// <param name="item">書き込むたい履歴情報を持ったクラス</param>
        public void WriteHistory(FaxItem item)
        {
            // Appends one FaxItem unless an entry with the same Filename already exists; in that
            // case the file is re-saved unchanged and the backup refreshed. Unlike the other
            // edits, errors here are rethrown.
            XmlDocument xmlDoc = new XmlDocument();
            // A missing file gets a skeleton of declaration, root and empty HistoryManager, so the
            // XPath below finds the parent to append to.
            if (!File.Exists(_path))
            {
                XmlDeclaration de = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                xmlDoc.AppendChild(de);

                XmlElement root = xmlDoc.CreateElement(XMLNodeConst.XmlRoot);
                xmlDoc.AppendChild(root);

                XmlElement child = xmlDoc.CreateElement(XMLNodeConst.XmlHistoryManagerElement);
                root.AppendChild(child);

                SaveXml(_path, xmlDoc);
            }
            SetEveryone(_path);

            // Loading through FaxHistoryManager goes via Xml2Object, which restores a damaged main
            // file from its backup before the XmlDocument load below. The in-memory add itself is
            // never saved.
            FaxHistoryManager manager = new FaxHistoryManager();
            manager.InitHistory(_path);
            manager.AddNewFaxItem(item);



            try
            {
                // ToXPathLiteral quotes the Filename, so names containing quote marks still form a
                // valid predicate.
                string xpath = String.Format("FaxHistorys/HistoryManager/FaxItem[@Filename={0}]", ToXPathLiteral(item.Filename));

                XmlDocument modifyDoc = new XmlDocument();
                modifyDoc.XmlResolver = null;
                modifyDoc.Load(_path);

                if (modifyDoc.SelectSingleNode(xpath) == null)
                {
                    XmlElement root = (XmlElement)modifyDoc.SelectSingleNode("FaxHistorys/HistoryManager");
                    XmlElement fxItem = modifyDoc.CreateElement(XMLNodeConst.XmlFaxItemElement);
                    root.AppendChild(fxItem);
                    fxItem.SetAttribute(XMLNodeConst.ReceiveTime, item.ReceiveTime);
                    fxItem.SetAttribute(XMLNodeConst.Sender, item.Sender);
                    fxItem.SetAttribute(XMLNodeConst.Receiver, item.Receiver);
                    fxItem.SetAttribute(XMLNodeConst.Filename, item.Filename);
                    fxItem.SetAttribute(XMLNodeConst.FileType, item.FileType);
                    fxItem.SetAttribute(XMLNodeConst.PageCount, item.PageCount.ToString());
                    fxItem.SetAttribute(XMLNodeConst.DataSize, item.DataSize);
                    fxItem.SetAttribute(XMLNodeConst.SaveFolder, item.Savefolder);
                    fxItem.SetAttribute(XMLNodeConst.UploadStatusId, item.UploadStatusId);
                    if (item.ImageList != null)
                    {
                        for (int i = 0; i < item.ImageList.Count; i++)
                        {
                            XmlElement imageElem = modifyDoc.CreateElement(XMLNodeConst.Image);
                            fxItem.AppendChild(imageElem);
                            imageElem.SetAttribute(XMLNodeConst.Path, item.ImageList[i]);
                        }
                    }

                    // The User node goes after the Image nodes; ReadXml accepts either order.
                    XmlElement userElem = modifyDoc.CreateElement(XMLNodeConst.UserNode);
                    fxItem.AppendChild(userElem);
                    userElem.SetAttribute(XMLNodeConst.UserName, Environment.UserName);
                    userElem.SetAttribute(XMLNodeConst.UnRead, item.UnRead.ToString()); //既読、未読(ユーザー依存)
                    userElem.SetAttribute(XMLNodeConst.Flag, item.Flag.ToString()); //フラグ情報記憶(ユーザー依存)
                }

                SaveXml(_path, modifyDoc);

                System.IO.File.Delete(_bpath);
                System.IO.File.Copy(_path, _bpath, true);

                FileAttributes attr = File.GetAttributes(_path);
                File.SetAttributes(_bpath, attr | FileAttributes.Hidden);
                SetEveryone(_bpath);

            }
            catch (Exception e)
            {
                string errmessage=e.Message;
                throw;
            }

        }

        /// <summary>
        /// History.xmlから選択した項目を削除する
        /// </summary>
        /// <param name="filename">削除する履歴のファイル名</param>
        public void DeleteHistory(string filename)
        {
            // Looks the entry up by Filename in a freshly loaded history first; the file is
            // touched only if a match exists there.
            FaxHistoryManager manager = new FaxHistoryManager();
            manager.InitHistory(_path);

            // Turns false once a match has been found and removed.
            bool result=true;
            foreach (FaxItem item in manager.Manager.History)
            {
                if (item.Filename == filename)
                {
                    manager.DelFaxItem(item);
                    result = false;
                    // The break is required: DelFaxItem changes the list being enumerated, and
                    // continuing the foreach would throw.
                    break;
                }
            }

            if (!result)//実際に削除したら
            {
                string xpath = String.Format("FaxHistorys/HistoryManager/FaxItem[@Filename={0}]", ToXPathLiteral(filename));
                //参考元
                //http://social.msdn.microsoft.com/Forums/ja-JP/f4bbd624-ce8a-48aa-8133-956ea66b5b06/xml52
                XmlDocument modifyDoc = new XmlDocument();
                modifyDoc.XmlResolver = null;
                try
                {
                    modifyDoc.Load(_path);
                    XmlNode node = modifyDoc.SelectSingleNode(xpath);
                    // Only the first node with that Filename is removed. If none is found, the
                    // NullReferenceException is caught by the bare catch and nothing is saved.
                    node.ParentNode.RemoveChild(node);
                    //保存
                    SaveXml(_path, modifyDoc);

                    //保存したら削除後保存件数と同じになるようにバックアップを逐次作成する
                    System.IO.File.Delete(_bpath);
                    System.IO.File.Copy(_path, _bpath, true);

                    FileAttributes attr = File.GetAttributes(_path);
                    File.SetAttributes(_bpath, attr | FileAttributes.Hidden);
                    SetEveryone(_bpath);
                }
                catch //例外
                {
                    return;
                }
            }
        }

        public void DeleteHistory(List<FaxItem> faxItem)
        {

            // Works like the single-name overload for a list, except that every XPath is queued
            // whether or not the name was found in the loaded history.
            FaxHistoryManager manager = new FaxHistoryManager();
            manager.InitHistory(_path);

            List<string> xpathList = new List<string>();
            foreach (FaxItem item in faxItem)
            {
                foreach (FaxItem fxitem in manager.Manager.History)
                {
                    if (fxitem.Filename == item.Filename)
                    {
                        manager.DelFaxItem(fxitem);
                        // Breaks for the same reason as the single-name overload: the list being
                        // enumerated has just changed.
                        break;
                    }
                }

                string xpath = String.Format("FaxHistorys/HistoryManager/FaxItem[@Filename={0}]", ToXPathLiteral(item.Filename));
                xpathList.Add(xpath);
            }

            XmlDocument modifyDoc = new XmlDocument();
            modifyDoc.XmlResolver = null;
            try
            {
                modifyDoc.Load(_path);
                foreach (string xpath in xpathList)
                {
                    XmlNode node = modifyDoc.SelectSingleNode(xpath);
                    // Removal is all or nothing. If any path selects no node, e.g. a name absent
                    // from the file or one listed twice, the exception is caught before SaveXml
                    // and the file stays as it was.
                    node.ParentNode.RemoveChild(node);
                }
                //保存
                SaveXml(_path, modifyDoc);

                //保存したら削除後保存件数と同じになるようにバックアップを逐次作成する
                System.IO.File.Delete(_bpath);
                System.IO.File.Copy(_path, _bpath, true);

                FileAttributes attr = File.GetAttributes(_path);
                File.SetAttributes(_bpath, attr | FileAttributes.Hidden);
                SetEveryone(_bpath);
            }
            catch //例外
            {
                return;
            }

        }

        public void SetEveryone(string path)
        {
            try
            {
                // プロパティ情報を読み取り
                System.IO.FileInfo fInfo = new System.IO.FileInfo(path);
                // セキュリティ情報を取得
                System.Security.AccessControl.FileSecurity fSecurity = fInfo.GetAccessControl();
                // 変更を加えるユーザーを作る
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                // Allow FullControl entries are added for the World and BuiltinUsers well-known
                // SIDs. Any failure, such as a missing file or lacking rights, is ignored.
                SecurityIdentifier allUser = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                // ユーザーにフルコントロール権限を付与
                fSecurity.AddAccessRule(
                  new System.Security.AccessControl.FileSystemAccessRule(everyone,
                      System.Security.AccessControl.FileSystemRights.FullControl,
                      System.Security.AccessControl.AccessControlType.Allow));
                fSecurity.AddAccessRule(
                  new System.Security.AccessControl.FileSystemAccessRule(allUser,
                      System.Security.AccessControl.FileSystemRights.FullControl,
                      System.Security.AccessControl.AccessControlType.Allow));
                // 指定したファイルにセキュリティ情報を設定
                fInfo.SetAccessControl(fSecurity);
            }
            catch
            {
                //何もしない
            }
        }

        /// <summary>
        /// 値をXPathの文字列リテラルに変換する
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            // A value with no apostrophe is wrapped in single quotes, e.g. abc gives 'abc'.
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            // A value with an apostrophe but no double quote is wrapped in double quotes, e.g.
            // O'Neil gives "O'Neil".
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            // A value with both kinds is split at each apostrophe, e.g. a'b"c gives concat('a',
            // "'", 'b"c').
            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }
        
        private string _path;
        private string _bpath;
    }


    /// <summary>
    /// XmlSerializerを使用した各種XML操作
    /// </summary>
    public class XmlSerializationManager
    {
        /// <summary>
        /// ObjectをXML形式に変換する
        /// </summary>
        /// <param name="filePath">出力先のXMLファイルフルパス</param>
        /// <param name="obj">格納するObject</param>
        public static void Object2Xml(string filePath,object obj)
        {
            // The file is created or overwritten from the start; an InvalidOperationException from
            // Serialize is rethrown to the caller.
            using (StreamWriter writer = new StreamWriter(filePath))
            {
                XmlSerializer serializer
                    = new XmlSerializer(obj.GetType());
                // The handlers are empty, so unknown nodes and attributes are passed over without
                // error.
                serializer.UnknownNode
                    += new XmlNodeEventHandler(serializer_unKnownNode);
                serializer.UnknownAttribute
                    += new XmlAttributeEventHandler(serializer_unKnownAttribute);
                try
                {
                    serializer.Serialize(writer, obj);
                }
                catch (InvalidOperationException ex)
                {
                    string errorMessage = ex.Message;
                    throw;
                }
            }
        }

        /// <summary>
        /// XML形式からObjectに変換する
        /// </summary>
        /// <param name="filePath">入力元のXMLファイルフルパス</param>
        /// <param name="type">格納されているObjectのタイプをTypeで指定</param>
        /// <returns>格納先のObject</returns>
        public static object Xml2Object(string filePath, Type type)
        {
            // Returns null when the file is missing or when anything other than a deserialization
            // error fails.
            if (File.Exists(filePath))
            {
                try
                {
                    object anObject = new object();

                    using (FileStream fs = new FileStream(filePath, FileMode.Open))
                    {
                        XmlSerializer serializer = new XmlSerializer(type);
                        serializer.UnknownNode += new XmlNodeEventHandler(serializer_unKnownNode);
                        serializer.UnknownAttribute += new XmlAttributeEventHandler(serializer_unKnownAttribute);

                        try
                        {
                            anObject = serializer.Deserialize(fs);
                        }
                        catch (InvalidOperationException)
                        {
                            // Falls back to the _bk sibling, e.g. History.xml to History_bk.xml.
                            // If that also fails, the next try is History_bk_bk.xml, which does
                            // not exist, so the recursion ends with null.
                            string backupname = Path.GetFileNameWithoutExtension(filePath) + "_bk";
                            string bPath = filePath.Replace(Path.GetFileNameWithoutExtension(filePath), backupname);
                            // The stream is closed before recursing so the file is not held open
                            // during the fallback.
                            fs.Close();
                            return Xml2Object(bPath, type);
                        }
                    }




                    // True only when the object was loaded from a backup; it is then copied back
                    // over the main file, e.g. History_bk.xml onto History.xml.
                    if (Path.GetFileNameWithoutExtension(filePath).EndsWith("_bk"))
                    {
                        string path = filePath.Replace("_bk", "");

                        File.Delete(path);
                        File.Copy(filePath, path, true);

                        // Normal clears the Hidden attribute carried over from the backup.
                        File.SetAttributes(path, FileAttributes.Normal);

                        
                        // SetEveryone skips a grant that fails (Mono has no Windows ACLs); the catch
                        // below would otherwise drop the history just loaded.
                        new ModifyFaxHistory(path).SetEveryone(path);
                    }

                    return anObject;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        protected static void serializer_unKnownNode(object sender, XmlNodeEventArgs e)
        {
        }

        protected static void serializer_unKnownAttribute(object sender, XmlAttributeEventArgs e)
        {
        }
    
    }
}
