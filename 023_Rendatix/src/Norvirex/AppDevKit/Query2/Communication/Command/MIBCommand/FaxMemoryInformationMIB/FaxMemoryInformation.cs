/*
 * Immutable result types for a device's fax memory query, as built by the MIB commands in this
 * folder. FaxMemoryInformation groups a fax-supported flag with two parts: receive-mode details
 * and receive-count details. Each of the three types has a static factory that builds its "not
 * supported" form, and the outer factory chains the two inner ones. Because these forms are plain
 * values rather than nulls, callers can read every property without null checks, even when the
 * device has no fax.
 */
using System.Collections.Generic;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB
{
    public class FaxMemoryInformation
    {
        public bool IsFaxSupported { get; }
        public FaxMemoryReceivedModeInformation FaxMemoryReceivedMode { get; }
        public FaxMemoryReceiveCountInformation FaxMemoryReceiveCount { get; }

        public FaxMemoryInformation(
            bool isFaxSupported,
            FaxMemoryReceivedModeInformation faxMemoryReceivedMode,
            FaxMemoryReceiveCountInformation faxMemoryReceiveCount)
        {
            this.IsFaxSupported = isFaxSupported;
            this.FaxMemoryReceivedMode = faxMemoryReceivedMode;
            this.FaxMemoryReceiveCount = faxMemoryReceiveCount;

        }

        /// <summary>
        /// Builds the form returned for devices without fax: the flag is false, the mode is
        /// NotSupported with no supported modes, and the counts are zero with state Unknown.
        /// </summary>
        public static FaxMemoryInformation CreateNotSupported()
        {
            return new FaxMemoryInformation(
                false,
                FaxMemoryReceivedModeInformation.CreateNotSupport(),
                FaxMemoryReceiveCountInformation.CreateNotSupport());
        }
    }


    public class FaxMemoryReceivedModeInformation
    {
        public IEnumerable<FaxMemoryReceivedModeType> SupportedModes { get; }
        public FaxMemoryReceivedModeType CurrentMode { get; }
        public FaxMemoryReceivedModeInformation(
            FaxMemoryReceivedModeType currentMode,
            IEnumerable<FaxMemoryReceivedModeType> supportedModes)
        {
            this.CurrentMode = currentMode;
            // A null list becomes an empty list, so SupportedModes is never null. CreateNotSupport
            // relies on this.
            this.SupportedModes = supportedModes ?? new List<FaxMemoryReceivedModeType>();
        }

        public static FaxMemoryReceivedModeInformation CreateNotSupport()
        {
            return new FaxMemoryReceivedModeInformation(FaxMemoryReceivedModeType.NotSupported, null);
        }
    }

    public class FaxMemoryReceiveCountInformation
    {
        public int CurrentReceiveCount { get; }

        public int MaxReceiveCount { get; }

        public int NewReceiveCount { get; }

        public FaxMemoryState State { get; }

        public FaxMemoryReceiveCountInformation(
            int currentCount, int maxCount, int newReceiveCount,
            FaxMemoryState state)
        {
            this.CurrentReceiveCount = currentCount;
            this.MaxReceiveCount = maxCount;
            this.NewReceiveCount = newReceiveCount;
            this.State = state;
        }

        /// <summary>
        /// Zero counts with state Unknown mark counts that could not be read. The state is not
        /// derived from these zeros.
        /// </summary>
        public static FaxMemoryReceiveCountInformation CreateNotSupport()
        {
            return new FaxMemoryReceiveCountInformation(
                0, 0, 0, FaxMemoryState.Unknown);
        }
    }
}
