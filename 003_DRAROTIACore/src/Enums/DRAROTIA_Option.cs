namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Licence options and credit kinds, read from the licence and sent to the licence service by
	/// number. The licence checks and the licence dialog name some options differently; a dialog
	/// name shares the value of the option it labels (AutoExport, PrintReport, HybridConnect,
	/// MaintenanceContract, ADLogin "Active Directory Login", SQLButtons for the script-button
	/// option), and the two names of the wallet credits share one value.
	/// </summary>
	public enum DRAROTIA_Option
	{
		ONLINER_LICENCE,
		ONLINER_LICENCE_EXT,
		UNIC10_DATA,
		UNIC10_INTERFACE,
		PRINT_REPORT,
		AUTO_EXPORT,
		ACTIVE_DIRECTORY,
		MAINTENANCE_CONTRACT,
		HYBRID_CONNECT,
		MAGIC_BUTTON,
		ONL_WALLET,
		PictureService,
		IDO_EXTERNAL_SERVICES,
		IDO_LAYOUT_DESIGNER,
		IDO_CLOUD_CREATE_IMAGE,
		OS_ID,
		DBService_Webservice,
		UniCapture_Plugin_NoRead,
		DBService_Login,
		AutoImport,
		OnlineServices_Premium,
		Photoshooting,
		Walletshooting,
		IdentityService,

		PrintReport = PRINT_REPORT,
		AutoExport = AUTO_EXPORT,
		ADLogin = ACTIVE_DIRECTORY,
		MaintenanceContract = MAINTENANCE_CONTRACT,
		HybridConnect = HYBRID_CONNECT,
		SQLButtons = MAGIC_BUTTON,
		Wallet = ONL_WALLET
	}
}
