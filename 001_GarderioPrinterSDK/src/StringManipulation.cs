using System;
using System.Text;

namespace Garderio.PrinterSDK
{
	/// <summary>
	/// String helpers for data sent to the printer.
	/// </summary>
	public static class StringManipulation
	{
		/// <summary>
		/// Converts a string into its ASCII bytes, one byte per character, as the printer data
		/// and APDU text fields expect.
		/// </summary>
		public static byte[] StringToByteArray(string str)
		{
			return Encoding.ASCII.GetBytes(str);
		}
	}
}
