using System.Collections.Generic;

namespace DRAROTIA.Core.Models
{
	public class CodingFile
	{
		public int id { get; set; }
		public string fileName { get; set; }
		/// <summary>
		/// Never null by default, so fields can be added right after construction.
		/// </summary>
		public List<CodingField> codingFields { get; set; } = new List<CodingField>();
		public CodingSettings codingSettings { get; set; } = new CodingSettings();
	}
}
