/*
 * Names one encoder for interop as a sequential struct: a 128-character inline name followed by an
 * unsigned 16-bit id.
 */
using System;
using System.Runtime.InteropServices;

namespace Quanolin
{
    [StructLayout(LayoutKind.Sequential)]
    public struct PcscEncoder
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string name;
        public UInt16 uid;
    }
}
