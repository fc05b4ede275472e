/*
 * Declares structures laid out field by field for exchange with native code, plus a status enum
 * with explicit hexadecimal codes. Sequential layout makes the declared field order the unmanaged
 * byte order, and the MarshalAs sizes fix how many bytes each array or string takes. Reordering,
 * adding or resizing any field shifts every field after it.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;

namespace NorvaLix.src.Printing
{
    /* Structure de récupération du statut */
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct avansia_sense_t
    {
        public byte btErrorCode;
        public byte btSegmentNumber;
        public byte btSenseKey;
        /// <summary>
        /// ByValArray with SizeConst embeds the array inline. As declared, avansia_sense_t is 22
        /// bytes in a row with no padding, since every field is a byte or a byte array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] btInfomation;
        public byte btAdditionalSenseLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] btCommandSpecificInformation;
        public byte btAdditionalSenseCode;
        public byte btAdditionalSenseCodeQualifier;
        public byte btFieldReplaceableUnitCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] btSenseKeySpecific;
        public byte btAdditionalSenseBytes;
        public byte btErrorClassCode;
        public byte btAdditionalErrorCode;
        public byte btErrorUnitCode;
    }

    /* Structure de sauvegarde du statut de l'imprimante */
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct avansia_status_infos2_t
    {
        public byte btHardwareStatus;
        public byte btCardPosition;
        public byte btPrinterStatus;
        public byte btEncoderStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] btMemoryStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] btDataStatus;
        public byte btOptionUnitStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] btTotalPrintNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] btColorControlValue;
        /// <summary>
        /// ByValTStr combined with the struct's CharSet.Unicode makes SizeConst a count of two-byte
        /// characters. Each of these version strings therefore occupies 8 bytes in the native
        /// layout, not 4.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string acMagEncoderROMVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string acHeatRollerROMVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] btICTagData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] btReserved;
        public byte btStandbyStatus;
        public byte btRibbonRemainder;
        public byte btFilmRemainder;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] btReserved2;
    }

    /* Structure regroupant les deux précedentes */
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct avansia_status_s
    {
        /// <summary>
        /// infos comes first and sense second; swapping them would read sense bytes as status
        /// bytes.
        /// </summary>
        public avansia_status_infos2_t infos;
        public avansia_sense_t sense;
    }

    /* Code retour de fonction */
    public enum AVANSIA_STATUS
    {
        /// <summary>
        /// Busy is 0, so default(AVANSIA_STATUS) equals Busy.
        /// </summary>
        Busy = 0x00, // @brief Busy
        Ready = 0x11, // @brief Ready
                      // Erreur generale
        Error = 0x14, // @brief General error
        ToOK = 0x1A, // @brief Unable to output the ok box
        /// <summary>
        /// The values are explicit and not in declaration order: ToNOK is 0x12 even though it is
        /// listed after ToOK at 0x1A.
        /// </summary>
        ToNOK = 0x12, // @brief Unable to output the NOK box
        Encoder = 0x2A // @brief Encode error
    }


}
