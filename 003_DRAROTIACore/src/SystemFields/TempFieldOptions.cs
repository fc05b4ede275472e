/*
 * Holds the field type as a temp field's only option.
 */
namespace DRAROTIA.Core.SystemFields
{
	public class TempFieldOptions
	{
		public TempFieldType FieldType { get; set; }
	}
}
