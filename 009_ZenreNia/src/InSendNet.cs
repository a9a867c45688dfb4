/*
 * Holds a single process-wide InSendJob flag behind a static get/set property.
 */
namespace ZenreNia
{
    public static class InSendNet
    {
        private static bool bInSendJob = false;
        public static bool InSendJob
        {
            get { return bInSendJob; }
            set { bInSendJob = value; }
        }
    }
}
