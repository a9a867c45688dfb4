/*
 * Reads the device's supply method with a fixed DINQUIRE SUPPLYTYPE PJL request and turns the
 * reply into a SuppliesMethodType.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.SupplyMethod;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SupplyMethodPJL
{
    public class SupplyMethodPJLCommand : PJLCommandCommon
    {
        public SupplyMethodPJLCommand() : base("@PJL DINQUIRE SUPPLYTYPE", "@PJL DINQUIRE SUPPLYTYPE")
        {
        }

        /// <summary> 供給方式を取得
        /// </summary>
        /// <param name="communication">ネットワークコミュニケーションモジュール</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>供給方式を返します</returns>
        public async Task<SuppliesMethodType> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            var data = await QueryAsyncRawData(communication, token).ConfigureAwait(false);
            // SuppliesMethodTypeParser reads the payload as an integer and returns the enum member
            // with that numeric value; a non-numeric reply, or a number that matches no member,
            // gives SuppliesMethodType.Unknown rather than an exception.
            return new SuppliesMethodTypeParser().Parse(data.DataStringWithoutPjlCommand);
        }
    }
}
