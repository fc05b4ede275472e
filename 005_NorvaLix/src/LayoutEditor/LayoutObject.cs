using NorvaLix.src.Database;
using NorvaLix.src.Language;
using Bytescout.BarCode;
using System.Drawing.Design;
using System.Windows.Forms;

namespace NorvaLix.src.LayoutEditor
{
    /// <summary>
    /// Nine anchor points in row order (top, centre, bottom), each split into left, centre, right.
    /// </summary>
    public enum EAnchorPoint
    {
        EAP_TOPLEFT,
        EAP_TOPCENTRE,
        EAP_TOPRIGHT,
        EAP_CENTRELEFT,
        EAP_CENTRE,
        EAP_CENTRERIGHT,
        EAP_BOTTOMLEFT,
        EAP_BOTTOMCENTRE,
        EAP_BOTTOMRIGHT
    }

    /// <summary>
    /// Values follow declaration order starting at zero; appending keeps stored layouts stable,
    /// reordering does not.
    /// </summary>
    public enum EBarcodeType
    {
        EBCT_Code39,
        EBCT_ExtendedCode39,
        EBCT_Code93,
        EBCT_ExtendedCode93,
        EBCT_Code128A,
        EBCT_Code128B,
        EBCT_Code128C,
        EBCT_EAN128A,
        EBCT_EAN128B,
        EBCT_EAN128C,
        EBCT_EAN13,
        EBCT_EAN8,
        EBCT_UPCA,
        EBCT_UPCE,
        EBCT_Industrial2of5,
        EBCT_Interleaved2of5,
    }

    /// <summary>
    /// Declaration order fixes the numeric value of each checksum type, so new types belong at the
    /// end.
    /// </summary>
    public enum EChecksumType
    {
        //There are different types of calculating the checksum. The "real" EAN Check is
        //also often reffered to as "Luhn", while the variant we are using (left col. 1x3,
        //rigth, col. 1x1) is also reffered to as LUHN-EAN.
        ECT_NONE,
        ECT_MO10LUHN,
        ECT_MO10EAN,
        ECT_MOD11,
        ECT_LRC,
        ECT_MOD10VAL1,
        ECT_MOD43
    }

    public enum EDataSource
    {
        EDS_FIX,
        EDS_CARDID,
        EDS_UID,
        EDS_DB
    }

    public enum EQRErrorCorrectionLevel
    {
        EQRECL_LOW,
        EQRECL_MEDIUM,
        EQRECL_QUARTER,
        EQRECL_HIGH,
    }

    /// <summary>
    /// EVFT_NO_VAR_FIELD marks a field that holds no variable data.
    /// </summary>
    public enum EVarFieldType
    {
        EVFT_CARDID,
        EVFT_UID,
        EVFT_DB,
        EVFT_NO_VAR_FIELD
    }

    public enum PageOrientation
    {
        portrait,
        landscape
    }

    /// <summary>
    /// Fill modes are numbered by position, so changing the order changes the meaning of any stored
    /// value.
    /// </summary>
    public enum TImageFillType
    {
        IF_FILL,
        IF_FILL_WIDTH,
        IF_FILL_HEIGHT,
        IF_ORIGINAL
    }

    /// <summary>
    /// Lists which kind of part a variable field value is made of.
    /// </summary>
    public enum VarFieldValType
    {
        Separator,
        DBColumn,
    }
}
