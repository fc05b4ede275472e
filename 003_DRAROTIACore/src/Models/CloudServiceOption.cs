using System.Drawing;

namespace DRAROTIA.Core.Models
{
	public class CloudServiceOption
	{
		public bool removeImageBackground { get; set; }
		public bool useTransparentBackground { get; set; }
		public bool useBackgroundColorFill { get; set; }
		public bool useBackgroundImage { get; set; }
		/// <summary>
		/// Stored as a colour name or "r, g, b" text in JSON; backgroundColorHEX holds the same
		/// colour as #RRGGBB for the service.
		/// </summary>
		public Color backgroundColor { get; set; } = Color.White;
		public string backgroundColorHEX { get; set; } = "#FFFFFF";
		/// <summary>
		/// Base64 image placed behind the person when useBackgroundImage is set.
		/// </summary>
		public string backgroundImage { get; set; } = "";
	}
}
