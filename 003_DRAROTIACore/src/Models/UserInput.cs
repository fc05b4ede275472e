namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// A struct: the encoder fills a default value field by field.
	/// </summary>
	public struct UserInput
	{
		public UserInputFieldTypeEnum fieldType { get; set; }
		public string fieldName { get; set; }
		public string value { get; set; }
		public UserInputSourceEnum source { get; set; }
	}
}
