using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common;
using System.Text;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.Status.BrDevStatusParser
{
    /// <summary>
    /// Device status from a PJL "INFO BRDEVSTATUS" reply.
    /// </summary>
    public class BrDevStatusInformation
    {
        public BrDevStatusInformation(int statusCode, string statusMessage, StatusType statusType)
        {
            StatusCode = statusCode;
            StatusMessage = statusMessage;
            StatusType = statusType;
        }

        public int StatusCode { get; }
        public string StatusMessage { get; }
        public StatusType StatusType { get; }
    }

    /// <summary>
    /// Reads CODE= (status code), TYPE= (severity number, see RawDataToStatusType) and DISPLAY=
    /// (message, UTF-8) lines; the reply layout is not in the repo and is defined here (README).
    /// </summary>
    public class BrDevStatusParser
    {
        /// <summary>
        /// Throws CommandResponceParseException when the reply holds no numeric CODE.
        /// </summary>
        public BrDevStatusInformation Parse(string response, byte[] rawData)
        {
            var text = rawData != null && rawData.Length > 0 ? Encoding.UTF8.GetString(rawData) : response;
            var values = new KeyAndValueParser().Parse(text);
            var code = values.GetValueToInteger("CODE");
            if (!code.HasValue)
            {
                throw new CommandResponceParseException(this.GetType());
            }
            return new BrDevStatusInformation(code.Value, values.GetValue("DISPLAY") ?? "", RawDataToStatusType.Change(values.GetValueToInteger("TYPE")));
        }
    }
}
