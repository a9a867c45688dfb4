/*
 * Turns raw fax memory counts and a full flag into a FaxMemoryReceiveCountInformation by deriving
 * its FaxMemoryState.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB
{
    public class FaxMemoryReceiveCountInformationCreater
    {

        public FaxMemoryReceiveCountInformation Create(
            int currentCount, int maxCount, int newReceiveCount,
            int nearFaxFullCount, bool isFull)
        {
            var state = CreateFaxMemoryState(currentCount, maxCount, nearFaxFullCount, isFull);
            return new FaxMemoryReceiveCountInformation(
                currentCount, maxCount, newReceiveCount, state);
        }
        public FaxMemoryState CreateFaxMemoryState(
            int currentCount, int maxCount,
            int nearFaxFullCount, bool isFull)
        {
            // When full is true the result is always Full. Otherwise, near-full is checked. For
            // example, with max 100 and near 10, current 95 leaves 5 ≤ 10, which gives NearFull.
            // Current 80 leaves 20, which gives Normal.
            if (isFull == false
                && this.IsNearFull(currentCount, maxCount, nearFaxFullCount) == false)
            {
                return FaxMemoryState.Normal;
            }

            if (isFull == false)
            {
                return FaxMemoryState.NearFull;
            }

            return FaxMemoryState.Full;
        }
        private bool IsNearFull(int currentCount, int maxCount, int nearFaxFullCount)
        {
            return (maxCount - currentCount <= nearFaxFullCount);
        }
    }
}
