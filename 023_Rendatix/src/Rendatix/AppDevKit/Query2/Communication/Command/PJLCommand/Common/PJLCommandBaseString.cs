/*
 * Holds the text to send for a PJL command and, when a reply is expected, the identifier of that
 * reply. The two strings may differ, as in BrDevStatusOnPJLCommand.
 */
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common
{
    public class PJLCommandBaseString
    {
        public string SendPJLCommanString
        { 
            get; 
        }
        
		public string ResponcePJLCommanID
		{
			get;
		}

        public bool IsNeedResponce
		{
			get; 
		}

		public PJLCommandBaseString(string sendPJLCommanString, string responcePJLCommanID)
		{
			SendPJLCommanString = sendPJLCommanString;
			ResponcePJLCommanID = responcePJLCommanID;
			IsNeedResponce = true;
		}

		/// <summary>
		/// This form marks a command that expects no reply, leaving ResponcePJLCommanID null and
		/// IsNeedResponce false.
		/// </summary>
		public PJLCommandBaseString(string sendPJLCommanString)
        {
            SendPJLCommanString = sendPJLCommanString;
			ResponcePJLCommanID = null;
			IsNeedResponce = false;
        }
    }
}
