using System.Collections.Generic;

namespace DRAROTIA.Core.Models
{
	public class CodingSettings
	{
		public uint CommissionVersionID { get; set; }
		/// <summary>
		/// Internal transponder name as reported by the encoder plugin.
		/// </summary>
		public string transponderType { get; set; }
		public List<VarDataField> varDataFields { get; set; } = new List<VarDataField>();
		public string xmlString { get; set; }
	}
}
