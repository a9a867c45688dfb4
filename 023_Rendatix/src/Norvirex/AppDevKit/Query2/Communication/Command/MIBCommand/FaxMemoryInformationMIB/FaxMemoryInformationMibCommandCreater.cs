/*
 * Picks which IFaxMemoryInformationMibCommand implementation to use for a device, and saves or
 * restores that choice as a serializable object. CreateAsync decides by running one full fax
 * memory query. CreateSerializableObject and Create map an implementation to its simple type name
 * and back. This lets a saved choice be reused without asking the device again.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB
{
    using System.Runtime.Serialization;
    using Norvirex.AppDevKit.Query2.Communication.Command;
    using Norvirex.AppDevKit.Common;
    using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
    using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
    using System.Threading;
    using System.Threading.Tasks;
    using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB.Other;

    public class FaxMemoryInformationMibCommandCreater
    {
		public static async Task<IFaxMemoryInformationMibCommand> CreateAsync(
			IZenreNiaClientFactory factory,
			IBrIPAddress ipAddress,
			CancellationToken? token = null)
        {
			// The whole query runs, counts included, but only IsFaxSupported and the current
			// receive mode are used to choose.
			var data = await new FaxMemoryInformationMibCommand().QueryAsync(factory, ipAddress, token)
				.ConfigureAwait(false);

			/***
			 * FAX未サポート機種対応.
			 **/
			if (!data.IsFaxSupported)
            {
				return new NotSupportedFaxMemoryInformationMibCommand();
			}

			// A device that reports fax support but gives NotSupported as its receive mode also
			// gets the not-supported implementation.
			if (data.FaxMemoryReceivedMode.CurrentMode == FaxMemoryReceivedModeType.NotSupported)
			{
				return new NotSupportedFaxMemoryInformationMibCommand();
			}

			return new FaxMemoryInformationMibCommand();
		}

        /// <summary>
        /// OIDのクラス名をオブジェクトにつめる.
        /// </summary>
        /// <param name="command">The command.</param>
        public static FaxMemoryInformationMIBSerializableObject CreateSerializableObject(IFaxMemoryInformationMibCommand command)
        {
            // Only the runtime type's simple name is stored, with no namespace and no state.
            return new FaxMemoryInformationMIBSerializableObject() { ClassName = command.GetType().Name };
        }

        /// <summary>
        /// Creates the specified command.
        /// </summary>
        /// <param name="obj">The serializable object.</param>
        public static IFaxMemoryInformationMibCommand Create(FaxMemoryInformationMIBSerializableObject obj)
        {
            // Only an exact match with FaxMemoryInformationMibCommand's name restores it. Any
            // other name, including null, restores the not-supported implementation.
            if (obj.ClassName == typeof(FaxMemoryInformationMibCommand).Name)
            {
                return new FaxMemoryInformationMibCommand();
            }

            return new NotSupportedFaxMemoryInformationMibCommand();
        }
    }
    [DataContract]
    public class FaxMemoryInformationMIBSerializableObject : SerializableObject
    {
        /// <summary>
        /// 実装クラス名
        /// </summary>
        [DataMember]
        public string ClassName { get; set; }
    }
}
