/*
 * Chooses, saves and restores the maintenance status command for a printer. CreateAsync probes the
 * second maintenance block and returns BrInfoMaintenancePrinterMibCommandEx if it yields any
 * supply status, otherwise the basic BrInfoMaintenancePrinterMibCommand. Both get the caller's
 * order list. CreateSerializableObject records the class name and order list, and Create rebuilds
 * the matching command from them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB
{
    public class BrInfoMaintenaceMibCommandCreater
    {
        public static async Task<IBrInfoMaintenancePrinterMibCommand> CreateAsync(
            List<SupplyBaseInformation> orderList,
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            System.Threading.CancellationToken? token = null)
        {
            // The probe sends a real query whose statuses are thrown away; only a non-empty result
            // matters for the choice.
            var supplyList = await new BrInfoMaitenance2MibCommand().QueryAsync(factory, ipAddress, token);

            if (supplyList.Count > 0)
            {
                // The Ex command reads both maintenance blocks on each query, so choosing it
                // doubles the requests of every later status read.
                return new BrInfoMaintenancePrinterMibCommandEx(orderList);
            } 
            else
            {
                return new BrInfoMaintenancePrinterMibCommand(orderList);
            }
        }

        public static BrInfoMaintenaceMibSerializableObject CreateSerializableObject(IBrInfoMaintenancePrinterMibCommand command)
        {
            return new BrInfoMaintenaceMibSerializableObject()
            {
                ClassName = command.GetType().Name,
                OrderList = (List<SupplyBaseInformation>)command.OrderList
            };
        }

        public static IBrInfoMaintenancePrinterMibCommand Create(
            BrInfoMaintenaceMibSerializableObject obj)
        {
            // Names are compared with fixed literals that match GetType().Name. Renaming either
            // class means a stored object no longer restores.
            if (obj.ClassName == "BrInfoMaintenancePrinterMibCommand")
            {
                return new BrInfoMaintenancePrinterMibCommand(
                    obj.OrderList);
            }
            else if (obj.ClassName == "BrInfoMaintenancePrinterMibCommandEx")
            {
                return new BrInfoMaintenancePrinterMibCommandEx(
                    obj.OrderList);
            }
            // Any other name gives null, including "BrInfoMaitenance2MibCommand", which
            // CreateSerializableObject can produce for that class.
            return null;
        }
    }
}
