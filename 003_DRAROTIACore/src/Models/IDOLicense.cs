using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using DRAROTIA.Core.Enums;

namespace DRAROTIA.Core.Models
{
	public class IDOLicense
	{
		public int id { get; set; }
		public string serialNumber { get; set; } = "";
		public string commissionName { get; set; } = "";
		/// <summary>
		/// Encrypted licence data; BuildLicense reads the licence fields from its decrypted text.
		/// </summary>
		public string regKey { get; set; } = "";
		public string regServer { get; set; } = "";
		public string physicalAddr { get; set; } = "";
		public string ipAddr { get; set; } = "";
		public SoftwareType type { get; set; }
		public bool isActive { get; set; }
		public int maxUsers { get; set; }
		/// <summary>
		/// No date means no limit on that side.
		/// </summary>
		public DateTime? validFrom { get; set; }
		public DateTime? validTo { get; set; }
		public DateTime? reactivationDeadline { get; set; }
		public DateTime? regDeleteDate { get; set; }
		public List<LicenseOption> options { get; set; } = new List<LicenseOption>();
		public List<PictureCredit> credits { get; set; } = new List<PictureCredit>();
		public List<PictureCredit> onlinePictureCredits { get; set; } = new List<PictureCredit>();

		/// <summary>
		/// Fills the licence from the decrypted registration key, which holds the licence as JSON.
		/// Fields the key does not name keep their values; lists in the key replace the current
		/// ones. Text that is not licence JSON throws, which callers treat as an invalid licence.
		/// An empty key changes nothing.
		/// </summary>
		public static void BuildLicense(ref IDOLicense license, string licenseData)
		{
			if (string.IsNullOrEmpty(licenseData))
			{
				return;
			}
			JsonSerializerSettings settings = new JsonSerializerSettings
			{
				ObjectCreationHandling = ObjectCreationHandling.Replace
			};
			JsonConvert.PopulateObject(licenseData, license, settings);
		}
	}
}
