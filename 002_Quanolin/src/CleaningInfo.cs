/*
 * Holds a device's cleaning counters and thresholds in a sequential-layout struct, so fields are
 * marshalled in declaration order and must not be reordered.
 */
using System;
using System.Runtime.InteropServices;

namespace Quanolin
{
    [StructLayout(LayoutKind.Sequential)]
    public struct CleaningInfo
    {
        public int totalCardCount;
        public int cardCount;
        public int cardCountBeforeWarning;
        public int cardCountBeforeWarrantyLost;
        public int cardCountAtLastCleaning;
        public int regularCleaningCount;
        public int advancedCleaningCount;
        /// <summary>
        /// With no MarshalAs attribute, this Boolean marshals by default as a 4-byte Win32 BOOL,
        /// unlike the 1-byte flags in Device.
        /// </summary>
        public Boolean printHeadUnderWarranty;
        public int warningThreshold;
        public int warrantyLostThreshold;
    }
}
