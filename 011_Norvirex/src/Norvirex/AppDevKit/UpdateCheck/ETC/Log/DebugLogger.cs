using System.Diagnostics;

namespace Norvirex.AppDevKit.UpdateCheck.ETC.Log
{
    /// <summary>
    /// 送受信XMLをデバッグ出力に書くロガー
    /// </summary>
    public class DebugLogger : ILogger
    {
        public void WriteXML(string xml, string messageDirection)
        {
            // The direction becomes the category prefix. Output exists only in builds with DEBUG
            // defined.
            Debug.WriteLine(xml, messageDirection);
        }
    }
}
