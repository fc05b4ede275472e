namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Predefined column configuration profiles offered by the field configuration.
	/// </summary>
	public enum EConfigurationProfile
	{
		DEFAULT,
		EXIST_TABLE,
		IDENTIV,
		IBIX,
		IBIX_EXTENDED,
		DEXICON,
		IBIXFLEX_SIMPLE,
		IBIXFLEX_ADVANCED
	}
}
