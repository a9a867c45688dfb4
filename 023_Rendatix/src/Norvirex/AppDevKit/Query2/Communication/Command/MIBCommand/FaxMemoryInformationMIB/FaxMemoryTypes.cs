/*
 * Defines enums for the fax memory fill state and for the mode used for received faxes.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB
{
    public enum FaxMemoryState
    {
        Unknown = 0,
        Normal = 1,
        NearFull = 2,
        Full = 3
    }

    public enum FaxMemoryReceivedModeType
    {
        /// <summary>
        /// The negative values stay apart from the positive modes 1 to 5.
        /// </summary>
        Unknown = -2,
        NotSupported = -1,
        Print = 1,
        Storage = 2,
        StorageAndPrint = 3,
        Cache = 4,
        CacheAndPrint = 5
    }
}
