/*
 * Defines layout elements for text, images, barcodes and QR codes. Each loads its settings from
 * XML attributes in InitData, after CGOBase.InitData has read the shared ones. It then builds a
 * VarFieldDesc that records where the printed value comes from: fixed text, a card ID, a UID, or a
 * database column. CGOBarcode and CGOQRCode derive from CGOText, so CGOText.InitData runs first;
 * each then reads its own attributes and replaces the descriptor with one built by the same rules.
 * A missing numeric attribute reads as 0, and a flag is true only when its value is exactly 1.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Drawing;
using System.Xml;
using System.Drawing.Imaging;
using System.Net.Mail;
using System.Drawing.Design;
using System.Drawing.Text;
using Bytescout.BarCode;
using System.Drawing.Drawing2D;
using Svg;
using System.Runtime.Remoting.Messaging;

namespace NorvaLix.src.LayoutEditor {
    /// <summary>
    /// A text element whose printed string comes from a fixed value, a card ID, a UID or a database
    /// field, chosen by fDataSource.
    /// </summary>
    public class CGOText : CGOBase {
        public string fText { get; set; }
        public string fFontFamily { get; set; }
        public int fFontStyle { get; set; }
        public int fFontSize { get; set; }
        /// <summary>
        /// Loaded as a packed 32-bit ARGB integer, so the alpha byte is part of the stored value.
        /// </summary>
        public System.Drawing.Color fFontColor { get; set; }
        public string fPrefix { get; set; }
        public string fSuffix { get; set; }
        public int fFillerNum { get; set; }
        public string fFillerChar { get; set; }
        public int fSepInterval { get; set; }
        public string fSepChar { get; set; }
        public int fSubStart { get; set; }
        public int fSubCount { get; set; }
        public EChecksumType fChecksum { get; set; }
        public int fChecksumPos { get; set; }
        public int fChecksumStart { get; set; }
        public int fChecksumEnd { get; set; }

        public string fCardIDOffset { get; set; }
        public int fUIDTransponderID { get; set; }
        public int fUIDConverterID { get; set; }
        public EDataSource fDataSource { get; set; }
        public bool fontFamilyPresent { get; set; }

        public string fVariantField { get; set; }
        public string fVariantReplace { get; set; }
        public string fMultiText { get; set; }

        public bool fAutoFontSize { get; set; }
        public bool fAutoUpperCase { get; set; }


        /// <summary>
        /// Read from the "textAlign" attribute as the WPF TextAlignment number, where 0 Left, 1
        /// Right, 2 Center and 3 Justify, so a missing attribute gives Left.
        /// </summary>
        public System.Windows.TextAlignment textAlignment { get; set; }

        /// <summary>
        /// Reads every text attribute from nodeSpecific after the base class has handled nodeBase,
        /// then derives varFieldDesc from fText and fDataSource. The descriptor must come last
        /// because it depends on fields set above.
        /// </summary>
        public override void InitData(XmlNode nodeBase, XmlNode nodeSpecific) {

            base.InitData(nodeBase, nodeSpecific);
            fText = nodeSpecific.Attributes["text"]?.Value;
            fFontFamily = nodeSpecific.Attributes["fontFamily"]?.Value;
            // For a missing attribute, ?. gives null and Convert.ToInt32(null) returns 0, so the
            // number falls back to 0. A present but non-numeric value makes Convert.ToInt32 throw
            // a FormatException.
            fFontStyle = Convert.ToInt32(nodeSpecific.Attributes["fontStyle"]?.Value);
            fFontSize = Convert.ToInt32(nodeSpecific.Attributes["fontSize"]?.Value);
            // A missing attribute gives FromArgb(0), which is black with alpha 0 and so invisible.
            // A stored -16777216 (0xFF000000) gives opaque black.
            fFontColor = System.Drawing.Color.FromArgb(Convert.ToInt32(nodeSpecific.Attributes["fontColor"]?.Value));
            fPrefix = nodeSpecific.Attributes["prefix"]?.Value;
            fSuffix = nodeSpecific.Attributes["suffix"]?.Value;
            fFillerNum = Convert.ToInt32(nodeSpecific.Attributes["fillerNum"]?.Value);
            fFillerChar = nodeSpecific.Attributes["fillerChar"]?.Value;
            fSepInterval = Convert.ToInt32(nodeSpecific.Attributes["sepInterval"]?.Value);
            fSepChar = nodeSpecific.Attributes["sepChar"]?.Value;
            fSubStart = Convert.ToInt32(nodeSpecific.Attributes["subStart"]?.Value);
            fSubCount = Convert.ToInt32(nodeSpecific.Attributes["subCount"]?.Value);
            // Only the exact value 1 sets the flag. A missing attribute (0) or a value such as 2
            // leaves it false.
            fAutoSizeW = Convert.ToInt32(nodeSpecific.Attributes["autoSizeW"]?.Value) == 1 ? true : false;
            fAutoSizeH = Convert.ToInt32(nodeSpecific.Attributes["autoSizeH"]?.Value) == 1 ? true : false;
            // Integer-to-enum casts check no range, so a number outside EChecksumType is kept as
            // it stands.
            fChecksum = (EChecksumType)Convert.ToInt32(nodeSpecific.Attributes["checksum"]?.Value);
            fChecksumPos = Convert.ToInt32(nodeSpecific.Attributes["checksumPos"]?.Value);
            fChecksumStart = Convert.ToInt32(nodeSpecific.Attributes["checksumStart"]?.Value);
            fChecksumEnd = Convert.ToInt32(nodeSpecific.Attributes["checksumEnd"]?.Value);
            fDataSource = (EDataSource)Convert.ToInt32(nodeSpecific.Attributes["dataSource"]?.Value);
            fCardIDOffset = nodeSpecific.Attributes["cardIDOffset"]?.Value;
            fUIDTransponderID = Convert.ToInt32(nodeSpecific.Attributes["UIDTransponderID"]?.Value);
            fUIDConverterID = Convert.ToInt32(nodeSpecific.Attributes["UIDConverterID"]?.Value);
            textAlignment = (System.Windows.TextAlignment)Convert.ToInt32(nodeSpecific.Attributes["textAlign"]?.Value);
            fVariantReplace = nodeSpecific.Attributes["variantReplace"]?.Value;

            fMultiText = nodeSpecific.Attributes["multiText"]?.Value;

            fAutoFontSize = Convert.ToInt32(nodeSpecific.Attributes["autoFontSize"]?.Value) == 1 ? true : false;
            // fAutoUpperCase is loaded from the attribute "autoBigLetters", not from an attribute
            // with a matching name.
            fAutoUpperCase = Convert.ToInt32(nodeSpecific.Attributes["autoBigLetters"]?.Value) == 1 ? true : false;



            // A fresh descriptor is built on each call. Both originalText and dbFieldName copy
            // fText whatever the data source, so for database text fText holds the field name.
            varFieldDesc = new VarFieldDesc();
            varFieldDesc.originalText = fText;
            varFieldDesc.dbFieldName = fText;

            // There is no default branch, so a data source matching no case leaves varFieldType
            // and value as the new VarFieldDesc sets them.
            switch (fDataSource) {
                case EDataSource.EDS_FIX:
                    varFieldDesc.varFieldType = EVarFieldType.EVFT_NO_VAR_FIELD;
                    varFieldDesc.value = fText;
                    break;
                case EDataSource.EDS_CARDID:
                    varFieldDesc.varFieldType = EVarFieldType.EVFT_CARDID;
                    varFieldDesc.value = fText;
                    break;
                // For UID text the value starts empty, not as fText, while the IDs set after the
                // switch are still filled in.
                case EDataSource.EDS_UID:
                    varFieldDesc.varFieldType = EVarFieldType.EVFT_UID;
                    varFieldDesc.value = "";
                    break;
                // The format list is fetched only for database fields. It is passed the descriptor
                // after its type, value and dbFieldName are already set.
                case EDataSource.EDS_DB:
                    varFieldDesc.varFieldType = EVarFieldType.EVFT_DB;
                    varFieldDesc.value = fText;
                    varFieldDesc.valFormList = GetVarFieldValueFormatList(varFieldDesc);
                    break;
            }

            // These IDs are copied for every data source, not only for UID, and take 0 when their
            // attributes are missing.
            varFieldDesc.uidConverterID = fUIDConverterID;
            varFieldDesc.uidTransponderID = fUIDTransponderID;
        }
    }
    /// <summary>
    /// An image element that holds either embedded image data or, when a column name is set, an
    /// image from a database field.
    /// </summary>
    public class CGOImage : CGOBase {
        public System.Drawing.Image fImg { get; set; }
        public string fColumnName { get; set; }

        public bool fWHRatioSave { get; set; }
        public TImageFillType fImageFill { get; set; }
        public int fTransparent { get; set; }

        public bool fBackgroundTransparent { get; set; }

        public bool fGrayScale { get; set; }

        /// <summary>
        /// Holds the element's raw inner text as read from XML. No decoding into fImg happens in
        /// InitData.
        /// </summary>
        public string base64Str { get; set; }

        public CGOImage() {
        }

        /// <summary>
        /// Loads the image settings and builds a descriptor whose type depends only on whether
        /// ColumnName is present.
        /// </summary>
        public override void InitData(XmlNode nodeBase, XmlNode nodeSpecific) {
            base.InitData(nodeBase, nodeSpecific);
            fColumnName = nodeSpecific.Attributes["ColumnName"]?.Value;
            fWHRatioSave = Convert.ToInt32(nodeSpecific.Attributes["WHRatio"]?.Value) == 1 ? true : false;
            fImageFill = (TImageFillType)Convert.ToInt32(nodeSpecific.Attributes["FillType"]?.Value);
            fAutoSizeW = Convert.ToInt32(nodeSpecific.Attributes["autoSizeW"]?.Value) == 1 ? true : false;
            fAutoSizeH = Convert.ToInt32(nodeSpecific.Attributes["autoSizeH"]?.Value) == 1 ? true : false;
            fTransparent = Convert.ToInt32(nodeSpecific.Attributes["Transparent"]?.Value);
            fBackgroundTransparent = Convert.ToInt32(nodeSpecific.Attributes["backTransparent"]?.Value) == 1 ? true : false;
            fGrayScale = Convert.ToInt32(nodeSpecific.Attributes["grayScale"]?.Value) == 1 ? true : false;
            string innerT = nodeSpecific.InnerText;
            base64Str = innerT;
            // fImg is cleared on every load, so any image from an earlier call does not carry
            // over.
            fImg = null;

            varFieldDesc = new VarFieldDesc();
            varFieldDesc.originalText = "";
            varFieldDesc.dbFieldName = fColumnName;

            // A missing or empty ColumnName means a fixed image. Any non-empty name makes the
            // element a database field.
            if (String.IsNullOrEmpty(fColumnName)) {
                varFieldDesc.varFieldType = EVarFieldType.EVFT_NO_VAR_FIELD;
            }
            else {
                varFieldDesc.varFieldType = EVarFieldType.EVFT_DB;
            }

            // Like CGOText, only database images get a format list.
            if (varFieldDesc.varFieldType == EVarFieldType.EVFT_DB) {
                varFieldDesc.valFormList = GetVarFieldValueFormatList(varFieldDesc);
            }

            // Images never use a text value or UID source, so value is empty and both UID IDs are
            // set to -1.
            varFieldDesc.value = "";
            varFieldDesc.uidConverterID = -1;
            varFieldDesc.uidTransponderID = -1;
        }

        /// <summary>
        /// Returns a new Bitmap of exactly width by height, so a 200x100 image resized to 50x50 is
        /// squashed, not cropped. The caller owns the returned bitmap and must dispose it. Width or
        /// height of 0 or less makes the Bitmap constructor throw.
        /// </summary>
        private Bitmap ResizeImage(System.Drawing.Image image, int width, int height) {
            var destRect = new System.Drawing.Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            // Copies the source DPI so the result has the same physical size metadata per pixel as
            // the input.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = System.Drawing.Graphics.FromImage(destImage)) {
                // SourceCopy writes source pixels, alpha included, straight over the destination
                // instead of blending them with it.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes()) {
                    // TileFlipXY mirrors the image at its edges for the bicubic filter, so border
                    // pixels are not blended with transparent space outside the source.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);

                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }
    }
    /// <summary>
    /// A barcode element. It reuses all text settings from CGOText and adds the barcode type and
    /// whether the text is shown.
    /// </summary>
    public class CGOBarcode : CGOText {
        public EBarcodeType fBarcodeType { get; set; }
        public bool showText { get; set; }

        public bool barcodeValid { get; set; }
        public override void InitData(XmlNode nodeBase, XmlNode nodeSpecific) {
            // CGOText.InitData runs first, so all text fields and a first descriptor already exist
            // before the barcode attributes are read.
            base.InitData(nodeBase, nodeSpecific);

            showText = Convert.ToInt32(nodeSpecific.Attributes["showText"]?.Value) == 1 ? true : false;
            fBarcodeType = (EBarcodeType)Convert.ToInt32(nodeSpecific.Attributes["barcodeType"]?.Value);

            // Builds a new descriptor from the same fText and fDataSource rules as CGOText,
            // replacing the one the base call made, and fetches the format list again for database
            // sources.
            varFieldDesc = new VarFieldDesc();
            varFieldDesc.originalText = fText;
            varFieldDesc.dbFieldName = fText;

            switch (fDataSource) {
                case EDataSource.EDS_FIX:
                    varFieldDesc.varFieldType = EVarFieldType.EVFT_NO_VAR_FIELD;
                    varFieldDesc.value = fText;
                    break;
                case EDataSource.EDS_CARDID:
                    varFieldDesc.varFieldType = EVarFieldType.EVFT_CARDID;
                    varFieldDesc.value = fText;
                    break;
                case EDataSource.EDS_UID:
                    varFieldDesc.varFieldType = EVarFieldType.EVFT_UID;
                    varFieldDesc.value = "";
                    break;
                case EDataSource.EDS_DB:
                    varFieldDesc.varFieldType = EVarFieldType.EVFT_DB;
                    varFieldDesc.value = fText;
                    varFieldDesc.valFormList = GetVarFieldValueFormatList(varFieldDesc);
                    break;
            }

            varFieldDesc.uidConverterID = fUIDConverterID;
            varFieldDesc.uidTransponderID = fUIDTransponderID;


            // Set to true on every load, whatever data source or barcode type was read.
            barcodeValid = true;
        }
    }
    /// <summary>
    /// A QR or other 2D code element built on CGOText. It holds a library Barcode object plus the
    /// QR version, type, compaction mode and error correction level.
    /// </summary>
    public class CGOQRCode : CGOText {
        public Bytescout.BarCode.Barcode barcode;
        public EQRErrorCorrectionLevel fQRErrorCorrectionLevel { get; set; }
        public int fQRVersion { get; set; }
        public int fQRType { get; set; }
        public int fQRDataMatrixCompactionMode { get; set; }
        public bool qrCodeValid { get; set; }
        /// <summary>
        /// Creates the library barcode object and sets its registration fields at construction, so
        /// the barcode field is non-null before InitData runs.
        /// </summary>
        public CGOQRCode() {
            barcode = new Bytescout.BarCode.Barcode();
            barcode.RegistrationKey = "YOUR-BYTESCOUT-REGISTRATION-KEY";
            barcode.RegistrationName = "licensee@company.example";
        }


        /// <summary>
        /// Reads the QR attributes after CGOText.InitData. As with the other numeric fields, a
        /// missing attribute gives 0, and the error correction level is cast to its enum unchecked.
        /// </summary>
        public override void InitData(XmlNode nodeBase, XmlNode nodeSpecific) {
            base.InitData(nodeBase, nodeSpecific);
            fQRVersion = Convert.ToInt32(nodeSpecific.Attributes["qrVersion"]?.Value);
            fQRDataMatrixCompactionMode = Convert.ToInt32(nodeSpecific.Attributes["qrDataMatrixCompactionMode"]?.Value);
            fQRType = Convert.ToInt32(nodeSpecific.Attributes["qrType"]?.Value);
            fQRErrorCorrectionLevel = (EQRErrorCorrectionLevel)Convert.ToInt32(nodeSpecific.Attributes["qrErrorCorrectionLevel"]?.Value);
            // As in CGOBarcode, this replaces the descriptor from the base call with one built by
            // the same data source switch, including the UID IDs copied after it.
            varFieldDesc = new VarFieldDesc();
            varFieldDesc.originalText = fText;
            varFieldDesc.dbFieldName = fText;

            switch (fDataSource) {
                case EDataSource.EDS_FIX:
                    varFieldDesc.varFieldType = EVarFieldType.EVFT_NO_VAR_FIELD;
                    varFieldDesc.value = fText;
                    break;
                case EDataSource.EDS_CARDID:
                    varFieldDesc.varFieldType = EVarFieldType.EVFT_CARDID;
                    varFieldDesc.value = fText;
                    break;
                case EDataSource.EDS_UID:
                    varFieldDesc.varFieldType = EVarFieldType.EVFT_UID;
                    varFieldDesc.value = "";
                    break;
                case EDataSource.EDS_DB:
                    varFieldDesc.varFieldType = EVarFieldType.EVFT_DB;
                    varFieldDesc.value = fText;
                    varFieldDesc.valFormList = GetVarFieldValueFormatList(varFieldDesc);
                    break;
            }

            varFieldDesc.uidConverterID = fUIDConverterID;
            varFieldDesc.uidTransponderID = fUIDTransponderID;
        }
    }
}
