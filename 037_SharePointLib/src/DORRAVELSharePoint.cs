/*
 * Tests a connection to a SharePoint web folder and uploads a local file into it over HTTP,
 * keeping the outcome in one shared BSHSPError that callers read afterwards through GetErrorID or
 * GetErrorMessage. The public ConnectTest and Upload normalise the address and then call
 * _ConnectTest or _Upload. While no credential is held, these first probe the server with the
 * Windows default credentials and show the credentials dialog only when the probe returns false.
 * The credential obtained is kept in a field and reused by later calls until a 4xx response or
 * setCreNull clears it. Before the upload request, the window passed in gets a modal-dialog frame
 * style.
 */
using System;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace SharePointLib
{
    public class DORRAVELSharePoint
    {
        #region Win32 calls and fields

        [DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);

        [DllImport("user32.dll")]
        static extern bool SetWindowPos(IntPtr hwnd, IntPtr hwndInsertAfter, int x, int y, int width, int height, uint flags);

        [DllImport("user32.dll")]
        public static extern int SetForegroundWindow(IntPtr hwnd);

        /// <summary>
        /// Win32 index of the extended window style; _Upload reads that style and writes it back
        /// with WS_EX_DLGMODALFRAME added.
        /// </summary>
        const int GWL_EXSTYLE = -20;
        const int WS_EX_DLGMODALFRAME = 1;
        /// <summary>
        /// These flags are combined for SetWindowPos so the window keeps its position, size and
        /// z-order and only has its frame recalculated; SWP_FRAMECHANGED is what makes the style
        /// change from SetWindowLong take effect.
        /// </summary>
        const int SWP_NOSIZE = 0x1;
        const int SWP_NOMOVE = 0x2;
        const int SWP_NOZORDER = 0x4;
        const int SWP_FRAMECHANGED = 0x20;

        /// <summary>
        /// Null means no credential has been set up yet, which makes _ConnectTest and _Upload probe
        /// with default credentials first. The field is set after a successful probe or dialog and
        /// cleared on a 4xx response or by setCreNull.
        /// </summary>
        NetworkCredential objNetworkCredential;

        /// <summary>
        /// One object shared by every operation; each call overwrites ErrID, so the code and
        /// message describe only the most recent call.
        /// </summary>
        BSHSPError objSPError;

        /// <summary>
        /// Starts false. When true, the next _Upload skips the probe and goes straight to the
        /// credentials dialog. It is set after an upload that had passed the default-credential
        /// probe is then rejected with a 4xx other than 413 or 414.
        /// </summary>
        bool isNeedCheck;

        /// <summary>
        /// Common documents folder with a trailing backslash, computed once per process; temp_
        /// copies are written here and removed by DeleteTempFiles.
        /// </summary>
        private static string destinationDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\";

        #endregion

        #region Internal Function

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DORRAVELSharePoint()
        {
            objSPError = new BSHSPError();
            objNetworkCredential = null;
        }

        /// <summary>
        /// NetworkCredentialを空にする
        /// </summary>
        public void setCreNull()
        {
            // After this, the next ConnectTest or Upload probes with default credentials again,
            // unless isNeedCheck already forces the dialog in _Upload.
            objNetworkCredential = null;
        }

        /// <summary>
        /// ユーザ名、パスワードを認証する
        /// </summary>
        /// <param name="serverAddress"></param>
        /// <returns></returns>
        private bool TryConnectServer(string serverAddress)
        {
            // Probes the address with the Windows default credentials. The return value says
            // whether to skip the credentials dialog, not whether the connection worked: only a
            // 4xx other than 404 returns false. Every other path returns true, so callers must
            // read ErrID (S1 on success) to tell the outcomes apart. A non-success status that
            // raises no exception leaves ErrID unchanged.
            try
            {
                HttpWebRequest webReq;
                HttpWebResponse webRes;

                webReq = (HttpWebRequest)WebRequest.Create(serverAddress);
                webReq.Credentials = CredentialCache.DefaultNetworkCredentials;
                // Redirects are not followed automatically. A 302 Found is followed by hand
                // exactly once to its Location header, again with default credentials; other 3xx
                // statuses are judged as they are.
                webReq.AllowAutoRedirect = false;
                webRes = (HttpWebResponse)webReq.GetResponse();

                HttpStatusCode status = webRes.StatusCode;
                if (status == HttpStatusCode.Found)
                {
                    HttpWebRequest redirectReq;
                    redirectReq = (HttpWebRequest)WebRequest.Create(webRes.Headers.Get("Location"));
                    redirectReq.Credentials = CredentialCache.DefaultNetworkCredentials;
                    webRes = (HttpWebResponse)redirectReq.GetResponse();

                    status = webRes.StatusCode;
                }

                // Accepted statuses are 100, 101 and 200 through 206; anything else falls through
                // to the final return true without success.
                bool statusCheck = new List<HttpStatusCode>
                        {
                            HttpStatusCode.Continue,
                            HttpStatusCode.SwitchingProtocols,
                            HttpStatusCode.OK,
                            HttpStatusCode.Created,
                            HttpStatusCode.Accepted,
                            HttpStatusCode.NonAuthoritativeInformation,
                            HttpStatusCode.NoContent,
                            HttpStatusCode.ResetContent,
                            HttpStatusCode.PartialContent
                        }.Any(n => n == status);

                if (statusCheck)
                {
                    // Stores the default credentials so later calls skip the probe and use them
                    // directly.
                    objNetworkCredential = CredentialCache.DefaultNetworkCredentials;
                    objSPError.ErrID = ErrorID.S1;

                    return true;
                }
            }
            catch (WebException webException)
            {
                switch (webException.Status)
                {
                    case WebExceptionStatus.ProtocolError:
                        if ((HttpWebResponse)webException.Response != null)
                        {
                            // The status code is cut from the exception message between the first
                            // "(" and the first ")"; for example, a message containing "(401)"
                            // gives 401.
                            int nStatusCode = Convert.ToInt32(webException.Message.Substring(webException.Message.IndexOf("(") + 1, (webException.Message.IndexOf(")") - webException.Message.IndexOf("(")) - 1));

                            if (nStatusCode >= 300 && nStatusCode <= 305 || (nStatusCode == 307))
                            {
                                objSPError.ErrID = ErrorID.E1;
                            }
                            else if (400 <= nStatusCode && nStatusCode <= 417)
                            {
                                // Any 4xx drops the held credential and records E3. Only 404 still
                                // returns true, so a missing page does not open the dialog, while
                                // for example 401 returns false and leads the caller to ask for
                                // credentials.
                                objNetworkCredential = null;
                                objSPError.ErrID = ErrorID.E3;
                                if (nStatusCode == 404)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else if (500 <= nStatusCode && nStatusCode <= 505)
                            {
                                objSPError.ErrID = ErrorID.E4;
                            }
                            else
                            {
                                objSPError.ErrID = ErrorID.E1;
                            }
                        }
                        else
                        {
                            objSPError.ErrID = ErrorID.E1;
                        }
                        break;
                    // Connection, timeout and name-resolution failures all map to EU1, which has
                    // no text of its own in BSHSPError.
                    case WebExceptionStatus.ConnectFailure:
                        objSPError.ErrID = ErrorID.EU1;
                        break;
                    case WebExceptionStatus.Timeout:
                        objSPError.ErrID = ErrorID.EU1;
                        break;
                    case WebExceptionStatus.NameResolutionFailure:
                        objSPError.ErrID = ErrorID.EU1;
                        break;
                    default:
                        objSPError.ErrID = ErrorID.E1;
                        break;
                }
            }
            catch
            {
                objSPError.ErrID = ErrorID.E1;
            }
            return true;
        }

        /// <summary>
        /// ユーザ名、パスワードを認証する
        /// </summary>
        /// <param name="serverAddress"></param>
        /// <returns></returns>
        private bool TryUpload(string serverAddress)
        {
            // Same probe and status handling as TryConnectServer, but it records S2 or E2 instead
            // of S1 or E1. It only requests the folder address and sends no file. _Upload uses it
            // to decide whether default credentials are enough.
            try
            {
                HttpWebRequest webReq;
                HttpWebResponse webRes;

                webReq = (HttpWebRequest)WebRequest.Create(serverAddress);
                webReq.Credentials = CredentialCache.DefaultNetworkCredentials;
                webReq.AllowAutoRedirect = false;
                webRes = (HttpWebResponse)webReq.GetResponse();

                HttpStatusCode status = webRes.StatusCode;
                if (status == HttpStatusCode.Found)
                {
                    HttpWebRequest redirectReq;
                    redirectReq = (HttpWebRequest)WebRequest.Create(webRes.Headers.Get("Location"));
                    redirectReq.Credentials = CredentialCache.DefaultNetworkCredentials;
                    webRes = (HttpWebResponse)redirectReq.GetResponse();

                    status = webRes.StatusCode;
                }

                bool statusCheck = new List<HttpStatusCode>
                        {
                            HttpStatusCode.Continue,
                            HttpStatusCode.SwitchingProtocols,
                            HttpStatusCode.OK,
                            HttpStatusCode.Created,
                            HttpStatusCode.Accepted,
                            HttpStatusCode.NonAuthoritativeInformation,
                            HttpStatusCode.NoContent,
                            HttpStatusCode.ResetContent,
                            HttpStatusCode.PartialContent
                        }.Any(n => n == status);

                if (statusCheck)
                {
                    objNetworkCredential = CredentialCache.DefaultNetworkCredentials;
                    objSPError.ErrID = ErrorID.S2;

                    return true;
                }
            }
            catch (WebException webException)
            {
                switch (webException.Status)
                {
                    case WebExceptionStatus.ProtocolError:
                        if ((HttpWebResponse)webException.Response != null)
                        {
                            int nStatusCode = Convert.ToInt32(webException.Message.Substring(webException.Message.IndexOf("(") + 1, (webException.Message.IndexOf(")") - webException.Message.IndexOf("(")) - 1));

                            if (nStatusCode >= 300 && nStatusCode <= 305 || (nStatusCode == 307))
                            {
                                objSPError.ErrID = ErrorID.E2;
                            }
                            else if (400 <= nStatusCode && nStatusCode <= 417)
                            {
                                objNetworkCredential = null;
                                objSPError.ErrID = ErrorID.E3;
                                // A 404 returns true with ErrID E3, so _Upload skips the dialog
                                // but then returns -1 because the code is not S2.
                                if (nStatusCode == 404)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else if (500 <= nStatusCode && nStatusCode <= 505)
                            {
                                objSPError.ErrID = ErrorID.E4;
                            }
                            else
                            {
                                objSPError.ErrID = ErrorID.E2;
                            }
                        }
                        else
                        {
                            objSPError.ErrID = ErrorID.E2;
                        }
                        break;
                    case WebExceptionStatus.ConnectFailure:
                        objSPError.ErrID = ErrorID.EU1;
                        break;
                    case WebExceptionStatus.Timeout:
                        objSPError.ErrID = ErrorID.EU1;
                        break;
                    case WebExceptionStatus.NameResolutionFailure:
                        objSPError.ErrID = ErrorID.EU1;
                        break;
                    default:
                        objSPError.ErrID = ErrorID.E2;
                        break;
                }
            }
            catch
            {
                objSPError.ErrID = ErrorID.E2;
            }
            return true;
        }

        /// <summary>
        /// SharePointにファイルをアップする
        /// </summary>
        /// <param name="strServerAddr">SharePointのアドレス</param>
        /// <param name="strFilePath">アップファイルのPathアドレア</param>
        /// <param name="hWnd">ハンドラ</param>
        /// <returns>アップ成功ーー0　エラー発生ーー-1　認証エラーーー-2</returns>
        private int _Upload(string strServerAddr, string strFilePath, IntPtr hWnd)
        {
            // Records that default credentials passed the probe during this call; if the PUT is
            // then refused with a 4xx, isNeedCheck is set so the next call goes straight to the
            // dialog.
            var isUploadChecked = false;
            try
            {
                if (isNeedCheck)
                {
                     // The flag is cleared before the dialog, so a successful dialog is not
                     // repeated on the next call; it is set again below when the dialog fails.
                     isNeedCheck = false;

                    bool isNoAuth = false;
                    if (!AuthenticationDlg.GetCredentialsByWininet(ref objNetworkCredential, strServerAddr, hWnd, ref isNoAuth))
                    {
                        isNeedCheck = true;
                        if (isNoAuth)
                        {
                            objSPError.ErrID = ErrorID.E7;
                        }
                        else
                        {
                            // When the dialog fails without the no-auth flag, default credentials
                            // are kept as the fallback, so the field is not null and the next call
                            // does not probe again.
                            objNetworkCredential = CredentialCache.DefaultNetworkCredentials;
                            objSPError.ErrID = ErrorID.E3;
                        }
                        return -2;
                    }
                }
                else if (objNetworkCredential == null)
                {
                    // モードレス対応
                    if (!TryUpload(strServerAddr))
                    {
                        // Reached only when the probe met a 4xx other than 404. A successful
                        // dialog leaves its credential in the field and execution falls through to
                        // the upload.
                        bool isNoAuth = false;
                        if (!AuthenticationDlg.GetCredentialsByWininet(ref objNetworkCredential, strServerAddr, hWnd, ref isNoAuth))
                        {
                            if (isNoAuth)
                            {
                                objSPError.ErrID = ErrorID.E7;
                            }
                            else
                            {
                                objNetworkCredential = CredentialCache.DefaultNetworkCredentials;
                                objSPError.ErrID = ErrorID.E3;
                            }
                            return -2;
                        }
                    }
                    else
                    {
                        // The probe returned true, so the upload goes ahead only if it recorded
                        // S2. For example, a 404 (E3), a 5xx (E4) or a network failure (EU1)
                        // returns -1 without showing the dialog.
                        if (objSPError.ErrID != ErrorID.S2)
                        {
                            return -1;
                        }
                        isUploadChecked = true;

                    }

                }
            }
            catch
            {
            }

            // Exceptions from the credential steps above are swallowed, so unless one of them
            // returned early, the upload runs with whatever credential the field holds, possibly
            // null.
            string fileShortName = Path.GetFileName(strFilePath);
            byte[] uploadFile = File.ReadAllBytes(strFilePath);
            if (uploadFile == null)
            {
                objSPError.ErrID = ErrorID.E2;
                return -1;
            }

            string _UpLoadAddr = null;

            if (!string.IsNullOrEmpty(fileShortName))
            {
                _UpLoadAddr = strServerAddr + "/" + fileShortName;
            }
            else
            {
                _UpLoadAddr = strServerAddr;
            }

            try
            {
                //ダイアログのスタイルを変更する
                int nValue = GetWindowLong(hWnd, GWL_EXSTYLE);

                // Adds the modal-frame bit to the caller's window without removing its other
                // extended styles.
                SetWindowLong(hWnd, GWL_EXSTYLE, nValue | WS_EX_DLGMODALFRAME);

                SetWindowPos(hWnd, IntPtr.Zero, 0, 0, 0, 0, (SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER | SWP_FRAMECHANGED));

                //upload
                HttpWebRequest http;
                http = (HttpWebRequest)WebRequest.Create(_UpLoadAddr);
                http.Credentials = objNetworkCredential;

                // Only a non-empty file name produces a PUT with the file bytes; otherwise the
                // request stays a GET with no body.
                if (!string.IsNullOrEmpty(fileShortName))
                {
                    http.Method = "PUT";
                    http.ContentType = "";
                    http.ContentLength = uploadFile.Length;
                    using (Stream upstream = http.GetRequestStream())
                    {
                        upstream.Write(uploadFile, 0, uploadFile.Length);
                    }
                }
                string returnValue = string.Empty;
                using (HttpWebResponse webres = (HttpWebResponse)http.GetResponse())
                {
                    returnValue = webres.StatusDescription;
                }

                // Success requires the exact, case-sensitive description text "CREATED" or "OK";
                // any other text gives E2 and -1, even with a 2xx code.
                if (returnValue == "CREATED" || returnValue == "OK")
                {
                    objSPError.ErrID = ErrorID.S2;
                    return 0;
                }
                else
                {
                    objSPError.ErrID = ErrorID.E2;
                    return -1;
                }
            }
            catch (WebException webException)
            {
                switch (webException.Status)
                {
                    case WebExceptionStatus.ProtocolError:
                        if ((HttpWebResponse)webException.Response != null)
                        {
                            int nStatusCode = Convert.ToInt32(webException.Message.Substring(webException.Message.IndexOf("(") + 1, (webException.Message.IndexOf(")") - webException.Message.IndexOf("(")) - 1));

                            // Informational, 202 to 206 and most 3xx codes raised here count as
                            // upload failure (E2) rather than authentication problems.
                            if (nStatusCode == 100 || nStatusCode == 101 || (nStatusCode >= 202 && nStatusCode <= 206) || (nStatusCode >= 300 && nStatusCode <= 305) || (nStatusCode == 307))
                            {
                                objSPError.ErrID = ErrorID.E2;
                            }
                            else if (400 <= nStatusCode && nStatusCode <= 417)
                            {
                                // 413 maps to E5, whose message reports the file as too large, and
                                // 414 maps to E6, whose message reports the path as too long;
                                // neither clears the credential.
                                if (nStatusCode == 413)
                                {
                                    objSPError.ErrID = ErrorID.E5;
                                }
                                else if (nStatusCode == 414)
                                {
                                    objSPError.ErrID = ErrorID.E6;
                                }
                                else
                                {
                                    objSPError.ErrID = ErrorID.E3;
                                    // Only when default credentials had passed the probe in this
                                    // same call is the next call forced through the dialog.
                                    if (isUploadChecked)
                                    {
                                        isNeedCheck = true;
                                    }
                                }

                            }
                            else if (500 <= nStatusCode && nStatusCode <= 505)
                            {
                                objSPError.ErrID = ErrorID.E4;
                            }
                            else
                            {
                                objSPError.ErrID = ErrorID.E2;
                            }
                        }
                        else
                        {
                            objSPError.ErrID = ErrorID.E2;
                        }
                        break;
                    case WebExceptionStatus.ConnectFailure:
                        objSPError.ErrID = ErrorID.EU1;
                        break;
                    case WebExceptionStatus.Timeout:
                        objSPError.ErrID = ErrorID.EU1;
                        break;
                    case WebExceptionStatus.NameResolutionFailure:
                        objSPError.ErrID = ErrorID.EU1;
                        break;
                    default:
                        objSPError.ErrID = ErrorID.E2;
                        break;
                }
            }
            catch
            {
                objSPError.ErrID = ErrorID.E2;
            }

            // Every failure that reaches here returns -1; -2 comes only from a failed credentials
            // dialog earlier in the method.
            return -1;
        }
        
        /// <summary>
        /// Deletes every file directly in the common documents folder whose name begins with
        /// "temp_", the prefix UploadFile uses for downloaded and renamed copies. Subfolders are
        /// not searched.
        /// </summary>
        public void DeleteTempFiles()
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(destinationDirectory);
            FileInfo[] fileInfoList = directoryInfo.GetFiles();

            foreach (FileInfo fileInfo in fileInfoList)
            {
                if (fileInfo.Name.StartsWith("temp_"))
                {
                    fileInfo.Delete();
                }
            }
        }
        /// <summary>
        /// Uploads without creating duplicates. If a file of the same name already exists on the
        /// server, it is downloaded and hashed against the local file. An identical copy counts as
        /// success without any upload. Otherwise numbered names are tried until one is free or
        /// already holds identical content.
        /// </summary>
        private int UploadFile(string strServerAddr, string strFilePath)
        {
            HttpWebRequest http = null;
            string fileShortName = Path.GetFileName(strFilePath);
            string _UpLoadAddr = string.Empty;
            if (!string.IsNullOrEmpty(fileShortName))
            {
                _UpLoadAddr = strServerAddr + "/" + fileShortName;
            }
            else
            {
                _UpLoadAddr = strServerAddr;
            }

            byte[] uploadFile = File.ReadAllBytes(strFilePath);
            if (uploadFile == null)
            {
                objSPError.ErrID = ErrorID.E2;
                return -1;
            }

            if (!string.IsNullOrEmpty(fileShortName))
            {
                // FileIsExsit is true only for a plain "OK" response, so any error or other status
                // is treated as "not there", and the PUT goes to the original name.
                if (FileIsExsit(_UpLoadAddr))
                {
                    string tmpDownLoadName = destinationDirectory + "temp_" + fileShortName;

                    // ファイルダウンロード
                    if (!DownloadFile(_UpLoadAddr, tmpDownLoadName, objNetworkCredential))
                    {
                        return -1;
                    }

                    // アップロードファイルとダウンロードファイルが一致する
                    if (CompareFile(strFilePath, tmpDownLoadName))
                    {
                        objSPError.ErrID = ErrorID.S2;
                        return 0;
                    }

                   
                    // Tries suffixes 1 through 9998. For example, if "report.pdf" exists and
                    // differs, "report_1.pdf" is checked next. If it is absent, the local file is
                    // uploaded under that name. If it is present and identical, the method
                    // succeeds without an upload.
                    for(int i = 1; i < 9999; i = i + 1)
                    {
                        
                        string fileNameWithoutEx = Path.GetFileNameWithoutExtension(fileShortName);
                        string fileExtension = Path.GetExtension(fileShortName);
                        string newFileName = fileNameWithoutEx + "_" + i.ToString() + fileExtension;
                        // Because destinationDirectory already ends in a backslash, Path.Combine
                        // adds none, and this builds the same kind of path as tmpDownLoadName
                        // above.
                        string tmpDownLoadNameNew = Path.Combine(destinationDirectory, "temp_") + newFileName;

                        if (!FileIsExsit(strServerAddr + "/" + newFileName))
                        {

                            // The local file is copied under the temp_ name, so the bytes sent are
                            // the same content; only the target address changes.
                            File.Copy(strFilePath, tmpDownLoadNameNew, true);
                            uploadFile = File.ReadAllBytes(tmpDownLoadNameNew);
                            _UpLoadAddr = strServerAddr + "/" + newFileName;
                            break;
                        }
                        else
                        {
                            if (!DownloadFile((strServerAddr + "/" + newFileName), tmpDownLoadNameNew, objNetworkCredential))
                            {
                                return -1;
                            }
                            if (CompareFile(strFilePath, tmpDownLoadNameNew))
                            {
                                objSPError.ErrID = ErrorID.S2;
                                return 0;
                            }
                        }
                      }
                   
                }

                // If every suffix up to 9998 exists and differs, the loop ends without changing
                // _UpLoadAddr, and the PUT goes to the original name.
                http = (HttpWebRequest)WebRequest.Create(_UpLoadAddr);
                http.Credentials = objNetworkCredential;
                http.Method = "PUT";
                http.ContentType = "";
                http.ContentLength = uploadFile.Length;

                using (Stream upstream = http.GetRequestStream())
                {
                    upstream.Write(uploadFile, 0, uploadFile.Length);
                }
            }
          
           
            string returnValue = string.Empty;
            using (HttpWebResponse webres = (HttpWebResponse)http.GetResponse())
            {
                returnValue = webres.StatusDescription;
            }

            if (returnValue == "CREATED" || returnValue == "OK")
            {
                objSPError.ErrID = ErrorID.S2;
                return 0;
            }
            else
            {
                objSPError.ErrID = ErrorID.E2;
                return -1;
            }

        }


        /// <summary>
        /// The credential parameter hides the field of the same name; callers pass the field. Any
        /// exception gives false, which UploadFile turns into -1.
        /// </summary>
        private bool DownloadFile(string serverfilePath, string destinationPath, NetworkCredential objNetworkCredential)
        {
            try
            {
                using (WebClient webClient = new WebClient()) 
                {
                    
                    webClient.Credentials = objNetworkCredential;
                    webClient.DownloadFile(serverfilePath, destinationPath);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Hashes both files with HashAlgorithm.Create's default algorithm and compares the hex
        /// strings that BitConverter produces. Any failure, such as a missing or locked file,
        /// returns false, which callers treat as "different".
        /// </summary>
        private bool CompareFile(string uploadFileName, string destinationPath)
        {

            try
            {
                HashAlgorithm ha = HashAlgorithm.Create();
                FileStream fs = new FileStream(uploadFileName, FileMode.Open);
                byte[] hash = ha.ComputeHash(fs);
                fs.Close();

                FileStream fs2 = new FileStream(destinationPath, FileMode.Open);
                byte[] hash2 = ha.ComputeHash(fs2);
                fs2.Close();

                if (BitConverter.ToString(hash) == BitConverter.ToString(hash2))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
           

        }


        /// <summary>
        /// Sends a GET with the held credential. An error status raises WebException, which returns
        /// false, so only a response whose description is exactly "OK" counts as present.
        /// </summary>
        private bool FileIsExsit(string _ServerAddr)
        {
            try
            {
                HttpWebRequest http;
                http = (HttpWebRequest)WebRequest.Create(_ServerAddr);
                http.Credentials = objNetworkCredential;

                HttpWebResponse webres = (HttpWebResponse)http.GetResponse();

                if (webres.StatusDescription == "OK")
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;

        }

        /// <summary>
        /// SharePointに接続テストを行う
        /// </summary>
        /// <param name="strServerAddr">SharePointのアドレス</param>
        /// <param name="hWnd">ハンドラ</param>
        /// <returns>テスト成功ーーtrue　エラー発生ーーfalse</returns>
        private bool _ConnectTest(string strServerAddr, IntPtr hWnd)
        {
            // Without a credential, the probe decides the result directly when it returns true:
            // true only if it recorded S1. A false probe leads to the dialog, and a successful
            // dialog falls through to the credentialed request below. With a credential already
            // held, the probe is skipped and the request below decides.
            try
            {
                if (objNetworkCredential == null)
                {
                    // モードレス対応
                    if (!TryConnectServer(strServerAddr))
                    {
                        bool isNoAuth = false;
                        if (!AuthenticationDlg.GetCredentialsByWininet(ref objNetworkCredential, strServerAddr, hWnd, ref isNoAuth))
                        {
                            if (isNoAuth)
                            {
                                objSPError.ErrID = ErrorID.E7;
                            }
                            else
                            {
                                objSPError.ErrID = ErrorID.E3;
                                objNetworkCredential = null;
                            }
                            // A failed dialog returns false with E7 or E3; unlike _Upload, the
                            // credential is left null, so the next call probes again.
                            return false;
                        }
                    }
                    else
                    {
                        if (objSPError.ErrID == ErrorID.S1)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                SetForegroundWindow(hWnd);

                HttpWebRequest webReq;
                HttpWebResponse webRes;

                // Same single manual 302 follow and accepted status list as TryConnectServer, but
                // using the held credential instead of default credentials.
                webReq = (HttpWebRequest)WebRequest.Create(strServerAddr);
                webReq.Credentials = objNetworkCredential;
                webReq.AllowAutoRedirect = false;
                webRes = (HttpWebResponse)webReq.GetResponse();

                HttpStatusCode status = webRes.StatusCode;
                if (status == HttpStatusCode.Found)
                {
                    HttpWebRequest redirectReq;
                    redirectReq = (HttpWebRequest)WebRequest.Create(webRes.Headers.Get("Location"));
                    redirectReq.Credentials = objNetworkCredential;
                    webRes = (HttpWebResponse)redirectReq.GetResponse();

                    status = webRes.StatusCode;
                }

                bool statusCheck = new List<HttpStatusCode>
                        {
                            HttpStatusCode.Continue,
                            HttpStatusCode.SwitchingProtocols,
                            HttpStatusCode.OK,
                            HttpStatusCode.Created,
                            HttpStatusCode.Accepted,
                            HttpStatusCode.NonAuthoritativeInformation,
                            HttpStatusCode.NoContent,
                            HttpStatusCode.ResetContent,
                            HttpStatusCode.PartialContent
                        }.Any(n => n == status);

                if (statusCheck)
                {
                    objSPError.ErrID = ErrorID.S1;
                    return true;
                }
                else
                {
                    objSPError.ErrID = ErrorID.E1;
                }
            }
            catch (WebException webException)
            {
                switch (webException.Status)
                {
                    case WebExceptionStatus.ProtocolError:
                        if ((HttpWebResponse)webException.Response != null)
                        {
                            int nStatusCode = Convert.ToInt32(webException.Message.Substring(webException.Message.IndexOf("(") + 1, (webException.Message.IndexOf(")") - webException.Message.IndexOf("(")) - 1));
                            if (nStatusCode >= 300 && nStatusCode <= 305 || (nStatusCode == 307))
                            {
                                objSPError.ErrID = ErrorID.E1;
                            }
                            else if (400 <= nStatusCode && nStatusCode <= 417)
                            {
                                // Any 4xx clears the held credential, so the next call starts
                                // again from the default-credential probe.
                                objSPError.ErrID = ErrorID.E3;
                                objNetworkCredential = null;
                            }
                            else if (500 <= nStatusCode && nStatusCode <= 505)
                            {
                                objSPError.ErrID = ErrorID.E4;
                            }
                            else
                            {
                                objSPError.ErrID = ErrorID.E1;
                            }
                        }
                        else
                        {
                            objSPError.ErrID = ErrorID.E1;
                        }
                        break;
                    case WebExceptionStatus.ConnectFailure:
                        objSPError.ErrID = ErrorID.EU1;
                        break;
                    case WebExceptionStatus.Timeout:
                        objSPError.ErrID = ErrorID.EU1;
                        break;
                    case WebExceptionStatus.NameResolutionFailure:
                        objSPError.ErrID = ErrorID.EU1;
                        break;
                    default:
                        objSPError.ErrID = ErrorID.E1;
                        break;
                }
            }
            catch
            {
                objSPError.ErrID = ErrorID.E1;
            }
            return false;
        }

        /// <summary>
        /// パスをクリアして、サーバアドレスを取得
        /// </summary>
        /// <param name="path">圧縮パス</param>
        /// <returns>サーバアドレス</returns>
        private string clearServerPath(string path)
        {
            string outPath = path;
            try
            {
                HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(path);
                string[] pathsegs = webReq.Address.Segments;
                if(pathsegs[pathsegs.Length - 1].Contains(".aspx"))
                {
                    outPath = webReq.Address.Scheme + @"://" + webReq.Host;
                    for(int i = 0;i < pathsegs.Length - 2;i++)
                    {
                        outPath += pathsegs[i];
                    }
                }
            }
            catch
            {
            }

            return outPath;
        }

        #endregion

        #region interface Function

        /// <summary>
        /// SharePointに接続テストを行う
        /// </summary>
        /// <param name="site">SharePointのアドレス</param>
        /// <param name="hWnd">ハンドラ</param>
        /// <returns>テスト成功ーー1　エラー発生ーー-2</returns>
        public int ConnectTest(string site, IntPtr hWnd)
        {
            // Here the address is decoded before the start.aspx fragment is removed; Upload does
            // these in the opposite order and also trims page paths with clearServerPath.
            site = HttpUtility.UrlDecode(site,System.Text.Encoding.UTF8);

            string removeStr = @"/_layouts/15/start.aspx#";
            if (site.Contains(removeStr))
            {
                site = site.Replace(removeStr, "");
            }

            if (!_ConnectTest(site, hWnd))
            {
                return -2;
            }

            return 1;
        }

        /// <summary>
        /// SharePointにファイルをアップする
        /// </summary>
        /// <param name="strServerAddr">SharePointのアドレス</param>
        /// <param name="strFilePath">アップファイルのPathアドレア</param>
        /// <param name="hWnd">ハンドラ</param>
        /// <returns>アップ成功ーー0　エラー発生ーー-1　認証エラーーー-2</returns>
        public int Upload(string strServerAddr, string strFilePath, IntPtr hWnd)
        {
            string removeStr = @"/_layouts/15/start.aspx#";
            if (strServerAddr.Contains(removeStr))
            {
                strServerAddr = strServerAddr.Replace(removeStr, "");
            }

            strServerAddr = HttpUtility.UrlDecode(strServerAddr, System.Text.Encoding.UTF8);

            string cleanServerPath = clearServerPath(strServerAddr);

            // Checked before any network call, so a missing file gives -1 and E2 without probing
            // the server or showing the dialog.
            if (string.IsNullOrEmpty(strFilePath) || !File.Exists(strFilePath))
            {
                objSPError.ErrID = ErrorID.E2;
                return -1;
            }

            // Returns 0 on success, -1 on failure and -2 when the credentials dialog failed.
            return _Upload(cleanServerPath, strFilePath, hWnd);
        }

        /// <summary>
        /// 返してエラーコードを取得
        /// </summary>
        /// <returns></returns>
        public ErrorID GetErrorID()
        {
            // Reflects the last operation only, so read it straight after ConnectTest or Upload
            // and before the next call.
            return objSPError.ErrID;
        }

        /// <summary>
        /// 返してエラーメッセージを取得
        /// </summary>
        /// <returns></returns>
        public string GetErrorMessage()
        {
            return objSPError.GetErrorMessage();
        }

        #endregion

    }
}
