namespace DRAROTIA.Core.Models
{
	public class CodingField
	{
		public int id { get; set; }
		public string areaName { get; set; }
		/// <summary>
		/// When true, value names a database column whose content is coded; otherwise value is
		/// the fixed text itself.
		/// </summary>
		public bool useDbColumn { get; set; }
		public string value { get; set; }
	}
}
