namespace DRAROTIA.Core.Models
{
	public class VarDataField
	{
		public string areaName { get; set; }
		public VarDataInputType inputType { get; set; }
		public string maxValue { get; set; }
		/// <summary>
		/// Value to code; empty inputs are not sent to the encoder.
		/// </summary>
		public string input { get; set; }
	}
}
