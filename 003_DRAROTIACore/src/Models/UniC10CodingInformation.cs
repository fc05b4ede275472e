/*
 * Groups a saved commission number, batch name and id with coding files.
 */
using System.Collections.Generic;

namespace DRAROTIA.Core.Models
{
	public class UniC10CodingInformation
	{
		public int savedCommission { get; set; }
		public string batchName { get; set; }
		public int codingBatchId { get; set; }
		public List<CodingFile> commissions { get; set; } = new List<CodingFile>();
	}
}
