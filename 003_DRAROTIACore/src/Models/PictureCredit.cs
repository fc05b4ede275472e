/*
 * Holds a credit count; IDOLicense keeps two lists of these.
 */
namespace DRAROTIA.Core.Models
{
	public class PictureCredit
	{
		public int credits { get; set; }
	}
}
