/*
 * Mirrors a native laminator record that Connection.GetLaminatorInfo passes by reference for the
 * native call to fill. Fields are laid out in declaration order, and each string is a fixed
 * 16-character ANSI buffer.
 */
using System.Runtime.InteropServices;

namespace Quanolin
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct LaminatorInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string fwVersion;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string serialNumber;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string cpuSerialNumber;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string zone;

        /// <summary>
        /// Stored as one byte so the layout matches the native record; the property reads any
        /// nonzero value as true.
        /// </summary>
        byte _isStandAlone;
        public readonly bool isStandAlone { get { return _isStandAlone != 0; } }

        public int nbLaminatedSides;

        public int nbInsertedCards;

        public LaminatorMode mode;

        byte _isFirstPatchFront;
        public readonly bool isFirstPatchFront { get { return _isFirstPatchFront != 0; } }

        public int defaultFrontSpeed;

        public int defaultBackSpeed;

        public int defaultTemperature;

        public int frontSpeedCfg;

        public int backSpeedCfg;

        public int frontTemperatureCfg;

        public int backTemperatureCfg;
    }
}
