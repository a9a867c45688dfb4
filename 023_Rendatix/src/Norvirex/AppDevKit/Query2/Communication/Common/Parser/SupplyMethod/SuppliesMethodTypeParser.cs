using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using System;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.SupplyMethod
{
    /// <summary>
    /// Query2用インクトナー・供給方式パーサー
    /// </summary>
    public class SuppliesMethodTypeParser
    {
        /// <summary>
        /// 引数に応じたインクトナー・供給方式を取得する関数
        /// Parses the input value and returns supplies method types.
        /// </summary>
        /// <param name="response">Device Response Value</param>
        /// <returns>Supplies Method Type</returns>
        public SuppliesMethodType Parse(int? response)
        {
            // Matches the raw number against every defined enum value; null never equals an int,
            // so null falls through to Unknown.
            foreach (SuppliesMethodType supplyMethodType in Enum.GetValues(typeof(SuppliesMethodType)))
            {
                if ((int)supplyMethodType == response) return supplyMethodType;
            } 
            return SuppliesMethodType.Unknown;
        }
        public SuppliesMethodType Parse(string response)
        {
            int value;
            // Text that is not an integer, including empty or null text, gives Unknown instead of
            // throwing.
            if (int.TryParse(response, out value)) return Parse(value);
            return SuppliesMethodType.Unknown;
        }
    }
}
