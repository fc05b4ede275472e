namespace DRAROTIA.Core.Models
{
	public class UniC10CommissionVersion
	{
		public uint commissionVersionID { get; set; }
		/// <summary>
		/// Coding definition (XML) of this version.
		/// </summary>
		public string xmlFile { get; set; }
	}
}
