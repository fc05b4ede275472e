namespace DRAROTIA.Core.Models
{
	public class TransponderInfo
	{
		public int TransponderIndex { get; set; }
		public string TransponderName { get; set; }
		/// <summary>
		/// Name the encoder plugin uses internally; falls back to TransponderName.
		/// </summary>
		public string internalName { get; set; }
	}
}
