/*
 * Holds a card category's id, name and description; the two strings stay null unless set.
 */
namespace DRAROTIA.Core.Models
{
	public class IDO360_CardCategory
	{
		public int id { get; set; }
		public string name { get; set; }
		public string description { get; set; }
	}
}
