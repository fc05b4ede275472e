// Stand-in for the card printer's driver bridge (the native/C++-CLI interface to the Windows
// printer driver: DEVMODE <-> XML conversion, ribbon selection and APDU passthrough). No such
// driver exists here, so it answers as a printer that is not connected.
using System;

namespace Garderio.PrinterSDK
{
    public class CPrinterDriverInterface
    {
        private readonly string m_printerName;

        public CPrinterDriverInterface(string printerName)
        {
            m_printerName = printerName;
        }

        /// <summary>No driver to ask: ribbon selection does not happen.</summary>
        public bool AutoRibbonSelect()
        {
            return false;
        }

        /// <summary>No driver to read the DEVMODE: nothing is written.</summary>
        public void DevmodeToXML(string strFileName, IntPtr hDevmode)
        {
        }

        /// <summary>No driver to read the DEVMODE: strXML is left as it is.</summary>
        public bool DevmodeToXMLEx(ref string strXML, IntPtr hDevmode)
        {
            return false;
        }

        /// <summary>No driver to fill the DEVMODE.</summary>
        public bool XMLToDevmode(string strFileName, IntPtr hDevmode)
        {
            return false;
        }

        /// <summary>No driver to fill the DEVMODE.</summary>
        public bool XMLToDevmodeEx(string strXML, IntPtr hDevmode)
        {
            return false;
        }

        /// <summary>No printer to send the APDU to: no reply (null).</summary>
        public byte[] PassthroughAPDU(byte[] sendBuffer, bool bHeader)
        {
            return null;
        }
    }
}
