/*
 * Holds a shared constant that caps the size of a PJL response in bytes.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Common.ETC
{    
    public class ConstData
    {
        /// <summary>
        /// PJLの最大サイズ
        /// </summary>
        public const int MaxPjlResponseSize_byte = 4096;

    }
}
