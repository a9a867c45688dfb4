/*
 * Stands in for scan counting on devices that report no scan sources. ScanCountMibCommandCreater
 * picks it when probing finds nothing. It also carries the INotSupportedCommand marker interface.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Query2.Communication.Command.Common;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.ScanCountInfo;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB
{
    public class NotSupportedScanCountMibCommand : IScanCountMibCommand, INotSupportedCommand
    {
        public Task<List<ScanCountInformation>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, System.Threading.CancellationToken? token = null)
        {
            // The method is not async, so the exception is thrown at the call itself rather than
            // stored in a returned task.
            throw new NotSupportedException();
        }
    }
}
