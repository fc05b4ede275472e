/*
 * Wraps one pad at a given library index. The constructor reads serial, type code, connection type
 * and firmware version from the shared STPadLib once, and the properties turn those cached codes
 * into model, names, defaults and a fast-connection flag. Capability flags, by contrast, are
 * queried from the library on every read. DeviceOpen and DeviceClose open and close the pad and
 * keep an open flag in step. While open, the instance is subscribed to the library's disconnect
 * event, so a disconnect of this index clears the flag. An instance built with the parameterless
 * constructor has no library, so its capability reads return false and open/close do nothing.
 */
using System;
using signotec.STPadLibNet;

namespace NorvaLix.src.Signotec
{
    public class SignPad
    {
        /// <summary>
        /// Library index of the pad, passed to every library call. It stays -1 for an instance made
        /// by the parameterless constructor.
        /// </summary>
        int _index = -1;
        /// <summary>
        /// Library instance shared with the caller. It is null only after the parameterless
        /// constructor, and the capability properties and DeviceOpen/DeviceClose check for that.
        /// </summary>
        STPadLib _stPad;
        string _serial = "";
        /// <summary>
        /// Numeric type code filled in by DeviceGetInfo. PadModel and PadName map it; for example,
        /// 22 gives Delta and "Delta Serial".
        /// </summary>
        int _padType;
        /// <summary>
        /// Connection code from the library. ConnectionName, USB and IP read it as 0 HID, 1 USB, 2
        /// serial COM port and 3 IP.
        /// </summary>
        int _connectionType;
        /// <summary>
        /// Both stay 0 when the version string has fewer than two dot-separated parts, so Firmware
        /// then reads "0.0".
        /// </summary>
        int _fwMajor, _fwMinor;
        /// <summary>
        /// Set by DeviceOpen and cleared by DeviceClose or by a disconnect event for this index.
        /// </summary>
        bool _open = false;

        public SignPad()
        {
            _index = -1;
            _serial = "";
        }

        /// <summary>
        /// Reads all static pad data once. Later property reads use these cached values, except the
        /// capability flags and ConnectionName for serial and IP, which call the library again.
        /// </summary>
        public SignPad(STPadLib stPad, int index)
        {
            _index = -1;
            _serial = "";
            _stPad = stPad;
            _index = index;
            _stPad.DeviceGetInfo(ref _serial, ref _padType, index);
            _connectionType = _stPad.DeviceGetConnectionType(index);
            // A version such as "1.8" splits into "1" and "8", giving firmware 1.8. Any parts past
            // the second are ignored, and int.Parse throws if either of the first two is not
            // numeric.
            string[] version = _stPad.DeviceGetVersion(index).Split('.');
            if (version != null && version.Length > 1)
            {
                _fwMajor = int.Parse(version[0]);
                _fwMinor = int.Parse(version[1]);
            }
        }

        public int PadType
        {
            get
            {
                return _padType;
            }
        }
        /// <summary>
        /// Groups the USB, serial and IP codes of one family into one model. Any other code throws;
        /// OpenDevice in the wrapper catches that to refuse the pad, and it also makes
        /// FastConnection, DefaultPenWidth and DefaultFontSize throw for such codes.
        /// </summary>
        public PadModel PadModel
        {
            get
            {
                switch (PadType)
                {
                    case 1:
                    case 2:
                        return PadModel.Sigma;
                    case 5:
                    case 6:
                        return PadModel.Zeta;
                    case 11:
                    case 12:
                        return PadModel.Omega;
                    case 15:
                    case 16:
                        return PadModel.Gamma;
                    case 21:
                    case 22:
                    case 23:
                        return PadModel.Delta;
                    case 31:
                    case 32:
                    case 33:
                        return PadModel.Alpha;
                    default:
                        throw new Exception("This pad type is not supported by this demo application!");
                }
            }
        }
        public string PadName
        {
            get
            {
                switch (this._padType)
                {
                    case 1:
                        return "Sigma USB";
                    case 2:
                        return "Sigma Serial";
                    case 5:
                        return "Zeta USB";
                    case 6:
                        return "Zeta Serial";
                    case 11:
                        return "Omega USB";
                    case 12:
                        return "Omega Serial";
                    case 15:
                        return "Gamma USB";
                    case 16:
                        return "Gamma Serial";
                    case 21:
                        return "Delta USB";
                    case 22:
                        return "Delta Serial";
                    case 23:
                        return "Delta IP";
                    case 31:
                        return "Alpha USB";
                    case 32:
                        return "Alpha Serial";
                    case 33:
                        return "Alpha IP";
                    default:
                        return "Unkown pad type " + this._padType.ToString();
                }
            }
        }
        /// <summary>
        /// Serial and IP names are fetched from the library on each read, so they need a non-null
        /// library instance. HID and USB are constant strings.
        /// </summary>
        public string ConnectionName
        {
            get
            {
                switch (_connectionType)
                {
                    case 0:
                        return "HID";
                    case 1:
                        return "USB";
                    case 2:
                        return string.Format("COM{0}", _stPad.DeviceGetComPort(_index));
                    case 3:
                        return _stPad.DeviceGetIPAddress(_index);
                    default:
                        return "Unkown connection type " + this._connectionType.ToString();
                }
            }
        }
        public bool USB
        {
            get
            {
                return this._connectionType == 1;
            }
        }
        public bool IP
        {
            get
            {
                return this._connectionType == 3;
            }
        }
        public string Serial
        {
            get
            {
                return this._serial;
            }
        }
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true for USB, for any Sigma, or for a Delta
        /// or Alpha over IP. For example, an Alpha on a serial port gives false, while an Alpha on
        /// IP gives true. Because || short-circuits, a USB pad returns true without evaluating
        /// PadModel, so an unknown type code does not throw here over USB.
        /// </summary>
        public bool FastConnection
        {
            get
            {
                return this.USB ||
                       this.PadModel == PadModel.Sigma ||
                       (this.PadModel == PadModel.Delta ||
                        this.PadModel == PadModel.Alpha) && this.IP;
            }
        }
        public string Firmware
        {
            get
            {
                return string.Format("{0}.{1}", this._fwMajor, this._fwMinor);
            }
        }

        /// <summary>
        /// Omega, Gamma and Delta get width 2; Sigma, Zeta and Alpha get width 1. Unknown types
        /// throw through PadModel.
        /// </summary>
        public int DefaultPenWidth
        {
            get
            {
                switch (this.PadModel)
                {
                    case PadModel.Omega:
                    case PadModel.Gamma:
                    case PadModel.Delta:
                        return 2;
                    default:
                        return 1;
                }
            }
        }
        public int DefaultFontSize
        {
            get
            {
                switch (this.PadModel)
                {
                    case PadModel.Sigma:
                        return 20;
                    default:
                        return 40;
                }
            }
        }
        /// <summary>
        /// This and the following capability flags call DeviceGetCapabilities anew on each read, so
        /// each read costs a library call. With no library instance they return false.
        /// </summary>
        public bool HasDisplay
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).HasDisplay;
            }
        }
        public bool HasColorDisplay
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).HasColorDisplay;
            }
        }
        public bool HasBacklight
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).HasBacklight;
            }
        }
        public bool SupportsVerticalScrolling
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).SupportsVerticalScrolling;
            }
        }
        public bool SupportsHorizontalScrolling
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).SupportsHorizontalScrolling;
            }
        }
        public bool SupportsPenScrolling
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).SupportsPenScrolling;
            }
        }
        public bool SupportsServiceMenu
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).SupportsServiceMenu;
            }
        }
        public bool SupportsKeypad
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).SupportsKeypad;
            }
        }
        public bool SupportsKeypad32
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).SupportsKeypad32;
            }
        }
        public bool SupportsRSA
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).SupportsRSA;
            }
        }
        public bool SupportsRSASignPassword
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).SupportsRSASignPassword;
            }
        }
        public bool SupportsContentSigning
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).SupportsContentSigning;
            }
        }
        public bool SupportsH2ContentSigning
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).SupportsH2ContentSigning;
            }
        }
        public bool Supports4096BitKeys
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).Supports4096BitKeys;
            }
        }
        public bool HasNFCReader
        {
            get
            {
                return _stPad == null ? false : _stPad.DeviceGetCapabilities(_index).HasNFCReader;
            }
        }
        public bool Open
        {
            get
            {
                return this._open;
            }
        }

        /// <summary>
        /// Compares major first, then minor, and equal versions count as reached. With firmware
        /// 2.4, IsFirmware(2, 3) and IsFirmware(1, 9) are true, while IsFirmware(2, 5) and
        /// IsFirmware(3, 0) are false.
        /// </summary>
        public bool IsFirmware(int fwMajor, int fwMinor)
        {
            return this._fwMajor > fwMajor || (this._fwMajor == fwMajor && this._fwMinor >= fwMinor);
        }

        public void DeviceOpen()
        {
            if (this._stPad == null)
            {
                return;
            }

            // If the library throws here, the flag stays false and no handler is attached.
            this._stPad.DeviceOpen(_index);
            this._open = true;
            // Attached after the open so the flag follows disconnects; DeviceClose detaches it
            // again.
            _stPad.DeviceDisconnected += STPad_DeviceDisconnected;
        }

        /// <summary>
        /// The handler is detached and Open cleared when the library close succeeds or reports the pad not open or not connected.
        /// </summary>
        public void DeviceClose()
        {

            if (this._stPad == null)
            {
                return;
            }
            try
            {
                this._stPad.DeviceClose(_index);
                this._stPad.DeviceDisconnected -= this.STPad_DeviceDisconnected;
                this._open = false;
            }
            catch (STPadException ex)
            {
                // The error is suppressed if the device is not open or not connected
                if (ex.ErrorCode != (int)STErr.ErrNotOpen && ex.ErrorCode != (int)STErr.ErrNotConnected)
                {
                    // Any other error code propagates with the handler still attached and Open
                    // unchanged.
                    throw ex;
                }
                this._stPad.DeviceDisconnected -= this.STPad_DeviceDisconnected;
                this._open = false;
            }
        }

        /// <summary>
        /// The library raises this for disconnects of any index, so only a matching index clears
        /// the flag. The handler stays attached until DeviceClose runs.
        /// </summary>
        private void STPad_DeviceDisconnected(object sender, signotec.STPadLibNet.DeviceDisconnectedEventArgs e)
        {
            if (e.index == this._index)
            {
                this._open = false;
            }
        }
    }
}
