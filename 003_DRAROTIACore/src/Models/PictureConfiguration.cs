namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// Stored as JSON in the system configuration table.
	/// </summary>
	public class PictureConfiguration
	{
		public bool picturesInFile { get; set; }
		public string mainFolder { get; set; } = "";
		/// <summary>
		/// When true, the picture file name is read from / written to pictureField; otherwise it is
		/// built from the pictureRegex / pictureSaveRegex templates.
		/// </summary>
		public bool pictureNameInDBField { get; set; }
		public string pictureField { get; set; } = "";
		public string pictureRegex { get; set; } = "";
		public string pictureSaveRegex { get; set; } = "";
		public bool onDeleteRemoveFiles { get; set; }
		public bool onDeleteDBValueRemoveFile { get; set; }
		public PictureExportSettings pictureExport { get; set; } = new PictureExportSettings();
	}
}
