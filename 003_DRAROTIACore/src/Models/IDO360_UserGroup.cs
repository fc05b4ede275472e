using System.Collections.Generic;

namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// The rights are stored as JSON in the user group table; roleId and roleName come from
	/// their own columns and cardTypesList from the card type link table.
	/// </summary>
	public class IDO360_UserGroup
	{
		public int roleId { get; set; }
		public string roleName { get; set; } = "";
		public bool editLayout { get; set; }
		public bool editCardtype { get; set; }
		public bool createCardtype { get; set; }
		public bool editData { get; set; }
		public bool print { get; set; }
		public bool multiprint { get; set; }
		public bool changeSettings { get; set; }
		public bool editUsers { get; set; }
		public bool fileImport { get; set; }
		public bool fileExport { get; set; }
		public bool editPrinterConfig { get; set; }
		public bool editPrintReports { get; set; }
		public bool overrideGlobalSettings { get; set; }
		public bool overrideGlobalUISettings { get; set; }
		public bool overrideGlobalVisibleSettings { get; set; }
		public List<string> blockedFields { get; set; } = new List<string>();
		public List<string> blockedUIFields { get; set; } = new List<string>();
		public List<string> visibleFields { get; set; } = new List<string>();
		public List<IDO360_CardType> cardTypesList { get; set; } = new List<IDO360_CardType>();
	}
}
