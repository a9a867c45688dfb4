/*
 * Picks which printer maintenance MIB command to use for a device, and converts that choice to and
 * from a data-contract object. CreateAsync builds a BrInfoMaitenance2MibCommand from the same
 * inputs and asks the device whether it is supported. If it is, CreateAsync returns
 * BrInfoMaintenancePrinterMibCommandEx; otherwise it returns BrInfoMaintenancePrinterMibCommand.
 * CreateSerializableObject records the runtime type name with the three constructor inputs, and
 * Create reads that name back to rebuild the same type, so the two methods rely on the type names
 * staying unchanged.
 */
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Query2.Communication.Command.Common;
using System.Threading.Tasks;
using System.Threading;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB
{
    public class BrInfoMaintenaceMibCommandCreater
    {
        /// <summary>
        /// Makes a network call before returning, and the token is passed to the probe so
        /// cancellation can stop it there. For example, a probe result of false yields the plain
        /// command and true yields the Ex command, both built with identical arguments.
        /// </summary>
        public static async Task<IBrInfoMaintenancePrinterMibCommand> CreateAsync(List<SuppliesBaseInformation> orderList, bool isEnableDisplyaLifePageCount, SuppliesMethodType suppliesMethod, IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            bool isSupported = await new BrInfoMaitenance2MibCommand(orderList, isEnableDisplyaLifePageCount, suppliesMethod).IsSupportedAsync(factory, ipAddress, token).ConfigureAwait(false);
            return (isSupported == false) ? (IBrInfoMaintenancePrinterMibCommand)new BrInfoMaintenancePrinterMibCommand(orderList, isEnableDisplyaLifePageCount, suppliesMethod) : new BrInfoMaintenancePrinterMibCommandEx(orderList, isEnableDisplyaLifePageCount, suppliesMethod);
        }

        public static BrInfoMaintenaceMibSerializableObject CreateSerializableObject(IBrInfoMaintenancePrinterMibCommand command)
        {
            return new BrInfoMaintenaceMibSerializableObject()
            {
                ClassName = command.GetType().Name,
                OrderList = command.OrderList,
                IsEnableDisplyaLifePageCount = command.IsEnableDisplyaLifePageCount,
                SuppliesMethod = command.SuppiesMethod
            };
        }

        public static IBrInfoMaintenancePrinterMibCommand Create(BrInfoMaintenaceMibSerializableObject obj)
        {
            // These strings must match exactly what GetType().Name wrote in
            // CreateSerializableObject. Any other name, including one left by a renamed class,
            // falls through to null, and callers receive that null unchanged.
            if (obj.ClassName == "BrInfoMaintenancePrinterMibCommand")
            {
                return new BrInfoMaintenancePrinterMibCommand(obj.OrderList, obj.IsEnableDisplyaLifePageCount, obj.SuppliesMethod);
            }
            else if (obj.ClassName == "BrInfoMaintenancePrinterMibCommandEx")
            {
                return new BrInfoMaintenancePrinterMibCommandEx(obj.OrderList, obj.IsEnableDisplyaLifePageCount, obj.SuppliesMethod);
            }
            else
            {
                return null;
            }
        }
    }

    [DataContract]
    public class BrInfoMaintenaceMibSerializableObject : Norvirex.AppDevKit.Common.SerializableObject
    {
        [DataMember]
        public string ClassName
        {
            get;
            set;
        }

        [DataMember]
        public List<SuppliesBaseInformation> OrderList
        {
            get;
            set;
        }

        [DataMember]
        public bool IsEnableDisplyaLifePageCount
        {
            get;
            set;
        }

        [DataMember]
        public SuppliesMethodType SuppliesMethod
        {
            get;
            set;
        }
    }
}
