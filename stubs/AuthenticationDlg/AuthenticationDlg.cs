// Stand-in for the WinINet credential prompt (a Windows host service) that 037 SharePointLib
// calls. No dialog is shown: what the user would type is set in Answer by the caller (the
// example takes it from its arguments). Like the WinINet prompt it asks the server first, and
// hands the credentials back only when the server does not refuse them (401).
using System;
using System.Net;

namespace SharePointLib
{
    public static class AuthenticationDlg
    {
        /// <summary>
        /// The user name and password typed into the prompt; null when the user cancels it.
        /// </summary>
        public static NetworkCredential Answer;

        /// <summary>
        /// True with cred set when the server accepts the answer. False when the user cancels, the
        /// server refuses the answer, or (isNoAuth true) the server offers no authentication.
        /// </summary>
        public static bool GetCredentialsByWininet(ref NetworkCredential cred, string serverAddr, IntPtr hWnd, ref bool isNoAuth)
        {
            using (var anonymous = send(serverAddr, null))
            {
                if (anonymous == null || anonymous.StatusCode != HttpStatusCode.Unauthorized
                    || string.IsNullOrEmpty(anonymous.Headers["WWW-Authenticate"]))
                {
                    isNoAuth = true;
                    return false;
                }
            }
            if (Answer == null) return false;
            using (var answered = send(serverAddr, Answer))
            {
                if (answered == null || answered.StatusCode == HttpStatusCode.Unauthorized) return false;
            }
            cred = Answer;
            return true;
        }

        private static HttpWebResponse send(string address, NetworkCredential credential)
        {
            var request = (HttpWebRequest)WebRequest.Create(address);
            request.Credentials = credential;
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                return e.Response as HttpWebResponse;
            }
        }
    }
}
