// Stand-in for the value types, event types and exception of the signature-pad SDK (the managed
// wrapper over the native signature-pad library). Only the members the program uses.
using System;

namespace signotec.STPadLibNet
{
    /// <summary>
    /// Error codes carried by STPadException. ErrNotConnected is -22, the code the program
    /// swallows as "pad already disconnected".
    /// </summary>
    public enum STErr
    {
        ErrNotOpen = -21,
        ErrNotConnected = -22
    }

    /// <summary>
    /// Display targets: 0 is what the pad shows, 1 a temporary buffer. Asking for a negative
    /// target reserves a new permanent store, whose id (3 and up) comes back.
    /// </summary>
    public enum DisplayTarget
    {
        DT_PERMANENT = 0,
        DT_TEMPORARY_1 = 1
    }

    /// <summary>
    /// The pad's sample rate. Two names exist for each rate; both mean the same value.
    /// </summary>
    public enum SampleRate
    {
        SR_MODE_125_HZ = 0,
        SR_MODE_250_HZ = 1,
        SR_MODE_280_HZ = 2,
        SR_MODE_500_HZ = 3,
        srm125Hz = SR_MODE_125_HZ,
        srm250Hz = SR_MODE_250_HZ,
        srm280Hz = SR_MODE_280_HZ,
        srm500Hz = SR_MODE_500_HZ
    }

    [Flags]
    public enum SignatureImageFlag
    {
        HasBackColorPNG = 1,
        Transparent = 2,
        TransparentBackground = 4,
        TrimSignatureRect = 8
    }

    public enum TextAlignment
    {
        Left = 0
    }

    /// <summary>
    /// What a pad can do. Read-only; the library fills it in.
    /// </summary>
    public class PadCapabilities
    {
        public bool HasDisplay { get; internal set; }
        public bool HasColorDisplay { get; internal set; }
        public bool HasBacklight { get; internal set; }
        public bool SupportsVerticalScrolling { get; internal set; }
        public bool SupportsHorizontalScrolling { get; internal set; }
        public bool SupportsPenScrolling { get; internal set; }
        public bool SupportsServiceMenu { get; internal set; }
        public bool SupportsKeypad { get; internal set; }
        public bool SupportsKeypad32 { get; internal set; }
        public bool SupportsRSA { get; internal set; }
        public bool SupportsRSASignPassword { get; internal set; }
        public bool SupportsContentSigning { get; internal set; }
        public bool SupportsH2ContentSigning { get; internal set; }
        public bool Supports4096BitKeys { get; internal set; }
        public bool HasNFCReader { get; internal set; }
    }

    public class STPadException : Exception
    {
        public STPadException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }

    public class DeviceDisconnectedEventArgs : EventArgs
    {
        public readonly int index;

        public DeviceDisconnectedEventArgs(int index)
        {
            this.index = index;
        }
    }

    public class SensorHotSpotPressedEventArgs : EventArgs
    {
        public readonly int hotSpotId;

        public SensorHotSpotPressedEventArgs(int hotSpotId)
        {
            this.hotSpotId = hotSpotId;
        }
    }

    public class SensorTimeoutOccuredEventArgs : EventArgs
    {
        public readonly int pointsCount;

        public SensorTimeoutOccuredEventArgs(int pointsCount)
        {
            this.pointsCount = pointsCount;
        }
    }

    public delegate void DeviceDisconnectedEventHandler(object sender, DeviceDisconnectedEventArgs e);
    public delegate void SensorHotSpotPressedEventHandler(object sender, SensorHotSpotPressedEventArgs e);
    public delegate void SensorTimeoutOccuredEventHandler(object sender, SensorTimeoutOccuredEventArgs e);
}
