/*
 * Describes a field by id, name and type options.
 */
namespace DRAROTIA.Core.SystemFields
{
	public class TempField
	{
		public int TempFieldId { get; set; }
		public string TempFieldName { get; set; } = string.Empty;
		public TempFieldOptions TempFieldOptions { get; set; } = new TempFieldOptions();
		/// <summary>
		/// Typed as object, so nothing ties it to FieldType.
		/// </summary>
		internal object TempFieldValue { get; set; }

	}
}
