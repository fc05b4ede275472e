// Stand-in for the card printer SDK's access to the Windows spooler (winspool printer data,
// driver name and port address of a printer queue). There is no spooler or printer queue here,
// so every query answers as for a printer that is not installed.
namespace Garderio.PrinterSDK
{
    public static class PrinterHelper
    {
        /// <summary>No printer queue: no data (null).</summary>
        public static string GetPrinterData(string printerName, string key, bool bRealTime, bool bDriverKey)
        {
            return null;
        }

        /// <summary>No printer queue: no data (null) and a length of 0.</summary>
        public static byte[] GetPrinterDataByteArray(string printerName, string key, bool bRealTime, bool bDriverKey, ref uint length)
        {
            length = 0;
            return null;
        }

        /// <summary>No printer queue: nothing can be stored.</summary>
        public static bool SetPrinterData(string printerName, string key, byte[] data)
        {
            return false;
        }

        /// <summary>No printer queue: no driver is installed for it (empty name).</summary>
        public static string GetDriverName(string printerName)
        {
            return string.Empty;
        }

        /// <summary>No printer queue: no port, so no address (null).</summary>
        public static string GetIPAddress(string printerName)
        {
            return null;
        }
    }
}
