namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Licence type. NONE is 0, so a licence whose type was never set counts as no licence.
	/// </summary>
	public enum SoftwareType
	{
		NONE,
		FREE,
		SINGLE_PC,
		ONPREMISE,
		ScreenEditor
	}
}
