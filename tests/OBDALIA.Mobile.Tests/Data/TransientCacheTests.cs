/*
 * Checks that TransientCache keys entries by database and key, and that an entry older than
 * KeepingSeconds (one second here) is gone after a 1.1-second sleep.
 */
using System.Threading;
using OBDALIA.Mobile.Data.Cache;
using Xunit;

namespace OBDALIA.Mobile.Tests.Data
{
    public class TransientCacheTests
    {
        [Fact]
        public void TransientCache_ReturnsFreshEntriesPerDatabaseAndDropsExpiredOnes()
        {
            var cache = new TransientCache<string>(1);
            cache.Add("DEMO", "1", "Lager 1");

            Assert.Equal("Lager 1", cache.Get("DEMO", "1"));
            Assert.Null(cache.Get("TEST", "1"));
            Assert.Null(cache.Get("DEMO", "2"));

            Thread.Sleep(1100);
            Assert.Null(cache.Get("DEMO", "1"));

            // Raising KeepingSeconds afterwards does not bring the expired entry back.
            cache.KeepingSeconds = 60;
            Assert.Null(cache.Get("DEMO", "1"));
        }
    }
}
