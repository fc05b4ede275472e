/*
 * Holds the data read for one laminator film as a sequential struct whose string fields are fixed
 * inline buffers. Field order and the SizeConst values fix the native layout, so changing either
 * one shifts every later field.
 */
using System.Runtime.InteropServices;

namespace Quanolin
{
    [StructLayout(LayoutKind.Sequential)]
    public struct LaminatorFilmInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string description;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string zone;

        /// <summary>
        /// The enum is marshalled as its underlying int.
        /// </summary>
        public LaminatorFilmType type;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string productCode;

        public int capacity;

        public int remaining;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string buildDate;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string serialNumber;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string internalCode;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string batchNumber;
    }
}
