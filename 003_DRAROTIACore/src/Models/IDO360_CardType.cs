using System.Collections.Generic;
using System.Numerics;
using DRAROTIA.Core.SystemFields;

namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// Stored as JSON in the card type table; id, name and category are also kept in their own
	/// columns and the layouts in the version table.
	/// </summary>
	public class IDO360_CardType
	{
		public int cardTypeId { get; set; }
		public string name { get; set; } = "";
		public int catId { get; set; }
		public int versionNumber { get; set; }
		public string layoutFront { get; set; } = "";
		public string layoutBack { get; set; } = "";
		public bool printFront { get; set; }
		public bool printBack { get; set; }
		public bool code { get; set; }
		public bool read { get; set; }
		public bool magnetEncode { get; set; }
		public bool autoNum { get; set; }
		public string autoNumCol { get; set; } = "";
		public BigInteger numFrom { get; set; }
		public BigInteger numTo { get; set; }
		public bool prePrintDialog { get; set; }
		public bool printReport { get; set; }
		public int reportId { get; set; }
		public string cardIDColumn { get; set; } = "";
		public string uid1Converter { get; set; } = "";
		public string uid2Converter { get; set; } = "";
		public UIDConverterSettings converterSettings { get; set; } = new UIDConverterSettings();
		public CloudServiceOption cloudServiceOption { get; set; } = new CloudServiceOption();
		public List<CodingFile> codingFiles { get; set; } = new List<CodingFile>();
		/// <summary>
		/// Null when the card type is not coded through the UniC10 web service.
		/// </summary>
		public UniC10CodingInformation uniC10CodingInfo { get; set; }
		public bool useTempFields { get; set; }

		/// <summary>
		/// Temp fields live in their own tables, so they are not part of the card type JSON.
		/// </summary>
		private List<TempField> tempFields = new List<TempField>();

		/// <summary>
		/// Returns a copy, so editing the returned list does not change the card type until
		/// SetTempFields is called.
		/// </summary>
		public List<TempField> GetTempFields()
		{
			return new List<TempField>(tempFields);
		}

		/// <summary>
		/// Null clears the list.
		/// </summary>
		public void SetTempFields(List<TempField> fields)
		{
			tempFields = fields == null ? new List<TempField>() : new List<TempField>(fields);
		}
	}
}
