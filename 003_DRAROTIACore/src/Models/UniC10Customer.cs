namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// A customer returned by the UniC10 service; the program reads nothing from it.
	/// </summary>
	public class UniC10Customer
	{
	}
}
