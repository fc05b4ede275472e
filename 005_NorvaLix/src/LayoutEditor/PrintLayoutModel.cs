/*
 * Parses UniC10PrintLayout XML into managed graphic objects and converts their layout coordinates
 * into device pixels. ImportLayout replaces the object list with one CGOBase-derived object per
 * known graphicObject child, and CGOBase.InitData reads the shared position, size and style
 * attributes. GetImageSize and GetVarFields then query that list. ComputeZoom sets pixels per
 * layout millimetre from the target size and dpi, ComputeBounds applies a zoom to an object's
 * layout values, and ApplyAnchorPoint then shifts the result; it uses the computed width and
 * height, so it must run after ComputeBounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

namespace NorvaLix.src.LayoutEditor
{
    #region LayoutPrintModel
    /// <summary>
    /// Keeps the object list, dpi and zoom as instance state, so one model holds one imported
    /// layout at a time.
    /// </summary>
    public class CPrintLayoutModel
    {
        /// <summary>
        /// Used by ComputeZoom; SetDpi must be called before ComputeZoom to change the result.
        /// </summary>
        public int dpi = 96;

        //kartenorientierung (0 = hochkant, 1 = querformat)
        public PageOrientation pageOrientation;

        /// <summary>
        /// Card size in millimetres; its aspect ratio, about 1.56, decides which target dimension
        /// limits the zoom.
        /// </summary>
        private double PAGE_WIDTH_MM = 87.6;
        private double PAGE_HEIGHT_MM = 56.1;
        private int MM_PER_UNIT = 100;
        /// <summary>
        /// Cleared and refilled by each ImportLayout that gets past XML parsing.
        /// </summary>
        private List<CGOBase> graphicObjects = new List<CGOBase>();
        private float zoom;
        private Bitmap bitmap;
        private const int PHYSICALOFFSETX = 112;
        private const int PHYSICALOFFSETY = 113;

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int capability);

        public void SetDpi(int dpi)
        {
            this.dpi = dpi;
        }

        /// <summary>
        /// Uses the first image whose column name matches exactly; when there is no match or the
        /// column name is empty, width and height keep the caller's values.
        /// </summary>
        public void GetImageSize(string imgColumn, ref int width, ref int height)
        {
            if (String.IsNullOrEmpty(imgColumn)) return;
            foreach (CGOBase go in graphicObjects)
            {
                if (go is CGOImage && ((CGOImage)go).fColumnName.Equals(imgColumn))
                {
                    // A size-locked image reports a fixed 3×4; otherwise the stored size is
                    // divided by 100 with truncation, so 2550 becomes 25.
                    if (((CGOImage)go).fWHRatioSave)
                    {
                        width = 3;
                        height = 4;
                    }
                    else
                    {
                        width = ((CGOImage)go).fWidth / 100;
                        height = ((CGOImage)go).fHeight / 100;
                    }
                    return;
                }
            }
        }

        public bool ImportLayout(string xml)
        {
            bool success = true;
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // Malformed XML throws here, before Clear, so the previous object list survives
                // and the method returns false.
                xmlDocument.LoadXml(xml);
                graphicObjects.Clear();
                // A wrong root element returns false after the list has already been emptied.
                if (!xmlDocument.DocumentElement.Name.Equals("UniC10PrintLayout"))
                    return false;
                foreach (XmlNode pageNode in xmlDocument.DocumentElement.ChildNodes)
                {
                    // Each child of the root counts as a page, and its orientation overwrites the
                    // previous one, so the last page wins; a missing attribute gives 0.
                    pageOrientation = (PageOrientation)Convert.ToInt32(pageNode.Attributes["pageOrientation"]?.Value);

                    foreach (XmlNode childNode in pageNode.ChildNodes)
                    {
                        if (childNode.Name.Equals("graphicObject"))
                        {
                            foreach (XmlNode goNode in childNode.ChildNodes)
                            {
                                // Each object's shared attributes come from the enclosing
                                // graphicObject node and its kind from the child element's name;
                                // unknown kinds are skipped.
                                switch (goNode.Name)
                                {
                                    case "goText":
                                        CGOText goText = new CGOText();
                                        goText.InitData(childNode, goNode);
                                        graphicObjects.Add(goText);
                                        break;
                                    case "goQRCode":
                                        CGOQRCode goQRCode = new CGOQRCode();
                                        goQRCode.InitData(childNode, goNode);
                                        graphicObjects.Add(goQRCode);
                                        break;
                                    case "goImage":
                                        CGOImage goImage = new CGOImage();
                                        goImage.InitData(childNode, goNode);
                                        graphicObjects.Add(goImage);
                                        break;
                                    case "goBarcode":
                                        CGOBarcode goBarcode = new CGOBarcode();
                                        goBarcode.InitData(childNode, goNode);
                                        graphicObjects.Add(goBarcode);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Returns one entry per imported object, in import order, whatever that object's
        /// GetVarFieldDesc returns.
        /// </summary>
        public List<VarFieldDesc> GetVarFields()
        {
            List<VarFieldDesc> varFields = new List<VarFieldDesc>();
            foreach (CGOBase go in graphicObjects)
            {
                varFields.Add(go.GetVarFieldDesc());
            }

            return varFields;
        }

        /// <summary>
        /// Fills values from a list of plain strings. A card-ID field gets the entry "CARDID" when
        /// the list contains it, and a DB column part gets the list entry equal to its column name.
        /// The parts are then concatenated onto the field's existing value. DB fields need a
        /// non-null valFormList.
        /// </summary>
        public void FillVarFields(List<string> customerColumns, string pictureColumnName, string imageString)
        {
            for (int i = 0; i < graphicObjects.Count; i++)
            {
                if (graphicObjects[i].varFieldDesc.varFieldType == EVarFieldType.EVFT_CARDID)
                {
                    foreach (string customerColumn in customerColumns)
                    {
                        if (!String.IsNullOrEmpty(customerColumn) && customerColumn.Equals("CARDID"))
                        {
                            graphicObjects[i].varFieldDesc.value = String.IsNullOrEmpty(customerColumn) ? "" : customerColumn;
                            break;
                        }
                    }
                }
                else
                        if (graphicObjects[i].varFieldDesc.varFieldType == EVarFieldType.EVFT_DB)
                {
                    for (int j = 0; j < graphicObjects[i].varFieldDesc.valFormList.Count; j++)
                    {
                        if (graphicObjects[i].varFieldDesc.valFormList[j].type == VarFieldValType.DBColumn)
                        {
                            if (graphicObjects[i].varFieldDesc.valFormList[j].columnName.Equals(pictureColumnName))
                            {
                                graphicObjects[i].varFieldDesc.valFormList[j].value = imageString;
                                continue;
                            }
                            else
                            {
                                foreach (string customerColumn in customerColumns)
                                {
                                    if (customerColumn.Equals(graphicObjects[i].varFieldDesc.valFormList[j].columnName))
                                    {
                                        if (!String.IsNullOrEmpty(customerColumn))
                                        {
                                            graphicObjects[i].varFieldDesc.valFormList[j].value = customerColumn;
                                            break;
                                        }
                                        else
                                        {
                                            graphicObjects[i].varFieldDesc.valFormList[j].value = "";
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    foreach (VarFieldValueFormat valForm in graphicObjects[i].varFieldDesc.valFormList)
                    {
                        graphicObjects[i].varFieldDesc.value += valForm.value;
                    }
                }
            }
        }

        private void ComputeZoom(int width, int height)
        {
            float ratio;

            // A target wider than the card's aspect ratio is limited by its height, and otherwise
            // by its width. For example, 876×561 is not wider, so the ratio is 876 / 87.6 = 10 px
            // per mm.
            if (((float)width / (float)height) > (PAGE_WIDTH_MM / PAGE_HEIGHT_MM))
            {
                ratio = (float)((double)height / PAGE_HEIGHT_MM);
            }
            else
            {
                ratio = (float)((double)width / PAGE_WIDTH_MM);
            }

            //mm auf inch umrechnen
            this.zoom = (float)((double)ratio * 25.4 / (double)this.dpi);
        }

        private void PrintDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// Scales the bitmap field to 248×158 in the printer Graphics default unit of hundredths of
        /// an inch, about 2.48×1.58 inches, and draws it at the page origin; the bitmap must be set
        /// before printing starts.
        /// </summary>
        private void Pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Point dest = new Point(0, 0);
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            int height = 158;
            int width = 248;
            Bitmap bmp = new Bitmap(bitmap, width, height);
            e.Graphics.DrawImage(bmp, dest);
        }
    }
    #endregion

    #region GraphicObjects
    /// <summary>
    /// The f-prefixed properties hold layout values read from XML, while the internal x, y, width,
    /// height, border and cornerRadius fields hold device pixels set by ComputeBounds and adjusted
    /// by ApplyAnchorPoint.
    /// </summary>
    public class CGOBase
    {
        public int dpi;
        internal int width;
        internal int height;
        internal int x;
        internal int y;
        internal int border;
        internal int cornerRadius;

        public int fX { get; set; }
        public int fY { get; set; }
        public int fWidth { get; set; }
        public int fHeight { get; set; }
        public bool fAutoSizeW { get; set; }
        public bool fAutoSizeH { get; set; }
        public int fRotation { get; set; }
        public string fName { get; set; }
        public EAnchorPoint fAnchorPoint { get; set; }
        public int fBorderWidth { get; set; }
        public int fCornerRadius { get; set; }
        public Color fBackgroundColor { get; set; }
        public Color fBorderColor { get; set; }
        public bool fDontPrint { get; set; }
        public bool fDontSelect { get; set; }
        public bool fDrawBackground { get; set; }
        public VarFieldDesc varFieldDesc { get; set; }

        public void SetDpi(int dpi)
        {
            this.dpi = dpi;
        }

        /// <summary>
        /// A missing attribute yields null, which Convert.ToInt32 turns into 0, while non-numeric
        /// text throws and makes ImportLayout return false. The base method reads only nodeBase.
        /// Positions are shifted by 100, so x="250" gives fX = 350.
        /// </summary>
        public virtual void InitData(XmlNode nodeBase, XmlNode nodeSpecific)
        {
            fX = Convert.ToInt32(nodeBase.Attributes["x"]?.Value) + 100;
            fY = Convert.ToInt32(nodeBase.Attributes["y"]?.Value) + 100;
            fWidth = Convert.ToInt32(nodeBase.Attributes["width"]?.Value);
            fHeight = Convert.ToInt32(nodeBase.Attributes["height"]?.Value);
            fRotation = Convert.ToInt32(nodeBase.Attributes["rotation"]?.Value);
            fName = nodeBase.Attributes["name"]?.Value;
            fAnchorPoint = (EAnchorPoint)Convert.ToInt32(nodeBase.Attributes["anchorPoint"]?.Value);
            fBorderWidth = Convert.ToInt32(nodeBase.Attributes["borderWidth"]?.Value);
            fCornerRadius = Convert.ToInt32(nodeBase.Attributes["cornerRadius"]?.Value);
            fBorderColor = GetColorFromXMLValue(Convert.ToInt32(nodeBase.Attributes["borderColor"]?.Value));
            // Only the exact value 1 sets a flag; 0, 2 or a missing attribute leaves it false.
            fDrawBackground = Convert.ToInt32(nodeBase.Attributes["drawBackground"]?.Value) == 1;
            fBackgroundColor = GetColorFromXMLValue(Convert.ToInt32(nodeBase.Attributes["backgroundColor"]?.Value));
            fDontPrint = Convert.ToInt32(nodeBase.Attributes["dontprint"]?.Value) == 1;
            fDontSelect = Convert.ToInt32(nodeBase.Attributes["dontselect"]?.Value) == 1;
        }

        public virtual VarFieldDesc GetVarFieldDesc()
        {
            return varFieldDesc;
        }

        /// <summary>
        /// Splits a template with the same rules as LayoutEditorWrapper.GetDatabaseColumnNames. For
        /// example, "Name: &lt;First&gt; &lt;Last&gt;" gives Separator "Name: ", DBColumn First,
        /// Separator " ", DBColumn Last.
        /// </summary>
        public List<VarFieldValueFormat> GetVarFieldValueFormatList(VarFieldDesc fieldDesc)
        {
            List<VarFieldValueFormat> valFormList = new List<VarFieldValueFormat>();

            if (!fieldDesc.dbFieldName.Contains("<") && !String.IsNullOrEmpty(fieldDesc.dbFieldName))
            {
                VarFieldValueFormat valForm = new VarFieldValueFormat();
                valForm.type = VarFieldValType.DBColumn;
                valForm.columnName = fieldDesc.dbFieldName;
                valForm.value = "";
                valFormList.Add(valForm);
                return valFormList;
            }

            string temp = "";
            foreach (char c in fieldDesc.dbFieldName)
            {
                if (c.Equals('<'))
                {
                    if (!String.IsNullOrEmpty(temp))
                    {
                        VarFieldValueFormat valForm = new VarFieldValueFormat();
                        valForm.type = VarFieldValType.Separator;
                        valForm.columnName = "";
                        valForm.value = temp;
                        valFormList.Add(valForm);
                    }
                    temp = "";
                    continue;
                }
                else
                    if (c.Equals('>'))
                {
                    if (!String.IsNullOrEmpty(temp))
                    {
                        VarFieldValueFormat valForm = new VarFieldValueFormat();
                        valForm.type = VarFieldValType.DBColumn;
                        valForm.columnName = temp;
                        valForm.value = "";
                        valFormList.Add(valForm);
                    }
                    temp = "";
                    continue;
                }
                temp += c.ToString();
            }
            if (!String.IsNullOrEmpty(temp))
            {
                VarFieldValueFormat valForm = new VarFieldValueFormat();
                valForm.type = VarFieldValType.Separator;
                valForm.columnName = "";
                valForm.value = temp;
                valFormList.Add(valForm);
            }
            return valFormList;
        }

        public System.Drawing.Color GetColorFromXMLValue(int value)
        {
            // BitConverter uses the machine's byte order; on little-endian machines the lowest
            // byte becomes red, the next green and the third blue, and the top byte is dropped.
            // For example, 0x0000FF gives opaque red.
            byte[] bytes = BitConverter.GetBytes(value);
            return System.Drawing.Color.FromArgb(bytes[0], bytes[1], bytes[2]);
        }

        /// <summary>
        /// Moves the computed top-left corner so that the stored point acts as the chosen anchor,
        /// using integer halves. For example, EAP_CENTRE with width 41 subtracts 20 from x. Any
        /// anchor value not listed leaves x and y unchanged.
        /// </summary>
        public void ApplyAnchorPoint()
        {
            switch (this.fAnchorPoint)
            {
                case EAnchorPoint.EAP_TOPCENTRE:
                    this.x -= this.width / 2;
                    return;
                case EAnchorPoint.EAP_TOPRIGHT:
                    this.x -= this.width;
                    return;
                case EAnchorPoint.EAP_CENTRELEFT:
                    this.y -= this.height / 2;
                    return;
                case EAnchorPoint.EAP_CENTRE:
                    this.x -= this.width / 2;
                    this.y -= this.height / 2;
                    return;
                case EAnchorPoint.EAP_CENTRERIGHT:
                    this.x -= this.width;
                    this.y -= this.height / 2;
                    return;
                case EAnchorPoint.EAP_BOTTOMLEFT:
                    this.y -= this.height;
                    return;
                case EAnchorPoint.EAP_BOTTOMCENTRE:
                    this.x -= this.width / 2;
                    this.y -= this.height;
                    return;
                case EAnchorPoint.EAP_BOTTOMRIGHT:
                    this.x -= this.width;
                    this.y -= this.height;
                    return;
            }
        }

        /// <summary>
        /// Each pixel value is the layout value times unitFactor times zoom, truncated toward zero.
        /// For example, fWidth 1000 with factor 0.01 and zoom 2.65 gives 26.
        /// </summary>
        public void ComputeBounds(float zoom, float unitFactor)
        {
            this.width = (int)((float)this.fWidth * unitFactor * zoom);
            this.height = (int)((float)this.fHeight * unitFactor * zoom);
            this.x = (int)((float)this.fX * unitFactor * zoom);
            this.y = (int)((float)this.fY * unitFactor * zoom);
            this.border = (int)((float)this.fBorderWidth * unitFactor * zoom);
            this.cornerRadius = (int)((float)this.fCornerRadius * unitFactor * zoom);
        }
    }
    #endregion
}
