/*
 * Six field kinds valued 0 to 5, plus aliases reusing those values.
 */
namespace DRAROTIA.Core.SystemFields
{
	public enum TempFieldType
	{
		Text,
		Number,
		Date,
		Boolean,
		Image,
		DOUBLE,
		STRING = Text,
		INT = Number,
		DATETIME = Date,
		DateTime = Date,
		BooleanTrue = Boolean,
		IMG = Image
	}
}
