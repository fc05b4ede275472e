using System.Collections.Generic;

namespace NorvaLix.src.Import.Models
{
    /// <summary>
    /// Import profile. Defaults describe a semicolon-separated UTF-8 file with a header row and
    /// dates like 31.12.2024.
    /// </summary>
    public class FileImportSettings
    {
        /// <summary>
        /// state of the settings
        /// </summary>
        public bool LastUsed { get; set; } = false;
        /// <summary>
        /// name of the profile
        /// </summary>
        public string ImportName { get; set; } = "Default";
        /// <summary>
        /// Import File name
        /// </summary>
        public string ImportFile { get; set; } = "";
        /// <summary>
        /// file has a header
        /// </summary>
        public bool HasHeader { get; set; } = true;
        /// <summary>
        /// separator
        /// </summary>
        public string Delimiter { get; set; } = ";";
        /// <summary>
        /// file encoding
        /// </summary>
        public string FileEncoder { get; set; } = "UTF-8";
        /// <summary>
        /// date format
        /// </summary>
        public string DateFormat { get; set; } = "dd.MM.yyyy";
        /// <summary>
        /// image file extension dynamic
        /// </summary>
        public string ImageFormat { get; set; } = "";
        /// <summary>
        /// flag for picture import
        /// </summary>
        public bool ImportImages { get; set; }
        /// <summary>
        /// flag for image test
        /// </summary>
        public bool TestImageFiles { get; set; }
        /// <summary>
        /// default cardtype
        /// </summary>
        public int DefaultCardtypeId { get; set; }
        /// <summary>
        /// Image folder for images
        /// </summary>
        public string ImageDirectory { get; set; } = "";
        /// <summary>
        /// primary key name
        /// </summary>
        public string PrimaryKeyColumn { get; set; } = "";
        /// <summary>
        /// column mapper
        /// </summary>
        public Dictionary<string, string> ColumnMappings { get; set; } = new Dictionary<string, string>();
    }
}
