using System;

namespace Garderio.PrinterSDK
{
	/// <summary>
	/// Base class for the SDK classes that work on one installed card printer.
	/// </summary>
	public class PrinterBase
	{
		/// <summary>
		/// Windows printer queue name of the installed printer.
		/// </summary>
		protected string m_printerName;

		/// <summary>
		/// Constructor for the PrinterBase class.
		/// </summary>
		/// <param name="printerName">Windows printer queue name of the
		/// installed printer.</param>
		public PrinterBase(string printerName)
		{
			m_printerName = printerName;
		}
	}
}
