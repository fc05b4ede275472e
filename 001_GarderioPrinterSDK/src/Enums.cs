using System;

namespace Garderio.PrinterSDK
{
	/// <summary>
	/// What the printer is currently doing, as read from the "CurrentActivity" printer data.
	/// </summary>
	public enum CurrentActivity
	{
		/// <summary>The activity could not be read or converted.</summary>
		CurrentActivityUnknown = -1,
		Idle = 0,
		Ready,
		Printing,
		Movement,
		HopperManagement,
		Checkerboard,
		CheckerboardEntry,
		InitCheckerboard,
		Diagnostic,
		PointSearch,
		RipSide,
		ClearMedia,
		ClearJams,
		Init,
		SlotFeedIn,
		PowerSave,
		DispensingCard,
		DispenseCleaning,
		DispenseInit,
		DispenseOpen,
		DispenseClose,
		Error,
		DispenseError,
		SlotError,
		OutputError
	}

	/// <summary>
	/// The printer's error status, as read from the "PrinterError" printer data.
	/// </summary>
	public enum PrinterError
	{
		/// <summary>The error status could not be read or converted.</summary>
		PrinterErrorUnknown = -1,
		Success = 0
	}

	/// <summary>
	/// Last known status of a station, as read from the "StationStatus/&lt;n&gt;" printer data.
	/// </summary>
	public enum StationStatus
	{
		/// <summary>The printer reports nothing for this station.</summary>
		StationNotSupported = -1,
		NoCard = 0,
		DockedToPrint
	}

	/// <summary>
	/// Printer/laminator conditions the user can be notified about ("Monitoring" printer data).
	/// </summary>
	public enum StatusMonitorItems
	{
		LowRibbon,
		LowFilm,
		LowLaminate,
		LowLaminate1,
		CleanPrinter,
		PrinterError,
		PasswordPrompt
	}

	/// <summary>
	/// Buttons on the printer's control panel. The number is sent in the
	/// "SimulateButtonPress/&lt;n&gt;" printer data key.
	/// </summary>
	public enum SimulateButtonPress
	{
	}
}
