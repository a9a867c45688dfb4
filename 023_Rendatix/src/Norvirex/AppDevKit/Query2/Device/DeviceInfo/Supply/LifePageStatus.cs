/*
 * Holds life page counts for a supply, with flags for whether they are supported and whether they
 * are low. CreateNotSupported gives zero counts with both flags false. Create marks the data as
 * supported and stores the caller's hyphen flag as IsLowLifePage.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    [DataContract]
    public class LifePageStatus
        : SupplyStatusCommon
    {
        public LifePageStatus(bool isSupported, int maxNum, int currentNum, bool isLowLifePage)
            : base(maxNum, currentNum)
        {
            IsSupported = isSupported;
            IsLowLifePage = isLowLifePage;
        }

        [DataMember]
        public bool IsSupported { get; set; }

        [DataMember]
        public bool IsLowLifePage { get; set; }

        /// <summary>
        /// LifePage非対応情報を作る
        /// </summary>
        /// <returns></returns>
        public static LifePageStatus CreateNotSupported()
        {
            return new LifePageStatus(false, 0, 0, false);
        }

        /// <summary>
        /// LifePage情報を作る
        /// </summary>
        /// <param name="maxNum"></param>
        /// <param name="currentNum"></param>
        /// <returns></returns>
        public static LifePageStatus Create(int maxNum, int currentNum, bool isHyphenDisplayedInDevice)
        {
            // For example, Create(1000, 50, true) gives IsSupported true, MaxNum 1000, CurrentNum
            // 50 and IsLowLifePage true.
            return new LifePageStatus(true, maxNum, currentNum, isHyphenDisplayedInDevice);
        }
    }
}
