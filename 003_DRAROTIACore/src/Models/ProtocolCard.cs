/*
 * Holds the fields of one coded card; userInputs starts as an empty list, while the strings start
 * null.
 */
using System;
using System.Collections.Generic;

namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// One coded card as written to the UniC10 coding protocol.
	/// </summary>
	public class ProtocolCard
	{
		public string UID { get; set; }
		public string readerName { get; set; }
		public DateTime startTime { get; set; }
		public DateTime endTime { get; set; }
		public string layoutFront { get; set; }
		public string layoutBack { get; set; }
		public uint commissionVersionID { get; set; }
		public int chipTypeID { get; set; }
		public int chipVersionID { get; set; }
		public bool codingResult { get; set; }
		public string shortDesc { get; set; }
		/// <summary>
		/// UserInput is a struct, so an item read from this list is a copy.
		/// </summary>
		public List<UserInput> userInputs { get; set; } = new List<UserInput>();
	}
}
