// Stand-in for the report engine's report objects (pages, bands and the components on them).
// Each object is a view over its element in the loaded .frx XML: reading a property reads the
// element's attribute and setting one writes it back, so a saved layout carries the changes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml.Linq;

namespace FastReport
{
    /// <summary>
    /// Any named object of a report layout.
    /// </summary>
    public abstract class Base
    {
        internal readonly Report report;
        internal readonly XElement element;
        internal readonly List<ReportComponentBase> children = new List<ReportComponentBase>();

        internal Base(Report report, XElement element)
        {
            this.report = report;
            this.element = element;
        }

        public string Name
        {
            get { return GetString("Name") ?? ""; }
        }

        internal string GetString(string attribute)
        {
            XAttribute a = element.Attribute(attribute);
            return a == null ? null : a.Value;
        }

        internal float GetFloat(string attribute, float defaultValue)
        {
            float value;
            string text = GetString(attribute);
            if (text != null && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        internal bool GetBool(string attribute, bool defaultValue)
        {
            bool value;
            string text = GetString(attribute);
            if (text != null && bool.TryParse(text, out value))
            {
                return value;
            }
            return defaultValue;
        }

        internal void SetFloat(string attribute, float value)
        {
            SetString(attribute, value.ToString(CultureInfo.InvariantCulture));
        }

        internal void SetBool(string attribute, bool value)
        {
            SetString(attribute, value ? "true" : "false");
        }

        internal void SetString(string attribute, string value)
        {
            element.SetAttributeValue(attribute, value);
            report.modified = true;
        }
    }

    /// <summary>
    /// A page. Paper size and margins are in millimetres.
    /// </summary>
    public class ReportPage : Base
    {
        internal ReportPage(Report report, XElement element) : base(report, element)
        {
        }

        public float PaperWidth
        {
            get { return GetFloat("PaperWidth", 210f); }
            set { SetFloat("PaperWidth", value); }
        }

        public float PaperHeight
        {
            get { return GetFloat("PaperHeight", 297f); }
            set { SetFloat("PaperHeight", value); }
        }

        internal float LeftMargin
        {
            get { return GetFloat("LeftMargin", 10f); }
        }

        internal float TopMargin
        {
            get { return GetFloat("TopMargin", 10f); }
        }
    }

    /// <summary>
    /// A band or an object on a page. Position and size are in pixels (96 dpi), relative to the
    /// object that holds it.
    /// </summary>
    public class ReportComponentBase : Base
    {
        internal ReportComponentBase(Report report, XElement element) : base(report, element)
        {
        }

        public float Left
        {
            get { return GetFloat("Left", 0f); }
            set { SetFloat("Left", value); }
        }

        public float Top
        {
            get { return GetFloat("Top", 0f); }
            set { SetFloat("Top", value); }
        }

        public float Width
        {
            get { return GetFloat("Width", 0f); }
            set { SetFloat("Width", value); }
        }

        public float Height
        {
            get { return GetFloat("Height", 0f); }
            set { SetFloat("Height", value); }
        }

        public bool Visible
        {
            get { return GetBool("Visible", true); }
            set { SetBool("Visible", value); }
        }

        /// <summary>False for objects shown on screen but left out when printing.</summary>
        public bool Printable
        {
            get { return GetBool("Printable", true); }
        }
    }

    /// <summary>A band printed for each row of its data source.</summary>
    public class DataBand : ReportComponentBase
    {
        internal DataBand(Report report, XElement element) : base(report, element)
        {
        }
    }

    /// <summary>An object that holds other objects.</summary>
    public class ContainerObject : ReportComponentBase
    {
        internal ContainerObject(Report report, XElement element) : base(report, element)
        {
        }

        public List<ReportComponentBase> Objects
        {
            get { return children; }
        }
    }

    /// <summary>A drawn shape; Curve is the corner radius of a rounded rectangle.</summary>
    public class ShapeObject : ReportComponentBase
    {
        internal ShapeObject(Report report, XElement element) : base(report, element)
        {
        }

        public float Curve
        {
            get { return GetFloat("Curve", 0f); }
            set { SetFloat("Curve", value); }
        }
    }

    /// <summary>
    /// A picture: the Image set in code, else the picture in its data column
    /// ("Source.Column"), else the picture stored in the layout (Base64).
    /// </summary>
    public class PictureObject : ReportComponentBase
    {
        internal PictureObject(Report report, XElement element) : base(report, element)
        {
        }

        public string Tag
        {
            get { return GetString("Tag"); }
        }

        public string DataColumn
        {
            get { return GetString("DataColumn"); }
        }

        public Image Image { get; set; }
    }

    /// <summary>
    /// A text. [Source.Column] and [Parameter] in the text are replaced by their values when it
    /// is drawn.
    /// </summary>
    public class TextObject : ReportComponentBase
    {
        internal TextObject(Report report, XElement element) : base(report, element)
        {
        }

        internal string Text
        {
            get { return GetString("Text") ?? ""; }
        }
    }
}
