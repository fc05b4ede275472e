namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// A coding batch (protocol) of a UniC10 commission.
	/// </summary>
	public class ProtocolSelection
	{
		public uint codingBatchID { get; set; }
		public string batchName { get; set; } = "";
		public bool IsClosed { get; set; }
		public bool IsSelectable { get; set; }
	}
}
