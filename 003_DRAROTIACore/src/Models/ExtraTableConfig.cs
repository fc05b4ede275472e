namespace DRAROTIA.Core.Models
{
	public class ExtraTableConfig
	{
		public bool isBcom { get; set; }
		public bool isDexicon { get; set; }
		public bool isObsavia { get; set; }
		public bool isVallaro { get; set; }
		/// <summary>
		/// Schema name without the trailing dot; empty means the default schema.
		/// </summary>
		public string schemaName { get; set; } = "";
	}
}
