using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.Status.UStatus
{
    /// <summary>
    /// Device status from a PJL "USTATUS DEVICE" reply (CODE=, DISPLAY=, ONLINE= lines).
    /// </summary>
    public class UStatusInformation
    {
        public UStatusInformation(int statusCode, string display, bool isOnline)
        {
            StatusCode = statusCode;
            Display = display;
            IsOnline = isOnline;
        }

        public int StatusCode { get; }
        public string Display { get; }
        public bool IsOnline { get; }
    }

    public class UStatusParser
    {
        /// <summary>
        /// Throws CommandResponceParseException when the reply holds no numeric CODE.
        /// </summary>
        public UStatusInformation Parse(string response)
        {
            var values = new KeyAndValueParser().Parse(response);
            var code = values.GetValueToInteger("CODE");
            if (!code.HasValue)
            {
                throw new CommandResponceParseException(this.GetType());
            }
            var online = values.GetValue("ONLINE");
            return new UStatusInformation(code.Value, values.GetValue("DISPLAY"), online == null || online.ToBoolean());
        }
    }
}
