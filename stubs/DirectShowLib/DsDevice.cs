// Stand-in for the DirectShowLib package (not served by NuGet): device enumeration by filter
// category. There is no DirectShow here, so no category has a device.
using System;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public class DsDevice
    {
        public string Name { get; }

        /// <summary>
        /// The devices registered under the category: none without DirectShow.
        /// </summary>
        public static DsDevice[] GetDevicesOfCat(Guid filterCategory) => Array.Empty<DsDevice>();
    }
}
