using System.Drawing;

namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// Stored as encrypted JSON (a list of four) in the system configuration table.
	/// </summary>
	public class ScriptButtonConfig
	{
		public bool showButton { get; set; }
		public string buttonText { get; set; }
		/// <summary>
		/// Color.Empty by default.
		/// </summary>
		public Color buttonColor { get; set; }
		public string scriptText { get; set; }
		/// <summary>
		/// Semicolon-separated field names, in the order of the script's return values.
		/// </summary>
		public string outputFields { get; set; }
		public bool useSelectedRecords { get; set; }
		public bool updateRecordOnClick { get; set; }
	}
}
