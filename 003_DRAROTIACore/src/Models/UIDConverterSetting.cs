namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// Which converter turns a chip UID into the value written to CustomerColumn.
	/// </summary>
	public class UIDConverterSetting
	{
		/// <summary>
		/// -1 means no converter.
		/// </summary>
		public int ConverterID { get; set; } = -1;
		public string CustomerColumn { get; set; } = "";
	}
}
