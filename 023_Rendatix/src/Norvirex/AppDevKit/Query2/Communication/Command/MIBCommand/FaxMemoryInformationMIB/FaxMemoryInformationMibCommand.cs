/*
 * Builds a FaxMemoryInformation by reading the fax-support OID first and, only when it reports
 * true, running the receive-mode query and then the receive-count query in turn. The same factory,
 * address and token are passed to every sub-query, and each await resumes without the captured
 * context.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB.Other;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB
{
    public class FaxMemoryInformationMibCommand : IFaxMemoryInformationMibCommand
    {

        public async Task<FaxMemoryInformation> QueryAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            CancellationToken? token = null)
        {
            var oid = new OID_FaxSupport();
            var isFaxSupported = await new SingleMibCommand()
                .SendAsync(factory, ipAddress, oid, token)
                .ConfigureAwait(false);

            /***
             * FAX未サポート機種対応.
             **/
            if (isFaxSupported != true)
            {
                // The support result is nullable. Both null (no answer) and false end here, so
                // neither sub-query is sent.
                return FaxMemoryInformation.CreateNotSupported();
            }

            var receiveModeInformation = await new FaxMemoryReceivedModeInformationMibCommand()
                .QueryAsync(factory, ipAddress, token)
                .ConfigureAwait(false);

            var faxCountInformation = await new FaxMemoryReceiveCountInformationMibCommand()
                .QueryAsync(factory, ipAddress, token)
                .ConfigureAwait(false);

            // Value is always true at this point because null and false returned above. The count
            // part may still be in its not-supported form if any count OID failed.
            return new FaxMemoryInformation(
                isFaxSupported.Value,
                receiveModeInformation, faxCountInformation);
        }
    }
}
