// Stand-in for the report engine's Report class (a .frx card/report layout with its data,
// rendering, printing and designer). It keeps the layout XML it loaded and saves it back as it
// is, with the attributes changed in code written into it; its objects are read from the pages of
// that XML. Rendering is plain System.Drawing: texts, pictures and shapes at their positions.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Design;
using FastReport.Export.Image;

namespace FastReport
{
    public class Report : IDisposable
    {
        // Printed pages are rendered at this resolution before they go to the printer.
        private const float PrintResolution = 300f;

        private string layout = "";
        private XDocument document;
        internal bool modified;
        private List<ReportPage> preparedPages = new List<ReportPage>();

        public Report()
        {
            Pages = new List<ReportPage>();
            Dictionary = new Dictionary();
            Parameters = new List<Parameter>();
        }

        public bool SmoothGraphics { get; set; }
        public bool UseFileCache { get; set; }
        public string FileName { get; set; }
        public Dictionary Dictionary { get; private set; }
        public List<Parameter> Parameters { get; private set; }
        public List<ReportPage> Pages { get; private set; }

        /// <summary>
        /// Every page and every object on the pages, pages added in code included, parents before
        /// their children.
        /// </summary>
        public List<Base> AllObjects
        {
            get
            {
                List<Base> all = new List<Base>();
                foreach (ReportPage page in Pages)
                {
                    all.Add(page);
                    AddObjects(page, all);
                }
                return all;
            }
        }

        private static void AddObjects(Base parent, List<Base> all)
        {
            foreach (ReportComponentBase child in parent.children)
            {
                all.Add(child);
                AddObjects(child, all);
            }
        }

        public void Load(string fileName)
        {
            LoadFromString(File.ReadAllText(fileName, Encoding.UTF8));
            FileName = fileName;
        }

        /// <summary>
        /// Takes the layout XML and reads the pages and their objects from it. Data sources and
        /// parameters registered in code are kept.
        /// </summary>
        public void LoadFromString(string xml)
        {
            XDocument loaded = XDocument.Parse(xml, LoadOptions.PreserveWhitespace);
            document = loaded;
            layout = xml;
            modified = false;
            preparedPages = new List<ReportPage>();
            Pages = new List<ReportPage>();
            foreach (XElement pageElement in document.Root.Elements("ReportPage"))
            {
                ReportPage page = new ReportPage(this, pageElement);
                ReadObjects(page);
                Pages.Add(page);
            }
        }

        /// <summary>Every child element with a Name is an object; other elements are settings.</summary>
        private void ReadObjects(Base parent)
        {
            foreach (XElement child in parent.element.Elements())
            {
                if (child.Attribute("Name") == null)
                {
                    continue;
                }
                ReportComponentBase component;
                switch (child.Name.LocalName)
                {
                    case "DataBand":
                        component = new DataBand(this, child);
                        break;
                    case "ContainerObject":
                        component = new ContainerObject(this, child);
                        break;
                    case "ShapeObject":
                        component = new ShapeObject(this, child);
                        break;
                    case "PictureObject":
                        component = new PictureObject(this, child);
                        break;
                    case "TextObject":
                        component = new TextObject(this, child);
                        break;
                    default:
                        component = new ReportComponentBase(this, child);
                        break;
                }
                ReadObjects(component);
                parent.children.Add(component);
            }
        }

        public void Save(string fileName)
        {
            File.WriteAllText(fileName, SaveToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// The layout as it was loaded, or, once an object was changed in code, the loaded XML
        /// with those changes.
        /// </summary>
        public string SaveToString()
        {
            if (!modified)
            {
                return layout;
            }
            // The whitespace after the declaration is part of the kept document.
            string declaration = document.Declaration == null ? "" : document.Declaration.ToString();
            return declaration + document.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Registers a table under a name, replacing a data source of the same name. It starts
        /// out disabled.
        /// </summary>
        public void RegisterData(DataTable data, string name)
        {
            Dictionary.DataSources.RemoveAll(d => d.Name == name);
            Dictionary.DataSources.Add(new DataSourceBase(name, data));
        }

        public DataSourceBase GetDataSource(string name)
        {
            return Dictionary.DataSources.Find(d => d.Name == name);
        }

        public Base FindObject(string name)
        {
            return AllObjects.Find(o => o.Name == name);
        }

        /// <summary>
        /// Fixes the pages to be exported or printed: the pages of the report as they are now.
        /// </summary>
        public void Prepare()
        {
            preparedPages = new List<ReportPage>(Pages);
        }

        internal List<ReportPage> PreparedPages
        {
            get { return preparedPages; }
        }

        public void Export(ImageExport export, Stream stream)
        {
            export.Export(this, stream);
        }

        /// <summary>
        /// Prints the prepared pages as one job, each page on paper of its own size.
        /// </summary>
        public void PrintPrepared(PrinterSettings printerSettings)
        {
            // Windows refuses a printer that is not installed (or no name); Mono would print to nowhere.
            if (!printerSettings.IsValid)
                throw new InvalidPrinterException(printerSettings);
            List<ReportPage> pages = preparedPages;
            int index = 0;
            using (PrintDocument printDocument = new PrintDocument())
            {
                printDocument.PrinterSettings = printerSettings;
                printDocument.DocumentName = FileName ?? "";
                printDocument.OriginAtMargins = false;
                // Mono sizes the whole job by the default page settings alone: the first page's paper.
                printDocument.DefaultPageSettings.PaperSize = new PaperSize(pages[0].Name, (int)Math.Round(pages[0].PaperWidth / 25.4f * 100f), (int)Math.Round(pages[0].PaperHeight / 25.4f * 100f));
                printDocument.QueryPageSettings += (sender, e) =>
                {
                    ReportPage page = pages[index];
                    e.PageSettings.PaperSize = new PaperSize(page.Name,
                        (int)Math.Round(page.PaperWidth / 25.4f * 100f),
                        (int)Math.Round(page.PaperHeight / 25.4f * 100f));
                    e.PageSettings.Margins = new Margins(0, 0, 0, 0);
                };
                printDocument.PrintPage += (sender, e) =>
                {
                    ReportPage page = pages[index];
                    using (Bitmap image = PageRenderer.Render(page, PrintResolution, true))
                    {
                        // The printer's graphics are in hundredths of an inch.
                        e.Graphics.DrawImage(image, 0f, 0f, page.PaperWidth / 25.4f * 100f, page.PaperHeight / 25.4f * 100f);
                    }
                    index++;
                    e.HasMorePages = index < pages.Count;
                };
                printDocument.Print();
            }
        }

        /// <summary>
        /// Opens the designer window on this report; modal waits until it is closed.
        /// </summary>
        public void Design(bool modal)
        {
            DesignerForm designer = new DesignerForm(this);
            if (modal)
            {
                using (designer)
                {
                    designer.ShowDialog();
                }
            }
            else
            {
                designer.Show();
            }
        }

        /// <summary>The report holds nothing that needs releasing.</summary>
        public void Dispose()
        {
        }
    }
}
