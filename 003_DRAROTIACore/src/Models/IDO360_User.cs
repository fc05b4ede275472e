/*
 * Holds one program user: login and shown names, password, role id with its group, active and
 * blocked flags, UID login settings and pre-filter, each non-null on creation.
 */
namespace DRAROTIA.Core.Models
{
	public class IDO360_User
	{
		public int userId { get; set; }
		public string userName { get; set; } = "";
		public string displayedName { get; set; } = "";
		/// <summary>
		/// Plain text in memory; encrypted (EncryptHelper) only in the database.
		/// </summary>
		public string pw { get; set; } = "";
		public int roleId { get; set; }
		/// <summary>
		/// Nothing here keeps roleId and userRole.roleId equal.
		/// </summary>
		public IDO360_UserGroup userRole { get; set; } = new IDO360_UserGroup();
		public bool active { get; set; }
		public bool blocked { get; set; }
		public bool uidLoginActive { get; set; }
		public string uidLoginVal { get; set; } = "";
		public UserPreFilter preFilter { get; set; } = new UserPreFilter();
	}
}
