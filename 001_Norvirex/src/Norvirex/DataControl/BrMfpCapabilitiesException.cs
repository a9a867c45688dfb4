using System;

namespace Norvirex.DataControl
{
    /// <summary>
    /// MfpCapabilitiesの読み込みに失敗しました。
    /// </summary>
    public class BrMfpCapabilitiesException : BrPhoenixFormatException
    {
        /// <summary>
        /// MfpCapabilitiesException
        /// </summary>
        public BrMfpCapabilitiesException() { }

        /// <summary>
        /// MfpCapabilitiesException
        /// </summary>
        /// <param name="detailMessage"> MfpCapabilitiesの読み込みに失敗しました。。</param>
        /// <param name="throwable"> MfpCapabilitiesの読み込みに失敗しました。。</param>
        public BrMfpCapabilitiesException(string detailMessage, Exception throwable) : base(detailMessage, throwable)
        {

        }

        /// <summary>
        /// MfpCapabilitiesException
        /// </summary>
        /// <param name="detailMessage"> MfpCapabilitiesの読み込みに失敗しました。。</param>
        public BrMfpCapabilitiesException(string detailMessage) : base(detailMessage)
        {
        }

        /// <summary>
        /// MfpCapabilitiesException
        /// </summary>
        /// <param name="throwable"> MfpCapabilitiesの読み込みに失敗しました。。</param>
        public BrMfpCapabilitiesException(Exception throwable) : base(throwable)
        {
        }
    }
}
