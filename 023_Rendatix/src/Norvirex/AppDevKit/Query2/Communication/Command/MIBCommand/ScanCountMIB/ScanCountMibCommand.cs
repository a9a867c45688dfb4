/*
 * Decides whether a device supports scan-count queries and collects the scan count for each scan
 * source. ScanCountMibCommand first asks the device for its list of scan source types, then sends
 * one count query per source and keeps only the sources that answered. ScanCountMibCommandCreater
 * runs a full query as a probe and returns either the working command or
 * NotSupportedScanCountMibCommand. It can also store that choice in ScanCountMIBSerializableObject
 * as the concrete class name and rebuild the command from it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB.ScanSourceMIB;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB
{
    /// <summary>
    /// Returned when the probe finds no counts; its query always throws NotSupportedException.
    /// </summary>
    public class NotSupportedScanCountMibCommand : IScanCountMibCommand, INotSupportedCommand
    {
        public Task<List<ScanCountInformation>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            throw new NotSupportedException();
        }
    }

    public class ScanCountMibCommand : IScanCountMibCommand
    {
        public async Task<List<ScanCountInformation>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var scanSourceTypeList = await new ScanSourceMIBCommand().QueryAsync(factory, ipAddress, token);

            var list = new List<ScanCountInformation>();

            foreach (var sourceType in scanSourceTypeList)
            {
                // ScanCountMIBCommand, with upper-case MIB, is a separate class from this one and
                // sends the single count request for one source.
                var countValue = await new ScanCountMIBCommand().QueryAsync(factory, ipAddress, sourceType, token);
                // A null count means the device gave no value for that source, so the source is
                // left out rather than recorded as zero.
                if (countValue != null)
                {
                    list.Add(new ScanCountInformation(sourceType, (int)countValue));
                }
            }
            return list;
        }

    }

    public class ScanCountMibCommandCreater
    {
        public static async Task<IScanCountMibCommand> CreateAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            // The full query is run only to see whether any source reports a count; the list is
            // then discarded and a fresh command is returned.
            var list = await new ScanCountMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
            return list.Count <= 0
                ? (IScanCountMibCommand)new NotSupportedScanCountMibCommand()
                : new ScanCountMibCommand();
        }


        public static ScanCountMIBSerializableObject CreateSerializableObject(IScanCountMibCommand command)
        {
            return new ScanCountMIBSerializableObject()
            {
                ClassName = command.GetType().Name,
            };
        }

        public static IScanCountMibCommand Create(ScanCountMIBSerializableObject obj)
        {
            // Only the exact class name of ScanCountMibCommand restores the working command; any
            // other name, including null, yields the unsupported variant.
            if (obj.ClassName == "ScanCountMibCommand")
            {
                return new ScanCountMibCommand();
            }

            return new NotSupportedScanCountMibCommand();
        }
    }

    [DataContract]
    public class ScanCountMIBSerializableObject : SerializableObject
    {
        [DataMember]
        public string ClassName { get; set; }
    }
}
