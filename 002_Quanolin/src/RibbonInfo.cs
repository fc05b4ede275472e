/*
 * Holds ribbon data as a sequential struct for interop. Strings are fixed inline buffers and
 * numbers are 32-bit, so field order and SizeConst values must match the native layout.
 */
using System;
using System.Runtime.InteropServices;

namespace Quanolin
{
    [StructLayout(LayoutKind.Sequential)]
    public struct RibbonInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string description;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string zone;

        public RibbonType type;

        public int capacity;

        public int remaining;

        public int progress;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string productCode;

        /// <summary>
        /// The batch number here is an unsigned 32-bit integer, whereas LaminatorFilmInfo keeps its
        /// batch number as a 32-character string.
        /// </summary>
        public UInt32 batchNumber;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string buildAt;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string serialNumber;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string internalCode;
    }
}
