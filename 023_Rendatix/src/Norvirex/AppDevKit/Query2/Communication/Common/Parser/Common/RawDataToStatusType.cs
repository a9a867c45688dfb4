/*
 * Turns a nullable raw number into a StatusType. It gives UntestableValue when the number is null
 * or matches no defined member, so no undefined enum value escapes.
 */
using System;
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common
{
    public class RawDataToStatusType
    {
        public static StatusType Change(int? rawData)
        {
            if (!rawData.HasValue)
            {
                return StatusType.UntestableValue;
            }
            
            if (!Enum.IsDefined(typeof(StatusType), rawData.Value))
            {
                return StatusType.UntestableValue;
            }

            return (StatusType)rawData.Value;
        }
    }
}
