using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using KeyMaker.Video;
using Xunit;

namespace Security.Tests.KeyMaker
{
    public class VideoCaptureDeviceSourceTests
    {
        /// <summary>A caller waiting on a refresh under way sees the devices that refresh found.</summary>
        [Fact]
        public async Task AWaiterOfARefreshSeesTheRefreshedDeviceList()
        {
            var source = new VideoCaptureDeviceSource();
            Func<Task<IReadOnlyList<string>>> namesOnceRefreshed = () =>
                source.EnsureRefreshCompleteAsync().ContinueWith(_ => source.DeviceNames, TaskContinuationOptions.ExecuteSynchronously);
            // With no refresh under way, the wait ends at once and DeviceNames is still null.
            Assert.Null(await namesOnceRefreshed());

            var refresh = source.RefreshAsync();
            // The wait starts while the refresh runs. ExecuteSynchronously reads the names the
            // moment the wait ends. With no capture devices found, the result is an empty list,
            // not null.
            var seen = namesOnceRefreshed();
            await refresh;
            Assert.Equal(new List<string>(), await seen);
        }
    }
}
