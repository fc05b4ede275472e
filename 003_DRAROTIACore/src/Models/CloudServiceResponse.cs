namespace DRAROTIA.Core.Models
{
	public class CloudServiceResponse
	{
		/// <summary>
		/// Body text of the service answer, for an image request the Base64 image; empty when the
		/// service sent nothing.
		/// </summary>
		public string ResponseContent { get; set; } = "";
	}
}
