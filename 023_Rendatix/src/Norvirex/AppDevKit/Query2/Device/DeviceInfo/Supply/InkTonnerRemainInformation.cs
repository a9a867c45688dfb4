/*
 * Holds a bare remaining amount for ink or toner, using the maximum and current pair from
 * SupplyStatusCommon.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{    
    /// <summary>
    /// InkTonner残量
    /// </summary>
    [DataContract]
    public class InkTonnerRemainInformation
        : SupplyStatusCommon
    {
        /// <summary>
        /// The argument order is the reverse of the base: current comes first. For example, new
        /// InkTonnerRemainInformation(40) gives MaxNum 100 and CurrentNum 40.
        /// </summary>
        public InkTonnerRemainInformation(int currentNum, int maxNum = 100)
            : base(maxNum, currentNum)
        {
        }
    }
}
