/*
 * Pairs a UniC10 user id (ushort, 0 to 65535) with storedPw.
 */
namespace DRAROTIA.Core.Models
{
	public class UniC10User
	{
		public ushort userID { get; set; }
		public string storedPw { get; set; }
	}
}
