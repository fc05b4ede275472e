/*
 * Describes a UniC10 commission and its customer; commissionVersion starts as an empty version
 * object.
 */
namespace DRAROTIA.Core.Models
{
	public class UniC10Commission
	{
		public uint commissionID { get; set; }
		public string name { get; set; }
		public uint customerID { get; set; }
		public string customerName { get; set; }
		public UniC10CommissionVersion commissionVersion { get; set; } = new UniC10CommissionVersion();
	}
}
