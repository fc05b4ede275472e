/*
 * Describes one device as a sequential struct for interop, with strings held in fixed-size inline
 * character buffers and enum fields marshalled as ints.
 */
using System;
using System.Runtime.InteropServices;

namespace Quanolin
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Device {
        /// <summary>
        /// ByValTStr embeds a buffer of SizeConst characters in the struct, so a longer string is
        /// cut off to leave room for the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string id;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string displayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string uri;
        public Mark mark;
        public Model model;
        /// <summary>
        /// I1 marshals this flag as a single byte, so removing the attribute would change the
        /// struct size and shift every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public Boolean isSupervised;
        [MarshalAs(UnmanagedType.I1)]
        public Boolean isOnline;
        public Link link;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string driverVersion;
    }
}
