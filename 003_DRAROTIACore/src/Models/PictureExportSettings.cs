namespace DRAROTIA.Core.Models
{
	public class PictureExportSettings
	{
		public string directory { get; set; } = "";
		public string name { get; set; } = "";
		/// <summary>
		/// File extension including its dot, e.g. ".jpg"; appended to name as is.
		/// </summary>
		public string format { get; set; } = "";
	}
}
