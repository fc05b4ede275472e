/*
 * Pairs one licence option with whether it is switched on.
 */
using DRAROTIA.Core.Enums;

namespace DRAROTIA.Core.Models
{
	public class LicenseOption
	{
		public DRAROTIA_Option option { get; set; }
		public bool isActive { get; set; }
	}
}
