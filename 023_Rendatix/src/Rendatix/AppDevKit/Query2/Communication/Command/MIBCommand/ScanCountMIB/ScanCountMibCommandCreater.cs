/*
 * Chooses, saves and restores the scan count command for a device. CreateAsync probes by running a
 * full ScanCountMibCommand query and keeps that class only if at least one counter came back.
 * CreateSerializableObject stores the chosen class name, and Create maps that name back to a new
 * instance.
 */
using System;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Query2.Communication.Command.Common;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB
{
    public class ScanCountMibCommandCreater
    {
        public static async Task<IScanCountMibCommand> CreateAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            System.Threading.CancellationToken? token = null)
        {
            // The probe sends the whole source walk and all counter reads. Its results are
            // discarded; only whether the list is empty decides the choice.
            var list = await new ScanCountMibCommand().QueryAsync(factory, ipAddress, token);

            if (list.Count > 0)
            {
                return new ScanCountMibCommand();
            } 
            else
            {
                return new NotSupportedScanCountMibCommand();
            }
        }

        public static ScanCountMIBSerializableObject CreateSerializableObject(IScanCountMibCommand command)
        {
            // The stored name comes from GetType().Name, so it matches the literal that Create
            // compares against only while the class keeps its current name.
            return new ScanCountMIBSerializableObject()
            {
                ClassName = command.GetType().Name
            };
        }

        public static IScanCountMibCommand Create(
            ScanCountMIBSerializableObject obj)
        {
            // Only the exact name "ScanCountMibCommand" restores the working command. Any other
            // value, including null, gives NotSupportedScanCountMibCommand.
            if (obj.ClassName == "ScanCountMibCommand")
            {
                return new ScanCountMibCommand();
            }
            return new NotSupportedScanCountMibCommand();
        }
    }

}
