namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// A struct: the encoder fills a default value field by field.
	/// </summary>
	public struct ConvertedUID
	{
		public string ID { get; set; }
		public string name { get; set; }
		public string value { get; set; }
	}
}
