using System.Collections.Generic;
using System.Threading;
using TwDsUi.Models;
using Xunit;

namespace TwDsUi.Tests
{
    /// <summary>
    /// Auto-continuous scan (0x204): Msg counts the driver's timeout down once a second and ends
    /// the scan when it runs out, unless the countdown is stopped first.
    /// </summary>
    public class CountDownTests
    {
        [Fact]
        public void Countdown_NotifiesEachSecond_ThenFinishes_UnlessStopped()
        {
            var counts = new List<int>();
            var finished = new ManualResetEventSlim();
            using (new CountDowner(n => { lock (counts) counts.Add(n); }, finished.Set, 2))
            {
                Assert.True(finished.Wait(5000));
            }
            lock (counts) Assert.Equal(new[] { 2, 1 }, counts);

            var stoppedFinished = new ManualResetEventSlim();
            var first = new ManualResetEventSlim();
            var stopped = new CountDowner(n => first.Set(), stoppedFinished.Set, 1);
            Assert.True(first.Wait(2000));
            stopped.Dispose();
            Assert.False(stoppedFinished.Wait(2500));
        }
    }
}
