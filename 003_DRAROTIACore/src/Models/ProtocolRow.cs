namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// A protocol row returned by the UniC10 service after saving cards; the program reads
	/// nothing from it.
	/// </summary>
	public class ProtocolRow
	{
	}
}
