using System.Drawing;

namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// Part of the local hardware settings (JSON file).
	/// </summary>
	public class SignPadConfig
	{
		public Color color { get; set; } = Color.Black;
		public int penWidth { get; set; } = 2;
	}
}
