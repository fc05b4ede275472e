/*
 * Wraps FastReport for card layouts: builds a one-row DataTable named "LayoutData" from field
 * descriptors and binds it to layouts for designing, previewing, printing and image export. The
 * static `report` is shared by the designer and preview methods. InitDatatable or
 * InitDatatablePrintReport must run first: they pick a layout XML, create a new Report, register
 * the table and hook the designer's save and open events. Those events write the designed XML back
 * into `layoutString`. PrintLayout and ExportReport build their own reports from customer data,
 * and ScaleReport fits layouts that contain the "MainContainer" object to the paper-size fields.
 */
using FastReport;
using FastReport.Data;
using FastReport.Design;
using FastReport.Export.Image;
using FastReport.Utils;
using NorvaLix.src.Database;
using NorvaLix.src.Logging;
using DRAROTIA.Core;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.SystemFields;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Text.RegularExpressions;

namespace NorvaLix.src.LayoutEditor
{
    /// <summary>
    /// Every member is static, so all callers share one report, one layoutString, one row buffer
    /// and one set of designer event handlers. Only the overload of GetPreview that takes columns
    /// locks CriticalSection.
    /// </summary>
    public static class FastReportWrapper
    {
        /// <summary>
        /// Collects the names of picture objects in the shared report that are not bound to a data
        /// column. It returns an empty list when report is null. If enumeration throws, it returns
        /// whatever names were collected before the exception.
        /// </summary>
        public static List<string> GetPictureObjectNames()
        {
            List<string> names = new List<string>();
            try
            {
                if(report != null)
                {
                    foreach (object o in report.AllObjects)
                    {
                        if (o is PictureObject)
                        {
                            // A picture with a DataColumn gets its image from the LayoutData row,
                            // so only pictures without one are listed.
                            if (string.IsNullOrEmpty((o as PictureObject).DataColumn))
                            {
                                names.Add((o as PictureObject).Name);
                            }
                        }
                    }
                }
            }
            catch (Exception) { 
            }
            return names;
        }
        /// <summary>
        /// Replaces the designer's save dialog. It offers currentLayoutname, or "FastReport Layout"
        /// when that is empty, as the file name, then writes FastReportWrapper.report to the chosen
        /// .frx path.
        /// </summary>
        private static void _environmentSettings_CustomSaveDialog(object sender, OpenSaveDialogEventArgs e)
        {
            using (SaveFileDialog openDialog = new SaveFileDialog())
            {
                openDialog.Filter = "FastReport (*.frx)|*.frx";
                if (string.IsNullOrEmpty(FastReportWrapper.currentLayoutname))
                { 
                    openDialog.FileName = "FastReport Layout";
                } else
                {
                    openDialog.FileName = currentLayoutname;
                }
                // Cancelling the dialog sets e.Cancel, which tells the designer that no file was
                // chosen.
                if (openDialog.ShowDialog() != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
                e.FileName = openDialog.FileName;
                try
                {
                    FastReportWrapper.report.Save(e.FileName);
                    e.Cancel = false;
                    return;
                }
                catch (Exception)
                {
                    return;
                }
            };
        }
        /// <summary>
        /// Prepares the shared report for a printable list layout. It starts from the
        /// BlankLayoutPrintReport resource, or from xml when that is non-empty, and always binds
        /// placeholder values. Unlike InitDatatable, it does not dispose the previous report, does
        /// not scale the layout and adds no parameters.
        /// </summary>
        public static void InitDatatablePrintReport(List<object> columns, String xml = "")
        {
            // Removing the handlers before adding them keeps exactly one subscription per handler
            // across repeated calls. Without this, every call would add another copy, and one
            // designer save would open the dialog several times.
            _environmentSettings.CustomSaveReport -= _environmentSettings_CustomSaveReport;
            _environmentSettings.CustomSaveDialog -= _environmentSettings_CustomSaveDialog;
            _environmentSettings.CustomOpenDialog -= _environmentSettings_CustomOpenDialog;

            loadedColumns = new List<object>();
            // loadedColumns points at the caller's list itself, so later changes to that list show
            // through here.
            loadedColumns = columns;

            // The embedded resource bytes are decoded as UTF-8 to get the layout XML text.
            layoutString = System.Text.Encoding.UTF8.GetString(Properties.Resources.BlankLayoutPrintReport);
            if (!string.IsNullOrEmpty(xml))
            {
                layoutString = xml;
            }
            // true selects placeholder values, so the layout previews without customer data.
            DataTable dataTable = GetDataTable(columns, true);

            _environmentSettings.CustomSaveReport += _environmentSettings_CustomSaveReport;
            _environmentSettings.CustomSaveDialog += _environmentSettings_CustomSaveDialog;
            _environmentSettings.CustomOpenDialog += _environmentSettings_CustomOpenDialog;
            _environmentSettings.ReportSettings.ShowProgress = false;

            // The new Report replaces the shared instance, so anything still holding the old one
            // no longer affects previews or the designer.
            report = new Report();
            report.SmoothGraphics = true;
            report.FileName = currentLayoutname;
            if (string.IsNullOrEmpty(report.FileName))
            {
                report.FileName = "FastReport Layout";
            }
            report.LoadFromString(layoutString);


            // Clearing removes any data sources saved inside the layout, so only the freshly
            // registered table is left under the name "LayoutData" that layout expressions use.
            report.Dictionary.DataSources.Clear();
            report.RegisterData(dataTable, "LayoutData");
            report.GetDataSource("LayoutData").Enabled = true;
            try
            {
                // For each FastReport column, this finds the DataTable column with the same name
                // and copies its type when they differ. For example, a column reported as String
                // over a DateTime DataTable column becomes DateTime. The break ends the inner
                // search at the first name match. Any exception stops the loop silently.
                foreach (Column column in report.GetDataSource("LayoutData").Columns)
                {
                    foreach (DataColumn dColumn in dataTable.Columns)
                    {
                        if (column.Name.Equals(dColumn.ColumnName))
                        {
                            if (column.DataType == dColumn.DataType)
                            {
                                break;
                            }
                            else
                            {
                                column.DataType = dColumn.DataType;
                                break;
                            }

                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Prepares the shared report for the designer and for previews. The layout is chosen in
        /// this order: the NewDefault resource, then newDefaultPortrait when layoutMode is exactly
        /// "Portrait", then xml when it is non-empty and lacks the uniC10Layout marker. A null
        /// customerValues gives placeholder values. The method disposes the old report, scales
        /// layouts that contain "MainContainer", registers the data and adds tempFields as
        /// parameters with placeholder values.
        /// </summary>
        public static void InitDatatable(List<object> columns, String xml = "", List<object> customerValues = null, string layoutMode = "", List<TempField> tempFields = null)
        {
            _environmentSettings.CustomSaveReport -= _environmentSettings_CustomSaveReport;
            _environmentSettings.CustomSaveDialog -= _environmentSettings_CustomSaveDialog;
            _environmentSettings.CustomOpenDialog -= _environmentSettings_CustomOpenDialog;

            loadedColumns = new List<object>();
            loadedColumns = columns;
            layoutString = System.Text.Encoding.UTF8.GetString(Properties.Resources.NewDefault);
            // The comparison is exact and case-sensitive, so any other value, including the
            // default "", keeps the landscape default. A null layoutMode throws here.
            if (layoutMode.Equals("Portrait"))
            {
                layoutString = System.Text.Encoding.UTF8.GetString(Properties.Resources.newDefaultPortrait);
            }
            // Layouts containing the uniC10Layout marker text are never loaded; the built-in
            // default is used instead.
            if (!string.IsNullOrEmpty(xml) && !xml.Contains(uniC10Layout))
            {
                layoutString = xml;
            }

            // Passing no customer values is how a caller asks for placeholder data.
            bool dummyValues = (customerValues == null);

            DataTable dataTable = GetDataTable(columns, dummyValues, customerValues);

            _environmentSettings.CustomSaveReport += _environmentSettings_CustomSaveReport;
            _environmentSettings.CustomSaveDialog += _environmentSettings_CustomSaveDialog;
            _environmentSettings.CustomOpenDialog += _environmentSettings_CustomOpenDialog;
            _environmentSettings.ReportSettings.ShowProgress = false;
            // The designer window takes its icon from frmMainApp.softwareBrand.
            _environmentSettings.DesignerSettings.Icon = frmMainApp.softwareBrand.GetIcon();

            // The previous Report is disposed before it is replaced, so any reference to it kept
            // elsewhere is unusable afterwards.
            if (report != null)
            {
                report.Dispose();
            }
            report = new Report();
            report.SmoothGraphics = true;
            // UseFileCache lets FastReport keep prepared pages in a file cache instead of in
            // memory.
            report.UseFileCache = true;
            report.FileName = currentLayoutname;
            if (string.IsNullOrEmpty(report.FileName))
            {
                report.FileName = "FastReport Layout";
            }
            report.LoadFromString(layoutString);

            // Scaling runs only for layouts whose XML text contains the "MainContainer" name.
            // Other layouts keep their own paper size.
            if (HasNewDefault(layoutString))
            {
                ScaleReport(ref report);
            }
            report.Dictionary.DataSources.Clear();
            report.RegisterData(dataTable, "LayoutData");
            report.GetDataSource("LayoutData").Enabled = true;


            // This one-argument overload writes placeholder parameter values into
            // FastReportWrapper.report. It therefore has to run after the new report exists. A
            // null tempFields leaves the parameters loaded from the layout untouched.
            InitTempParameters(tempFields);

            try
            {
                foreach (Column column in report.GetDataSource("LayoutData").Columns)
                {
                    foreach (DataColumn dColumn in dataTable.Columns)
                    {
                        if (column.Name.Equals(dColumn.ColumnName))
                        {
                            if (column.DataType == dColumn.DataType)
                            {
                                break;
                            }
                            else
                            {
                                column.DataType = dColumn.DataType;
                                break;
                            }

                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// This is a plain substring test on the XML. The name matches anywhere in the text, not
        /// only as an object's Name attribute.
        /// </summary>
        private static bool HasNewDefault(string layout)
        {
            return (layout.Contains(sCardContent));
        }

        /// <summary>
        /// Fits a layout to the card paper. The first page's size comes from paperWidth and
        /// paperHeight in millimetres, swapped for portrait pages. The "Layout" band and the
        /// "MainContainer" and "CardBackground" containers are then sized to the whole page, and
        /// the outline shape is set to card size at the content offsets. Objects that are missing
        /// are skipped. The parameter is passed by ref, but only its properties are changed.
        /// </summary>
        private static void ScaleReport(ref Report report)
        {
            if (report != null)
            {
                float h = paperHeight;
                float w = paperWidth;
                // Orientation is read from the page as loaded, before it is resized. For example,
                // a portrait source page gives h = 87 and w = 56.1, while a landscape or square
                // one gives h = 56.1 and w = 87.
                if (!isLandscape(report))
                {
                    h = paperWidth;
                    w = paperHeight;
                }

                // The card outline size is in centimetres: 8.56 wide by 5.40 high, with the two
                // values swapped for a portrait page.
                float cardOutlineHeight = 5.40f;
                float cardOutlineWidth = 8.56f;

                if (!isLandscape(report))
                {
                    cardOutlineHeight = 8.56f;
                    cardOutlineWidth = 5.40f;
                }
                (report.Pages[0] as FastReport.ReportPage).PaperHeight = h;
                (report.Pages[0] as FastReport.ReportPage).PaperWidth = w;

                FastReport.DataBand layoutband = report.FindObject("Layout") as FastReport.DataBand;
                if (layoutband != null)
                {
                    // Millimetres / 10 gives centimetres, and multiplying by Units.Centimeters
                    // converts that to report units. For example, h = 56.1 gives 5.61 ×
                    // Units.Centimeters.
                    layoutband.Height = (h / 10) * Units.Centimeters;
                }

                // sCardContent holds "MainContainer". This object is resized here, while the
                // literal "CardContent" object further down is only moved.
                var cardContent = report.FindObject(sCardContent) as ContainerObject;
                if (cardContent != null)
                {
                    cardContent.Height = (h / 10) * Units.Centimeters;
                    cardContent.Width = (w / 10) * Units.Centimeters;
                }

                var cardBackground = report.FindObject("CardBackground") as ContainerObject;
                if (cardBackground != null)
                {
                    cardBackground.Height = (h / 10) * Units.Centimeters;
                    cardBackground.Width = (w / 10) * Units.Centimeters;
                }

                var cardOutline = report.FindObject(sCardOutline) as ShapeObject;
                if (cardOutline != null)
                {
                    // The outline sits at the content offsets (0.1 cm left, 0.03 cm top), so it
                    // lines up with the content moved by the same amounts.
                    cardOutline.Top = cardContentOffsetTop * Units.Centimeters;
                    cardOutline.Left = cardContentOffsetLeft * Units.Centimeters;
                    cardOutline.Width = cardOutlineWidth * Units.Centimeters;
                    cardOutline.Height = cardOutlineHeight * Units.Centimeters;
                    // Curve gives the outline shape rounded corners.
                    cardOutline.Curve = 1.5f;
                }

                // This looks up the object named "CardContent", not sCardContent. It shifts that
                // object by the positive offsets.
                var mainContainerObject = report.FindObject("CardContent") as ContainerObject;
                if (mainContainerObject != null)
                {
                    mainContainerObject.Top = cardContentOffsetTop * Units.Centimeters;
                    mainContainerObject.Left = cardContentOffsetLeft * Units.Centimeters;
                }

            }
        }
        /// <summary>
        /// Returns false only when the first page is narrower than it is tall. Square pages count
        /// as landscape, and so does any exception, such as a report without pages or a first page
        /// that is not a ReportPage.
        /// </summary>
        private static bool isLandscape(FastReport.Report report)
        {
            bool islandscape = true;
            try
            {
                if ((report.Pages[0] as FastReport.ReportPage).PaperWidth < (report.Pages[0] as FastReport.ReportPage).PaperHeight)
                {
                    islandscape = false;
                }

            }
            catch (Exception) { }
            return islandscape;
        }
        /// <summary>
        /// Runs the same width-versus-height test on the shared report and returns a string that
        /// InitDatatable accepts as layoutMode. For example, a 56.1 × 87 mm page gives "Portrait".
        /// Errors give "Landscape".
        /// </summary>
        public static String ReportMode()
        {
            String returnString = "Landscape";
            try
            {
                if ((report.Pages[0] as FastReport.ReportPage).PaperWidth < (report.Pages[0] as FastReport.ReportPage).PaperHeight)
                {
                    returnString = "Portrait";
                }

            }
            catch(Exception) { }
            return returnString;
        }
        /// <summary>
        /// Finds picture objects in the shared report whose DataColumn contains columnName as a
        /// substring and returns their size ratio. For example, "Photo" matches both
        /// "LayoutData.Photo" and "LayoutData.Photo2". When several match, the last one in
        /// AllObjects wins. With no match, w and h stay 0 and found is not set.
        /// </summary>
        public static ImageRatio GetCustomerImageRatio(String columnName)
        {
            ImageRatio result = new ImageRatio();
            result.w = 0;
            result.h = 0;

            try
            {
                foreach (object o in FastReportWrapper.report.AllObjects)
                {
                    if (o is PictureObject)
                    {
                        PictureObject picture = (PictureObject)o;
                        if (!string.IsNullOrEmpty(picture.DataColumn))
                        {
                            if (picture.DataColumn.Contains(columnName))
                            {
                                result = GetRatio(picture);
                                result.found = true;
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            return result;
        }
        /// <summary>
        /// Loads the front and back layouts into temporary reports and maps each picture object's
        /// Tag to its size ratio. The front layout is read first. A repeated Tag makes
        /// Dictionary.Add throw, which is caught, so the first picture seen with that Tag keeps its
        /// entry. An empty layout string is skipped.
        /// </summary>
        public static Dictionary<String, ImageRatio> GetAdHocImageRatios(String layoutFront, String layoutBack)
        {
            Dictionary<string, ImageRatio> result = new Dictionary<string, ImageRatio>();
            if (!string.IsNullOrEmpty(layoutFront))
            {
                Report r = new Report();
                r.LoadFromString(layoutFront);
                foreach (object o in r.AllObjects)
                {
                    var pictureObject = o as PictureObject;

                    if (pictureObject != null && pictureObject.Tag != null)
                    {
                        try
                        {
                            result.Add(pictureObject.Tag, GetRatio(pictureObject));
                        }
                        catch (Exception) { }
                    }
                }
            }
            if (!string.IsNullOrEmpty(layoutBack))
            {
                Report r = new Report();
                r.LoadFromString(layoutBack);
                foreach (object o in r.AllObjects)
                {
                    var pictureObject = o as PictureObject;

                    if (pictureObject != null && pictureObject.Tag != null)
                    {
                        try
                        {
                            result.Add(pictureObject.Tag, GetRatio(pictureObject));
                        }
                        catch (Exception) { }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// fWidth and fHeight are the picture size in centimetres, rounded to two decimals, and
        /// fRatio is their quotient. For example, 3.5 × 4.5 cm gives fRatio 0.78. The integer pair
        /// w:h is the truncated centimetre size divided by what LayoutEditorWrapper.GetGCD returns.
        /// In that example, the truncation gives 3 and 4.
        /// </summary>
        private static ImageRatio GetRatio(PictureObject p)
        {
            int floatWidth = (int)(p.Width / Units.Centimeters);
            int floatHeight = (int)(p.Height / Units.Centimeters);
            ImageRatio returnImageRatio = new ImageRatio();
            returnImageRatio.fWidth = (float)Math.Round((p.Width / Units.Centimeters), 2);
            returnImageRatio.fHeight = (float)Math.Round((p.Height / Units.Centimeters), 2);
            returnImageRatio.fRatio = (float)Math.Round((returnImageRatio.fWidth / returnImageRatio.fHeight), 2);
            int gcd = LayoutEditorWrapper.GetGCD(floatWidth, floatHeight);
            returnImageRatio.w = (int)(p.Width / Units.Centimeters) / gcd;
            returnImageRatio.h = (int)(p.Height / Units.Centimeters) / gcd;
            return returnImageRatio;
        }

        /// <summary>
        /// Replaces the designer's open dialog. The chosen .frx file is read as UTF-8 into
        /// layoutString and test-loaded into a throwaway Report. Only if both steps succeed is
        /// e.FileName set for the designer. e.Cancel is already false before the try, so a failure
        /// leaves it false with no file name set.
        /// </summary>
        private static void _environmentSettings_CustomOpenDialog(object sender, OpenSaveDialogEventArgs e)
        {


            using (OpenFileDialog openDialog = new OpenFileDialog())
            {
                openDialog.Filter = "Fast Report (*.frx)|*.frx";
                if (openDialog.ShowDialog() != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
                e.Cancel = false;
                try
                {
                    FastReportWrapper.layoutString = System.IO.File.ReadAllText(openDialog.FileName, System.Text.Encoding.UTF8);
                    Report report = new FastReport.Report();
                    report.Load(openDialog.FileName);
                    e.FileName = openDialog.FileName;


                    return;

                }
                catch (Exception ex)
                {
                    return;
                }
            };
        }
        /// <summary>
        /// Normalises a stored layout by loading it with a placeholder table, aligning the column
        /// types and saving it back to XML. Empty input, input carrying the uniC10Layout marker and
        /// any failure all return the input unchanged. Data sources already stored in the layout
        /// are not cleared before registering.
        /// </summary>
        public static string GetLayoutString(string layout, List<object> columns)
        {
                
            if (String.IsNullOrEmpty(layout))
            {
                return layout;
            }

            if (layout.Contains(uniC10Layout))
            {
                return layout;
            }

            String returnValue = "";
            try
            {
                // Placeholder values are enough here, because only column names and types affect
                // the saved XML.
                DataTable dataTable = GetDataTable(columns, true);
                using (Report report = new Report())
                {

                    report.LoadFromString(layout);
                    report.RegisterData(dataTable, "LayoutData");
                    report.GetDataSource("LayoutData").Enabled = true;
                    try
                    {
                        foreach (Column column in report.GetDataSource("LayoutData").Columns)
                        {
                            foreach (DataColumn dColumn in dataTable.Columns)
                            {
                                if (column.Name.Equals(dColumn.ColumnName))
                                {
                                    if (column.DataType == dColumn.DataType)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        column.DataType = dColumn.DataType;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex) { }



                    // The XML is captured inside the using block, before the temporary report is
                    // disposed.
                    returnValue = report.SaveToString();
                }
            }
            catch (Exception ex)
            {
                returnValue = layout;
            }
            return returnValue;
        }
        /// <summary>
        /// Builds a one-row table with one column per descriptor, named after the systemField enum
        /// or the customer field name. The row values go into the static layoutData, which is reset
        /// on each call. With dummyValues, each handled type adds one column and one placeholder
        /// value together. Otherwise, customerValues[i] supplies the value for columns[i], so both
        /// lists must have the same order and length. A column that fails is logged and the loop
        /// continues.
        /// </summary>
        private static DataTable GetDataTable(List<object> columns, bool dummyValues = false, List<object> customerValues = null)
        {
            DataTable dataTable = new DataTable();
            layoutData = new List<object>();

            if (dummyValues)
            {
                // Placeholders by type: numbers become 1234 in an int column, char becomes the
                // text "1234", text types become the field name in brackets, dates become a fixed
                // date, and images become placeholder image bytes. Types not listed add neither a
                // column nor a value, so the row stays aligned.
                for (int i = 0; i < columns.Count; i++)
                {
                    try
                    {
                        if (columns[i] is NorvaLix.src.Database.SystemField)
                        {
                            // A duplicate column name makes Columns.Add throw before the value is
                            // added. The catch below logs it, and that descriptor is dropped
                            // completely.
                            switch ((columns[i] as NorvaLix.src.Database.SystemField).type)
                            {
                                case DB_DataType.dbcNumeric:
                                case DB_DataType.dbcInteger:
                                case DB_DataType.dbcSmallInteger:
                                case DB_DataType.dbcDoublePrecision:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.SystemField).systemField.ToString(), typeof(int));
                                    layoutData.Add(1234);
                                    break;
                                case DB_DataType.dbcChar:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.SystemField).systemField.ToString(), typeof(String));
                                    layoutData.Add("1234");
                                    break;
                                case DB_DataType.dbcVarChar:
                                case DB_DataType.dbcBLOB:
                                case DB_DataType.dbcBlobSort:
                                case DB_DataType.dbBlobMemo:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.SystemField).systemField.ToString(), typeof(String));
                                    // System fields show their localeName in brackets, while
                                    // customer fields below show their name.
                                    layoutData.Add("[" + (columns[i] as NorvaLix.src.Database.SystemField).localeName + "]");
                                    break;
                                case DB_DataType.dbcDate:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.SystemField).systemField.ToString(), typeof(DateTime));
                                    DateTime dt = new DateTime(2023, 1, 1);
                                    layoutData.Add(dt);
                                    break;
                                case DB_DataType.dbcImage:
                                    ESystemField dbc_t = (columns[i] as NorvaLix.src.Database.SystemField).systemField;
                                    // Among image system fields, only the picture and signature
                                    // fields get a column. Any other system image adds nothing.
                                    switch (dbc_t)
                                    {

                                        case ESystemField.sys_pictureData:
                                            dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.SystemField).systemField.ToString(), typeof(byte[]));
                                            using (var stream = new MemoryStream())
                                            {
                                                // The resource bitmap is saved in its original
                                                // RawFormat, so the column holds the encoded file
                                                // bytes rather than raw pixels.
                                                Properties.Resources.Portrait_Placeholder.Save(stream, Properties.Resources.Portrait_Placeholder.RawFormat);
                                                layoutData.Add(stream.ToArray());
                                            }
                                            break;
                                        case ESystemField.sys_signature:
                                            dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.SystemField).systemField.ToString(), typeof(byte[]));
                                            using (var stream = new MemoryStream())
                                            {
                                                Properties.Resources.signature.Save(stream, Properties.Resources.signature.RawFormat);
                                                layoutData.Add(stream.ToArray());
                                            }
                                            break;
                                    }
                                    break;

                            }
                        }
                        else if (columns[i] is NorvaLix.src.Database.CustomerField)
                        {
                            switch ((columns[i] as NorvaLix.src.Database.CustomerField).type)
                            {
                                case DB_DataType.dbcNumeric:
                                case DB_DataType.dbcInteger:
                                case DB_DataType.dbcSmallInteger:
                                case DB_DataType.dbcDoublePrecision:

                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(int));
                                    layoutData.Add(1234);
                                    break;
                                case DB_DataType.dbcChar:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(String));
                                    layoutData.Add("1234");
                                    break;
                                case DB_DataType.dbcVarChar:
                                case DB_DataType.dbcBLOB:
                                case DB_DataType.dbcBlobSort:
                                case DB_DataType.dbBlobMemo:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(String));
                                    layoutData.Add("[" + (columns[i] as NorvaLix.src.Database.CustomerField).name + "]");
                                    break;
                                case DB_DataType.dbcDate:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(DateTime));
                                    DateTime dt = new DateTime(2023, 1, 1);
                                    layoutData.Add(dt);
                                    break;
                                case DB_DataType.dbcCustomerNumber:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(Guid));
                                    layoutData.Add(Guid.Empty);
                                    break;
                                case DB_DataType.dbcImage:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(byte[]));
                                    using (var stream = new MemoryStream())
                                    {
                                        Properties.Resources.Portrait_Placeholder.Save(stream, Properties.Resources.Portrait_Placeholder.RawFormat);
                                        layoutData.Add(stream.ToArray());
                                    }
                                    break;
                                case DB_DataType.dbcBoolean:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(bool));
                                    layoutData.Add(false);
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.CreateEntry("FastReport", ex.Message, LogType.ERROR);
                    }
                }
            }
            else
            {
                // With real values, numeric and double-precision types become decimal while
                // integer types stay int. In placeholder mode, all four are int.
                for (int i = 0; i < columns.Count; i++)
                {
                    try
                    {
                        if (columns[i] is NorvaLix.src.Database.SystemField)
                        {
                            switch ((columns[i] as NorvaLix.src.Database.SystemField).type)
                            {
                                case DB_DataType.dbcInteger:
                                case DB_DataType.dbcSmallInteger:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.SystemField).systemField.ToString(), typeof(int));
                                    break;
                                case DB_DataType.dbcNumeric:
                                case DB_DataType.dbcDoublePrecision:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.SystemField).systemField.ToString(), typeof(decimal));
                                    break;
                                case DB_DataType.dbcChar:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.SystemField).systemField.ToString(), typeof(String));
                                    break;
                                case DB_DataType.dbcVarChar:
                                case DB_DataType.dbcBLOB:
                                case DB_DataType.dbcBlobSort:
                                case DB_DataType.dbBlobMemo:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.SystemField).systemField.ToString(), typeof(String));
                                    break;
                                case DB_DataType.dbcDate:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.SystemField).systemField.ToString(), typeof(DateTime));
                                    break;
                                case DB_DataType.dbcImage:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.SystemField).systemField.ToString(), typeof(byte[]));
                                    break;
                            }
                            // Typed DataTable columns cannot take a BigInteger, so it is stored as
                            // its decimal text. The value is appended whatever the column type, so
                            // the row width matches the column count only when every type is
                            // handled.
                            if ((customerValues[i] != null) && (customerValues[i] is BigInteger))
                            {
                                layoutData.Add(customerValues[i].ToString());
                            }
                            else
                            {
                                layoutData.Add(customerValues[i]);
                            }
                        }
                        else if (columns[i] is NorvaLix.src.Database.CustomerField)
                        {

                            switch ((columns[i] as NorvaLix.src.Database.CustomerField).type)
                            {
                                case DB_DataType.dbcInteger:
                                case DB_DataType.dbcSmallInteger:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(int));
                                    break;
                                case DB_DataType.dbcNumeric:
                                case DB_DataType.dbcDoublePrecision:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(decimal));
                                    break;
                                case DB_DataType.dbcChar:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(String));
                                    break;
                                case DB_DataType.dbcVarChar:
                                case DB_DataType.dbcBLOB:
                                case DB_DataType.dbcBlobSort:
                                case DB_DataType.dbBlobMemo:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(String));
                                    break;
                                case DB_DataType.dbcDate:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(DateTime));
                                    break;
                                case DB_DataType.dbcCustomerNumber:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(Guid));
                                    break;
                                case DB_DataType.dbcImage:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(byte[]));
                                    break;
                                case DB_DataType.dbcBoolean:
                                    dataTable.Columns.Add((columns[i] as NorvaLix.src.Database.CustomerField).name, typeof(bool));
                                    break;
                            }

                            if ((customerValues[i] != null) && (customerValues[i] is BigInteger))
                            {
                                layoutData.Add(customerValues[i].ToString());
                            }
                            else
                            {
                                layoutData.Add(customerValues[i]);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.CreateEntry("FastReport", ex.Message, LogType.ERROR);
                    }

                }
            }

            try
            {
                // If the value count and the column count differ, or a value does not fit its
                // column type, Rows.Add throws. The error is logged and the table is returned with
                // no row.
                dataTable.Rows.Add(layoutData.ToArray());
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("FastReport", ex.Message, LogType.ERROR);

            }
            return dataTable;
        }

        /// <summary>
        /// Replaces a given report's parameters with the real TempField values. Each field becomes
        /// a parameter typed by FieldType. For an Image field, the parameter value stays null, and
        /// the image is put directly into every picture object whose Tag equals the field name. The
        /// first failure, such as a value that is not an Image, is logged and ends processing of
        /// the remaining fields. A null list leaves the parameters as they are.
        /// </summary>
        private static void InitTempParameters(Report report, List<TempField> TempFieldList)
        {
            if (TempFieldList == null)
            { return; }

            report.Parameters.Clear();
            try
            {
                foreach (TempField tf in TempFieldList)
                {
                    Parameter parameter = new Parameter();
                    switch (tf.TempFieldOptions.FieldType)
                    {
                        case TempFieldType.Text:
                            parameter.Name = tf.TempFieldName;
                            parameter.DataType = typeof(string);
                            parameter.Value = tf.TempFieldValue;
                            break;
                        case TempFieldType.Number:
                            parameter.Name = tf.TempFieldName;
                            parameter.DataType = typeof(int);
                            parameter.Value = tf.TempFieldValue;
                            break;
                        case TempFieldType.Date:
                            parameter.Name = tf.TempFieldName;
                            parameter.DataType = typeof(DateTime);
                            parameter.Value = tf.TempFieldValue;
                            break;
                        case TempFieldType.BooleanTrue:
                            parameter.Name = tf.TempFieldName;
                            parameter.DataType = typeof(Boolean);
                            parameter.Value = tf.TempFieldValue;
                            break;
                        case TempFieldType.Image:
                            parameter.Name = tf.TempFieldName;
                            parameter.DataType = typeof(byte[]);
                            parameter.Value = null;
                            if (tf.TempFieldValue != null)
                            {
                                foreach (object o in report.AllObjects)
                                {
                                    var pictureObject = o as PictureObject;

                                    // Tag is compared as a string value, so only pictures tagged
                                    // exactly with the field name receive the image.
                                    if (pictureObject != null && pictureObject.Tag != null && pictureObject.Tag == tf.TempFieldName)
                                    {
                                        pictureObject.Image = (Image)tf.TempFieldValue;
                                    }
                                }
                            }
                            break;
                    }
                    report.Parameters.Add(parameter);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("FastReport", ex.Message, LogType.ERROR);

            }
        }

        /// <summary>
        /// Replaces the shared report's parameters with placeholders for the designer. Text shows
        /// the field name itself, Number is 1234, Date is a fixed date, Boolean is true and Image
        /// is the placeholder image bytes. The values in TempFieldList are not used here.
        /// </summary>
        private static void InitTempParameters(List<DRAROTIA.Core.SystemFields.TempField> TempFieldList)
        {
            if (TempFieldList == null)
            { return; }

            FastReportWrapper.report.Parameters.Clear();
            try
            {
                foreach (TempField tf in TempFieldList)
                {
                    FastReport.Data.Parameter parameter = new FastReport.Data.Parameter();
                    switch (tf.TempFieldOptions.FieldType)
                    {
                        case TempFieldType.Text:
                            parameter.Name = tf.TempFieldName;
                            parameter.DataType = typeof(string);
                            parameter.Value = tf.TempFieldName ?? "";
                            break;
                        case TempFieldType.Number:
                            parameter.Name = tf.TempFieldName;
                            parameter.DataType = typeof(int);
                            parameter.Value = 1234;
                            break;
                        case TempFieldType.Date:
                            parameter.Name = tf.TempFieldName;
                            parameter.DataType = typeof(DateTime);
                            parameter.Value = new DateTime(2025, 1, 1);
                            break;
                        case TempFieldType.BooleanTrue:
                            parameter.Name = tf.TempFieldName;
                            parameter.DataType = typeof(Boolean);
                            parameter.Value = true;
                            break;
                        case TempFieldType.Image:
                            parameter.Name = tf.TempFieldName;
                            parameter.DataType = typeof(byte[]);
                            using (var stream = new MemoryStream())
                            {
                                Properties.Resources.Portrait_Placeholder.Save(stream, Properties.Resources.Portrait_Placeholder.RawFormat);
                                parameter.Value = stream.ToArray();
                            }
                            break;
                    }
                    FastReportWrapper.report.Parameters.Add(parameter);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("FastReport", ex.Message, LogType.ERROR);

            }
        }

        /// <summary>
        /// Prints one customer's card. The data row holds the primary key first, as a text column,
        /// then the customer fields, then the system fields, each paired with its value by
        /// position. Front and back layouts are optional and share the same table. The method
        /// returns false on any exception or when the named signature picture is missing. Otherwise
        /// it returns true, even when both layouts are empty and nothing is printed.
        /// </summary>
        public static bool PrintLayout(NorvaLix.src.Database.CCustomerData data, String layoutF, String layoutB, String printerName, bool withOffset, string PictureObject = "", Bitmap Signature = null, List<TempField> tempFields = null)
        {
            bool result = true;
            _environmentSettings.ReportSettings.ShowProgress = false;

            // A new PrinterSettings starts with the default printer until PrinterName is assigned.
            PrinterSettings customPrinterSettings = new PrinterSettings();

            List<object> columns = new List<object>();
            List<object> customerValues = new List<object>();

            NorvaLix.src.Database.CustomerField customerIDField = new NorvaLix.src.Database.CustomerField();
            customerIDField.type = DRAROTIA.Core.Enums.DB_DataType.dbcBlobSort;
            customerIDField.name = data.primaryKeyColumn;
            columns.Add(customerIDField);
            customerValues.Add(data.primaryKeyValue);
            foreach (NorvaLix.src.Database.CustomerDBData cdbd in data.customerDataList)
            {
                columns.Add(cdbd.column);
                customerValues.Add(cdbd.value);
            }
            foreach (NorvaLix.src.Database.SystemDBData cdbd in data.systemDataList)
            {
                columns.Add(cdbd.column);
                customerValues.Add(cdbd.value);
            }
            DataTable dataTable = GetDataTable(columns, false, customerValues);


            FastReport.Report reportF = null;
            FastReport.Report reportB = null;



            try
            {
                // Under Mono a printer that is not installed throws here already.
                customPrinterSettings.PrinterName = printerName;
                if (!String.IsNullOrEmpty(layoutF))
                {
                    // With offset, layouts lacking "MainContainer" get their left and top margins
                    // rewritten to 1 in the XML text. Layouts that have it keep their margins, and
                    // their container is not shifted below.
                    if (withOffset)
                    {
                        if (!layoutF.Contains(sCardContent))
                        {
                            try
                            {
                                // The greedy match runs from the first LeftMargin to the last
                                // TopMargin on one line. For example, `LeftMargin="5" TopMargin`
                                // is trimmed to `LeftMargin="5"`, and every occurrence of that
                                // text becomes `LeftMargin="1"`. The rewrite happens only when
                                // exactly one match exists and the attributes are separated by
                                // single spaces.
                                Regex pattern = new Regex(@"LeftMargin(.*)TopMargin");
                                MatchCollection result1 = pattern.Matches(layoutF);
                                if (result1.Count == 1)
                                {
                                    string v1 = result1[0].Value;
                                    v1 = v1.Replace(" TopMargin", "");
                                    string newv1 = "LeftMargin=\"1\"";
                                    layoutF = layoutF.Replace(v1, newv1);
                                }
                                // The same rewrite for the top margin, using the text between
                                // TopMargin and RightMargin.
                                Regex pattern1 = new Regex(@"TopMargin(.*)RightMargin");
                                result1 = pattern1.Matches(layoutF);
                                if (result1.Count == 1)
                                {
                                    string v2 = result1[0].Value;
                                    v2 = v2.Replace(" RightMargin", "");
                                    string newv2 = "TopMargin=\"1\"";
                                    layoutF = layoutF.Replace(v2, newv2);
                                }
                            }
                            catch(Exception e)
                            {
                            }
                        }
                    }
                    reportF  = new FastReport.Report();
                    reportF.SmoothGraphics = true;
                    // Marker layouts print the landscape NewDefault resource, never the portrait
                    // one.
                    if (layoutF.Contains(uniC10Layout))
                    {
                        reportF.LoadFromString(System.Text.Encoding.UTF8.GetString(Properties.Resources.NewDefault));
                    }
                    else
                    {
                        reportF.LoadFromString(layoutF);
                    }

                    reportF.Dictionary.DataSources.Clear();
                    reportF.RegisterData(dataTable, "LayoutData");
                    reportF.GetDataSource("LayoutData").Enabled = true;
                }

                if (!String.IsNullOrEmpty(layoutB))
                {
                    if (withOffset)
                    {
                        if (!layoutB.Contains(sCardContent))
                        {
                            try
                            {
                                Regex pattern = new Regex(@"LeftMargin(.*)TopMargin");
                                MatchCollection result1 = pattern.Matches(layoutB);
                                if (result1.Count == 1)
                                {
                                    string v1 = result1[0].Value;
                                    v1 = v1.Replace(" TopMargin", "");
                                    string newv1 = "LeftMargin=\"1\"";
                                    layoutB = layoutB.Replace(v1, newv1);
                                }
                                Regex pattern1 = new Regex(@"TopMargin(.*)RightMargin");
                                result1 = pattern1.Matches(layoutB);
                                if (result1.Count == 1)
                                {
                                    string v2 = result1[0].Value;
                                    v2 = v2.Replace(" RightMargin", "");
                                    string newv2 = "TopMargin=\"1\"";
                                    layoutB = layoutB.Replace(v2, newv2);
                                }
                            }
                            catch (Exception e)
                            {
                            }
                        }

                    }
                    reportB = new FastReport.Report();
                    reportB.SmoothGraphics = true;
                    if (layoutB.Contains(uniC10Layout))
                    {
                        reportB.LoadFromString(System.Text.Encoding.UTF8.GetString(Properties.Resources.NewDefault));
                    }
                    else
                    {
                        reportB.LoadFromString(layoutB);
                    }

                    reportB.Dictionary.DataSources.Clear();
                    reportB.RegisterData(dataTable, "LayoutData");
                    reportB.GetDataSource("LayoutData").Enabled = true;
                }

                if (reportF != null)
                {
                    if (HasNewDefault(layoutF))
                    {
                        ScaleReport(ref reportF);
                    }
                    // Without offset, the "MainContainer" is pulled up and left by the offsets
                    // (0.1 cm and 0.03 cm) so the content meets the printable edge. With offset it
                    // stays where the layout or ScaleReport placed it.
                    var mainContainerObject = reportF.FindObject(sCardContent) as ContainerObject;
                    if (mainContainerObject != null && !withOffset)
                    {
                        mainContainerObject.Left = -cardContentOffsetLeft * Units.Centimeters;
                        mainContainerObject.Top = -cardContentOffsetTop * Units.Centimeters;
                    }
                }

                if (reportB != null)
                {
                    if (HasNewDefault(layoutB))
                    {
                        ScaleReport(ref reportB);
                    }
                    var mainContainerObject = reportB.FindObject(sCardContent) as FastReport.ContainerObject;
                    if (mainContainerObject != null && !withOffset)
                    {
                        mainContainerObject.Left = -cardContentOffsetLeft * Units.Centimeters;
                        mainContainerObject.Top = -cardContentOffsetTop * Units.Centimeters;
                    }
                }


                // Both sides are printed as one job. The back report is prepared, its first page
                // object is added to the front report, and the front is prepared again so it
                // contains both pages. The Signature argument is applied only in the front-only
                // path below.
                if ((reportF != null) && (reportB != null))
                {
                    // Combine two Reports
                    InitTempParameters(reportF, tempFields);
                    InitTempParameters(reportB, tempFields);
                    reportB.Prepare();
                    FastReport.ReportPage s = (FastReport.ReportPage)reportB.Pages[0];
                    reportF.Pages.Add(s);
                    reportF.Prepare();
                    reportF.PrintPrepared(customPrinterSettings);
                    return result;
                }
                if (reportF != null)
                {
                    InitTempParameters(reportF, tempFields);
                    if (Signature != null && !string.IsNullOrEmpty(PictureObject))
                    {
                        var pictureObject = reportF.FindObject(PictureObject) as FastReport.PictureObject;
                        // If the named picture is missing, the method returns false before
                        // anything is printed.
                        if (pictureObject == null)
                        { 
                            return false; 
                        }
                        pictureObject.Image = Signature;
                    }
                    reportF.Prepare();
                    reportF.PrintPrepared(customPrinterSettings);
                    return result;
                }

                if (reportB != null)
                {
                    InitTempParameters(reportB, tempFields);
                    reportB.Prepare();
                    reportB.PrintPrepared(customPrinterSettings);
                    return result;
                }


            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Sets the image of a named picture object in the shared report. It returns false when no
        /// object has that name, the object is not a picture, or assignment throws.
        /// </summary>
        public static bool SetSignatureImage(string PictureObjectName, Bitmap image)
        {
            var result = true;
            try
            {
                var pictureObject = FastReportWrapper.report.FindObject(PictureObjectName) as PictureObject;
                if (pictureObject == null)
                {
                    return false;
                }
                pictureObject.Image = image;
            }
            catch (Exception e)
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Prepares and prints the shared report exactly as it currently stands, so one of the Init
        /// methods must have run first. Print errors return false.
        /// </summary>
        public static bool PrintTestReport(String printerName)
        {
            bool result = true;
            _environmentSettings.ReportSettings.ShowProgress = false;

            PrinterSettings customPrinterSettings = new PrinterSettings();
            customPrinterSettings.PrinterName = printerName;

            try
            {
                FastReportWrapper.report.Prepare();
                FastReportWrapper.report.PrintPrepared(customPrinterSettings);
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Renders the shared report as a 200 dpi JPEG for on-screen preview. The card outline is
        /// hidden and "MainContainer" is shifted by the negative offsets. Both changes stay on the
        /// shared report after the call. Any failure is logged and returns the error placeholder
        /// image.
        /// </summary>
        public static Bitmap GetPreview()
        {
            Image returnImage = new Bitmap(Properties.Resources.blank_white);
            try
            {
                ShapeObject cardOutline = report.FindObject(sCardOutline) as ShapeObject;
                if (cardOutline != null)
                {
                    cardOutline.Visible = false;
                }

                var mainContainerObject = FastReportWrapper.report.FindObject(sCardContent) as ContainerObject;
                if (mainContainerObject != null)
                {
                    mainContainerObject.Left = -cardContentOffsetLeft * Units.Centimeters;
                    mainContainerObject.Top = -cardContentOffsetTop * Units.Centimeters;
                }
                FastReportWrapper.report.Prepare();
                FastReport.Export.Image.ImageExport imageExport = new FastReport.Export.Image.ImageExport();
                imageExport.ImageFormat = ImageExportFormat.Jpeg;
                imageExport.PaddingNonSeparatePages = 0;
                imageExport.JpegQuality = 100;
                imageExport.Resolution = 200;

                using (Stream stream = new MemoryStream())
                {
                    FastReportWrapper.report.Export(imageExport, stream);
                    // Image.FromStream keeps reading from its stream, so a new Bitmap copy is made
                    // before the using block disposes the stream.
                    var image = Image.FromStream(stream);

                   if (mainContainerObject != null)
                    {
                        // When a "MainContainer" exists, 10 px are cropped from the right and 15
                        // px from the bottom. For example, a 685 × 442 export becomes 675 × 427.
                        // This path returns the cropped bitmap directly, without the final Clone.
                        Rectangle cloneRect = new Rectangle(0, 0, image.Width-10, image.Height-15);
                        Bitmap main = new Bitmap(image);
                        return main.Clone(cloneRect, main.PixelFormat); 
                    }

                    returnImage = new Bitmap(image);
                }

            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("FastReport Preview", ex.Message, LogType.ERROR);

                returnImage = new Bitmap(Properties.Resources.blank_err);
            }



            return (Bitmap)returnImage.Clone();
        }
        /// <summary>
        /// Rebuilds the shared report from columns, xml, customerValues and layoutMode, then
        /// renders it as the parameterless GetPreview does. The lock covers both the rebuild and
        /// the render, so concurrent calls to this overload cannot mix each other's layouts.
        /// </summary>
        public static Bitmap GetPreview(List<object> columns, String xml = "", List<object> customerValues = null, string layoutMode = "")
        {
            lock (CriticalSection)
            {
                // No tempFields are passed, so the parameters stored in the layout itself are
                // kept.
                InitDatatable(columns, xml, customerValues, layoutMode);

                Image returnImage = new Bitmap(Properties.Resources.blank_white);
                try
                {

                    ShapeObject cardOutline = report.FindObject(sCardOutline) as ShapeObject;
                    if (cardOutline != null)
                    {
                        cardOutline.Visible = false;
                    }


                    var mainContainerObject = FastReportWrapper.report.FindObject(sCardContent) as ContainerObject;
                    if (mainContainerObject != null)
                    {
                        mainContainerObject.Left = -cardContentOffsetLeft * Units.Centimeters;
                        mainContainerObject.Top = -cardContentOffsetTop * Units.Centimeters;
                    }

                    FastReportWrapper.report.Prepare();
                    FastReport.Export.Image.ImageExport imageExport = new FastReport.Export.Image.ImageExport();
                    imageExport.ImageFormat = ImageExportFormat.Jpeg;
                    imageExport.PaddingNonSeparatePages = 0;
                    imageExport.JpegQuality = 100;
                    imageExport.Resolution = 200;


                    using (Stream stream = new MemoryStream())
                    {
                        FastReportWrapper.report.Export(imageExport, stream);
                        var image = Image.FromStream(stream);

                        if (mainContainerObject != null)
                        {
                            Rectangle cloneRect = new Rectangle(0, 0, image.Width - 10, image.Height - 15);
                            Bitmap main = new Bitmap(image);
                            return main.Clone(cloneRect, main.PixelFormat);
                        }

                        returnImage = new Bitmap(image);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.CreateEntry("FastReport Preview", ex.Message, LogType.ERROR);

                    returnImage = new Bitmap(Properties.Resources.blank_err);
                }

                return (Bitmap)returnImage.Clone();
            }
        }
        /// <summary>
        /// Walks a component tree recursively. Printable components are only logged to the console.
        /// Non-printable ones are made invisible as well. Every nested container is visited.
        /// </summary>
        private static void IterateComponents(FastReport.ReportComponentBase component)
        {
            if (component.Printable)
            {
                Console.WriteLine("Printable component found: " + component.Name);
            }
            else
            {
                component.Visible = false;
                Console.WriteLine("Non-printable component: " + component.Name);
            }
            if (component is FastReport.ContainerObject)
            {
                foreach (FastReport.ReportComponentBase nestedComponent in ((FastReport.ContainerObject)component).Objects)
                {
                    IterateComponents(nestedComponent);
                }
            }
        }
        /// <summary>
        /// Renders one customer's data through the given layout to a 200 dpi JPEG bitmap. The data
        /// row is built exactly as in PrintLayout. LoadFromString runs outside the try, so an
        /// unreadable layout throws to the caller, while render failures return null.
        /// </summary>
        public static Bitmap ExportReport(CCustomerData data, String layout)
        {
            Image returnImage = null;

            List<object> columns = new List<object>();
            List<object> customerValues = new List<object>();

            NorvaLix.src.Database.CustomerField customerIDField = new NorvaLix.src.Database.CustomerField();
            customerIDField.type = DRAROTIA.Core.Enums.DB_DataType.dbcBlobSort;
            customerIDField.name = data.primaryKeyColumn;
            columns.Add(customerIDField);
            customerValues.Add(data.primaryKeyValue);
            foreach (NorvaLix.src.Database.CustomerDBData cdbd in data.customerDataList)
            {
                columns.Add(cdbd.column);
                customerValues.Add(cdbd.value);
            }
            foreach (NorvaLix.src.Database.SystemDBData cdbd in data.systemDataList)
            {
                columns.Add(cdbd.column);
                customerValues.Add(cdbd.value);
            }
            DataTable dataTable = GetDataTable(columns, false, customerValues);


            FastReport.Report report = new FastReport.Report();
            report.LoadFromString(layout);
            report.RegisterData(dataTable, "LayoutData");
            report.GetDataSource("LayoutData").Enabled = true;
            try
            {
                report.Prepare();
                FastReport.Export.Image.ImageExport imageExport = new FastReport.Export.Image.ImageExport();
                imageExport.ImageFormat = ImageExportFormat.Jpeg;
                imageExport.PaddingNonSeparatePages = 0;
                imageExport.JpegQuality = 100;
                imageExport.Resolution = 200;
                using (Stream stream = new MemoryStream())
                {
                    report.Export(imageExport, stream);
                    returnImage = new Bitmap(Image.FromStream(stream));
                }
            }
            catch (Exception ex)
            {


            }
            if (returnImage == null)
            {
                return null;
            }
            return (Bitmap)returnImage.Clone();

        }

        /// <summary>
        /// Renders the shared report unchanged: the outline stays visible, the container is not
        /// moved and nothing is cropped. A failure is swallowed and returns the blank white image.
        /// </summary>
        public static Bitmap GetReportPreview()
        {
            Image returnImage = new Bitmap(Properties.Resources.blank_white);
            try
            {
                FastReportWrapper.report.Prepare();
                FastReport.Export.Image.ImageExport imageExport = new FastReport.Export.Image.ImageExport();
                imageExport.ImageFormat = ImageExportFormat.Jpeg;
                imageExport.PaddingNonSeparatePages = 0;
                imageExport.JpegQuality = 100;
                imageExport.Resolution = 200;
                using (Stream stream = new MemoryStream())
                {
                    FastReportWrapper.report.Export(imageExport, stream);
                    returnImage = new Bitmap(Image.FromStream(stream));
                }
            }
            catch (Exception ex)
            {

            }
            return (Bitmap)returnImage.Clone();
        }
        /// <summary>
        /// Opens the FastReport designer modally on the shared report. Saves and opens inside it go
        /// through the handlers hooked by the Init methods, so a save updates layoutString. Any
        /// exception is swallowed.
        /// </summary>
        public static void OpenFRDesigner()
        {

            try
            {
                FastReportWrapper.report.SmoothGraphics = true;
                FastReportWrapper.report.Design(true);
                GC.Collect();
                GC.WaitForPendingFinalizers();

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Each designer save copies the designed report's XML into layoutString, which callers
        /// read after the designer closes. If serialising fails, layoutString keeps its previous
        /// value.
        /// </summary>
        private static void _environmentSettings_CustomSaveReport(object sender, OpenSaveReportEventArgs e)
        {

            try
            {
                layoutString = e.Report.SaveToString();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Holds the designer dialog, progress and icon settings that the Init methods configure.
        /// </summary>
        private static EnvironmentSettings _environmentSettings = new EnvironmentSettings();
        /// <summary>
        /// Recreated by the Init methods and used by every preview, designer and test-print method.
        /// </summary>
        public static Report report = new FastReport.Report();
        /// <summary>
        /// Layouts containing this text are replaced by the built-in default instead of being
        /// loaded.
        /// </summary>
        private static String uniC10Layout = "UniC10PrintLayout";
        /// <summary>
        /// Object name for the card content container. Its presence in the XML also triggers
        /// ScaleReport.
        /// </summary>
        private static String sCardContent = "MainContainer";
        private static String sCardOutline = "CardOutline";
        /// <summary>
        /// Row buffer filled by GetDataTable. Each call replaces it with a new list.
        /// </summary>
        private static List<object> layoutData = new List<object>();
        public static string layoutString = "";
        private static List<object> loadedColumns = new List<object>();
        /// <summary>
        /// Used as the report's FileName and as the name suggested in the save dialog. An empty
        /// value falls back to "FastReport Layout".
        /// </summary>
        public static string currentLayoutname = "";


        /// <summary>
        /// Content offsets in centimetres. They are applied positively to the outline and
        /// "CardContent", and negatively to "MainContainer".
        /// </summary>
        private static float cardContentOffsetTop = 0.03f;
        private static float cardContentOffsetLeft = 0.1f;
        /// <summary>
        /// Card paper size in millimetres for landscape. ScaleReport swaps the two values for
        /// portrait pages.
        /// </summary>
        private static float paperHeight = 56.1f;
        private static float paperWidth = 87.0f;

        /// <summary>
        /// Lock object used only by the GetPreview overload that rebuilds the report.
        /// </summary>
        private static readonly object CriticalSection = new object();

    }
}
