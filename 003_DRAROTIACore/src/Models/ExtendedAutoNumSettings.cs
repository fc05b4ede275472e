/*
 * Holds two auto-numbering switches, ReAutoNum and DisableAutoNumInKiosk, both false unless set.
 */
namespace DRAROTIA.Core.Models
{
	public class ExtendedAutoNumSettings
	{
		public bool ReAutoNum { get; set; }
		public bool DisableAutoNumInKiosk { get; set; }
	}
}
