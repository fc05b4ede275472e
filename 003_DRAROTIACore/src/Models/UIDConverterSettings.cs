/*
 * Holds two UID converter settings, each starting with no converter.
 */
namespace DRAROTIA.Core.Models
{
	public class UIDConverterSettings
	{
		public UIDConverterSetting uid1 { get; set; } = new UIDConverterSetting();
		public UIDConverterSetting uid2 { get; set; } = new UIDConverterSetting();
	}
}
