/*
 * Finds a device's character set in two SNMP reads: first the index of its current localization,
 * then the character set stored for that index. If the first read yields no index, Unknown is
 * returned and the second read is never made. Otherwise the second read's result, already mapped
 * to DeviceCharset, is returned as is.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.StatusMessageMIB.CodeSetMIB
{
    using Norvirex.AppDevKit.Query2.Communication.Command.Common.Message;
    using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
    using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
    using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
    using System.Threading.Tasks;
    using System.Threading;
    using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
    using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;

    public class CodeSetMIBCommand
    {
        public async Task<DeviceCharset> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var languageIndex = await (new PrtGeneralCurrentLocalizationMibCommand()).QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
            if (languageIndex == null)
            {
                return DeviceCharset.Unknown;
            }

            var charaSetId = await (new PrtLocalizationCharacterSetMibCommand()).QueryAsync(factory, ipAddress, languageIndex.Value, token).ConfigureAwait(false);
            return charaSetId;
        }
    }
}
