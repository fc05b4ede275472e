/*
 * Holds the settings for one file export and its optional picture export. FileExportHandler reads
 * FileName, Separator and AddHeader, and builds the header and rows only from the internal
 * CustomerFields, SystemFields and ProtocolColumns lists. The public S-prefixed lists hold field
 * names as plain strings.
 */
using System;
using System.Collections.Generic;

namespace NorvaLix.src.Export.Models
{
    public class FileExportSettings
    {
        public string ExportName { get; set; } = "Default";
        public string FileName { get; set; } = "";
        public string Separator { get; set; } = ";";
        public bool AddHeader { get; set; } = true;

        public bool LastUsed { get; set; } = false;

        public ImageExportSettings ImageExport { get; set;} = new ImageExportSettings();

        public List<string> SCustomerFields { get; set; } = new List<string>();
        public List<string> SSystemFields { get; set; } = new List<string>();
        public List<string> SProtocolColumns { get; set; } = new List<string>();

        internal List<NorvaLix.src.Database.CustomerField> CustomerFields { get; set; } = new List<NorvaLix.src.Database.CustomerField>();
        internal List<NorvaLix.src.Database.SystemField> SystemFields { get; set; } = new List<NorvaLix.src.Database.SystemField>();
        internal List<NorvaLix.src.Database.CustomerField> ProtocolColumns { get; set; } = new List<NorvaLix.src.Database.CustomerField>();


    }

    public class ImageExportSettings
    {
        public bool active { get; set; } = false;

        /// <summary>
        /// Defaults to the current user's Pictures folder; the handler joins it to the file name
        /// with a backslash.
        /// </summary>
        public string imageDir { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

        public string fileName { get; set; } = "";

        /// <summary>
        /// The handler appends this directly after fileName, so it must include the leading dot;
        /// fileName may hold [column] placeholders.
        /// </summary>
        public string fileFormat { get; set; } = ".jpeg";

    }


}
