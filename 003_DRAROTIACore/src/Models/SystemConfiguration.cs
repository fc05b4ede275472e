using System.Numerics;

namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// Read from the tag/value rows of the system configuration table. Tags missing in the table
	/// keep these defaults, so the nested settings objects are never null on a new instance.
	/// </summary>
	public class SystemConfiguration
	{
		public int activeTableID { get; set; }
		public string customerTable { get; set; } = "";
		public string customerPrimaryKey { get; set; } = "";
		public bool customerTableReadOnly { get; set; }
		public bool useCategory { get; set; }
		public bool useDefaultCardtype { get; set; }
		public int defaultCardtypeId { get; set; }
		public bool useUniC10Webservice { get; set; }
		/// <summary>
		/// "server;port;user;encrypted password".
		/// </summary>
		public string unic10Webservice { get; set; } = "";
		public string unic10User { get; set; } = "";
		/// <summary>
		/// Encrypted (EncryptHelper).
		/// </summary>
		public string unic10Password { get; set; } = "";
		public string codingSourceFolder { get; set; } = "";
		public string imageDir { get; set; } = "";
		public bool privacyActive { get; set; }
		public string splashScreenFile { get; set; } = "";
		public bool globalAutoNum { get; set; }
		public AutoNumTrigger autoNumTrigger { get; set; }
		public BigInteger autoNumFrom { get; set; }
		public BigInteger autoNumTo { get; set; }
		public string autoNumCol { get; set; } = "";
		public bool allowDuplicates { get; set; }
		public bool retryFails { get; set; }
		public PictureConfiguration pictureConfig { get; set; } = new PictureConfiguration();
		public SignPadConfig signPadConfig { get; set; } = new SignPadConfig();
		public ActiveDirectoryConfig activeDirectoryConfig { get; set; } = new ActiveDirectoryConfig();
		public AdvancedSettings advancedSettings { get; set; } = new AdvancedSettings();
		public ExtendedAutoNumSettings extendedAutoNumSettings { get; set; } = new ExtendedAutoNumSettings();
		public ExtraTableConfig extraTableConfig { get; set; } = new ExtraTableConfig();
	}
}
