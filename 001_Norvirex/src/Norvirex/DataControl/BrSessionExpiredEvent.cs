/*
 * Session expiry event built with a session id; since it has no parameterless constructor,
 * XmlSerializer cannot create it.
 */
namespace Norvirex.DataControl
{
    public class BrSessionExpiredEvent : BrErrorInfoEvent
    {
        private int sessionId;

        public BrSessionExpiredEvent(int sessionId)
        {
            this.sessionId = sessionId;
        }

        public int getSessionId()
        {
            return sessionId;
        }
    }
}
