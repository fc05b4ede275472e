using System.Collections.Generic;

namespace DRAROTIA.Core.Models
{
	public class CodingInformation
	{
		/// <summary>
		/// Null when the card number is not coded.
		/// </summary>
		public CodingField cardIdField { get; set; }
		public List<CodingFile> codingFiles { get; set; } = new List<CodingFile>();
		public string maxCardId { get; set; }
	}
}
