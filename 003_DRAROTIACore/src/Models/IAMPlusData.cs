namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// A struct: the encoder fills a default value field by field.
	/// </summary>
	public struct IAMPlusData
	{
		public int readerIndex { get; set; }
		public string stamp { get; set; }
		public int credits { get; set; }
	}
}
