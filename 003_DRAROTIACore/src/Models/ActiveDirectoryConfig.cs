namespace DRAROTIA.Core.Models
{
	public class ActiveDirectoryConfig
	{
		public bool useAD { get; set; }
		public string domain { get; set; } = "";
		public string groupFilter { get; set; } = "";
		public string domainUser { get; set; } = "";
		/// <summary>
		/// Kept encrypted (EncryptHelper); the settings page compares the encrypted text of what
		/// was typed with this value.
		/// </summary>
		public string domainPassword { get; set; } = "";
	}
}
