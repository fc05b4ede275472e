using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Garderio.PrinterSDK
{
	/// <summary>
	/// This class provides methods for obtaining status about installed card
	/// printers.
	/// </summary>
	public class PrinterInfo : PrinterBase
	{
		private CPrinterDriverInterface m_pObj;
        private bool m_bDeleteCache = true;
		/// <summary>
		/// Laminator EEPROM ids are shifted by this amount so they cannot share a key with printer
		/// ids.
		/// </summary>
		internal const int LAMINATOR_EEPROM_OFFSET = 500;
		/// <summary>
		/// Replies to EEPROM queries are searched for this marker to find where the settings text
		/// begins.
		/// </summary>
		private readonly string m_cmdSuccess = "USR_CMD_SUCCESSFUL";

		//
		// Constructor
		//

		/// <summary>
		/// Constructor for the PrinterInfo class.
		/// </summary>
		/// <param name="printerName">Windows printer queue name of the
		/// installed printer.</param>
		public PrinterInfo(string printerName)
			: base(printerName)
		{
			m_pObj = null;
            m_bDeleteCache = true;
		}

		/// <summary>
		/// Creates the driver interface on first use.
		/// </summary>
		private void CreateDriverInterface()
		{
			// The driver interface is created once and reused by every later call on this
			// instance.
			if (m_pObj == null)
			{
				m_pObj = new CPrinterDriverInterface(m_printerName);
			}
		}

		//
		// Public Methods
		//

		/// <summary>
		/// Tells the printer to perform automatic ribbon selection which
		/// determines the correct ribbon type to use for printing based on
		/// the print job.
		/// </summary>
		/// <returns>True if successful; False otherwise</returns>
		public bool AutoRibbonSelect()
		{
			CreateDriverInterface();
			return m_pObj.AutoRibbonSelect();
		}

		/// <summary>
		/// Retrieves what the printer is currently doing.
		/// </summary>
        public CurrentActivity CurrentActivity()
        {
            CurrentActivity eReturn;
            string sStatus = PrinterHelper.GetPrinterData(m_printerName, "CurrentActivity", true, true);


            // A missing or empty value gives CurrentActivityUnknown.
            if (sStatus == null || sStatus.Length == 0)
            {
                eReturn = PrinterSDK.CurrentActivity.CurrentActivityUnknown; // Could not get printer info int.
            }
            else
            {
                try
                {
                    int x = Convert.ToInt32(sStatus);
                    // The cast keeps numbers that no enum member defines. Callers may receive
                    // values that are not listed.
                    eReturn = (PrinterSDK.CurrentActivity)x;
                }
                catch (FormatException)
                {
                    eReturn = PrinterSDK.CurrentActivity.CurrentActivityUnknown; // Could not convert into an enumerated type.
                }
            }

            return eReturn;
        }

		/// <summary>
		/// This function converts a valid printer DEVMODE structure into
		/// XML format.
		/// </summary>
		/// <param name="strFileName"></param>
		/// <param name="hDevmode"></param>
		/// <remarks>
		/// This function is not officially supported at this time.
		/// Continue using at your own risk.
		/// </remarks>
		public void DevmodeToXML(string strFileName, IntPtr hDevmode)
		{
			CreateDriverInterface();
			m_pObj.DevmodeToXML(strFileName, hDevmode);
		}

		/// <summary>
		/// This function converts an extended printer DEVMODE structure
		/// into an equivalent XML structure contained in a string object.
		/// </summary>
		/// <param name="strXML">Reference to a string that will contain the
		/// retrieved settings in XML format upon return.</param>
		/// <param name="hDevmode">Pointer to an extended printer
		/// DEVMODE structure to be converted into XML format.</param>
		/// <returns>True if successful; False otherwise</returns>
		/// <remarks>
		/// This function is not officially supported at this time.
		/// Continue using at your own risk.
		/// </remarks>
		public bool DevmodeToXMLEx(ref string strXML, IntPtr hDevmode)
		{
			CreateDriverInterface();
			return m_pObj.DevmodeToXMLEx(ref strXML, hDevmode);
		}

		/// <summary>
		/// This function will enable or disable the HDP5000's kiosk mode.
		/// </summary>
		/// <param name="bEnable">True to enable kiosk mode; False to disable
		/// kiosk mode.</param>
		/// <returns>True if successful; False otherwise</returns>
		/// <remarks>
		/// This function is not officially supported at this time.
		/// Continue using at your own risk.
		/// </remarks>
		public bool EnableKioskMode(bool bEnable)
		{
			byte[] bData = null;

			// Kiosk mode goes on and off with the fourth APDU byte, 1 for on and 0 for off. No
			// data is sent.
			if (bEnable == true)
			{
				bData = SendAPDU(0x04, 0x07, 0x0F, 0x01, 0, null);
			}
			else
			{
				bData = SendAPDU(0x04, 0x07, 0x0F, 0x00, 0, null);
			}

			// Only a null reply counts as failure. The content of the reply is not checked.
			if (bData == null)
				return false;

			return true;
		}

		/// <summary>
		/// Gets the manufacturer part number of the installed laminate from
		/// the printer's associated laminator device.
		/// </summary>
		/// <param name="module">Laminator module number (0-1).</param>
		public string LaminatePartNumber(int module)
		{
			string strData, strRegKey;
			
			// Any module number other than 0 reads the second laminator's data.
			if (module == 0)
			{
				strRegKey = "LaminateInfo_0";
			}
			else
			{
				strRegKey = "LaminateInfo_1";
			}

			strData = PrinterHelper.GetPrinterData(m_printerName, strRegKey, true, true);

			// A null or empty value is returned as it is, with no "(Unknown)" substitution.
			if (strData != null && strData.Length > 0)
			{
				int i = strData.IndexOf("PartNumber");
				// IndexOf finds the first occurrence of "PartNumber" anywhere in the string,
				// including inside longer keys. The +1 skips the '='. For "PartNumber=ABC;" this
				// yields ABC.
				strData = strData.Substring(i + ("PartNumber".Length + 1));
				// The value must be followed by ';'. Without one, IndexOf returns -1 and Substring
				// throws.
				i = strData.IndexOf(';');
				strData = strData.Substring(0, i);
			}

            return strData;
		}

		/// <summary>
		/// Gets the OEM part number of the installed laminate from the
		/// printer's associated laminator device.
		/// </summary>
		/// <param name="module">Laminator module number (0-1).</param>
		public string LaminateOEMPartNumber(int module)
		{
			string strData, strRegKey;

			if (module == 0)
			{
				strRegKey = "LaminateInfo_0";
			}
			else
			{
				strRegKey = "LaminateInfo_1";
			}

			strData = PrinterHelper.GetPrinterData(m_printerName, strRegKey, true, true);

			if (strData != null && strData.Length > 0)
			{
				int i = strData.IndexOf("OEMPartNumber");
				strData = strData.Substring(i + ("OEMPartNumber".Length + 1));
				i = strData.IndexOf(';');
				strData = strData.Substring(0, i);
			}

			return strData;
		}

		/// <summary>
		/// Gets the percent remaining of the installed laminate from the
		/// printer's associated laminator device.
		/// </summary>
		/// <param name="module">Laminator module number (0-1).</param>
		/// <returns></returns>
		public int LaminatePercentRemaining(int module)
		{
			string strData, strRegKey;
			int nRet;

			if (module == 0)
			{
				strRegKey = "LaminateInfo_0";
			}
			else
			{
				strRegKey = "LaminateInfo_1";
			}

			strData = PrinterHelper.GetPrinterData(m_printerName, strRegKey, true, true);

			// Missing data and non-numeric text both report 0, the same as an empty supply.
			if (strData == null || strData.Length == 0)
			{
				nRet = 0; // Could not get the printer status as an int.
			}
			else
			{
				int i = strData.IndexOf("PercentRemaining");
				strData = strData.Substring(i + ("PercentRemaining".Length + 1));
				i = strData.IndexOf(';');
				strData = strData.Substring(0, i);

				// Only FormatException is caught. Digits too large for an int throw
				// OverflowException out of this method.
				try
				{
					nRet = Convert.ToInt32(strData);
				}
				catch (FormatException)
				{
					nRet = 0; // Could not convert into an int.
				}
			}

			return nRet;
		}

		/// <summary>
		/// Gets the serial number of the installed laminate from the printer's
		/// associated laminator device.
		/// </summary>
		/// <param name="module">Laminator module number (0-1).</param>
		/// <returns></returns>
		public string LaminateSerialNumber(int module)
		{
			string strData, strRegKey;

			if (module == 0)
			{
				strRegKey = "LaminateInfo_0";
			}
			else
			{
				strRegKey = "LaminateInfo_1";
			}

			strData = PrinterHelper.GetPrinterData(m_printerName, strRegKey, true, true);

			if (strData != null && strData.Length > 0)
			{
				int i = strData.IndexOf("SerialNum");
				strData = strData.Substring(i + ("SerialNum".Length + 1));
				i = strData.IndexOf(';');
				strData = strData.Substring(0, i);
			}

			return strData;
		}

        /// <summary>
        /// Returns if you are monitoring a printer/laminator status.
        /// </summary>
        /// <param name="eMonStatus">Status type to turn on/off for monitoring.</param>
        /// <returns>True if successful; False otherwise.</returns>
        public bool GetMonitorStatus(StatusMonitorItems eMonStatus)
        {
            string strRegKey;
            string strValues;
            bool bReturn = true;

            switch (eMonStatus)
            {
                case (StatusMonitorItems.LowRibbon):
                    strRegKey = "LowRibbon";
                    break;
                case (StatusMonitorItems.LowFilm):
                    strRegKey = "LowFilm";
                    break;
                case (StatusMonitorItems.LowLaminate):
                // LowLaminate and LowLaminate1 share one stored key, so the two always read the
                // same.
                case (StatusMonitorItems.LowLaminate1):
                    strRegKey = "LowLaminate";
                    break;
                case (StatusMonitorItems.CleanPrinter):
                    strRegKey = "CleanPrinter";
                    break;
                case (StatusMonitorItems.PrinterError):
                    strRegKey = "PrinterError";
                    break;
                case (StatusMonitorItems.PasswordPrompt):
                    strRegKey = "PasswordPrompt";
                    break;
                default:
                    strRegKey = null;
                    break;
            }

            if (strRegKey == null)
            {
                bReturn = false;
            }
            else
            {
                strValues = PrinterHelper.GetPrinterData(m_printerName, "Monitoring", false, false);
                // A missing "Monitoring" value or a missing key both mean monitoring is on.
                if (strValues == null)
                {
                    bReturn = true; // As of 5.0.4.0 monitoring is on by default.
                }
                else
                {
                    if (!strValues.Contains(strRegKey))
                    {
                        bReturn = true; // As of 5.0.4.0 monitoring is on by default.
                    }
                    else
                    {
                        try
                        {
                            // Look for the on response, otherwise default to off.
                            int i = strValues.IndexOf(strRegKey);
                            // The skip of the key's length plus one steps over the '=' after the
                            // key. For "LowRibbon=0;" the next character is '0'.
                            strValues = strValues.Substring(i + (strRegKey.Length + 1));
                            strValues = strValues.Substring(0, 1);
                            // Any character other than '0' leaves monitoring reported as on.
                            if (strValues.Contains("0"))
                                bReturn = false;
                        }
                        catch
                        {
                            // A key found at the very end of the string makes Substring throw.
                            // That case is reported as on.
                            bReturn = true;
                        }
                    }
                }
            } // if we have a valid strRegKey.

            return bReturn;
        }

        /// <summary>
        /// Sets the printer/laminator monitoring status to notify the user.
        /// </summary>
        /// <param name="bMonitor">True to set monitoring on; False to set monitoring off.</param>
        /// <param name="eMonStatus">Status type to turn on/off for monitoring.</param>
        /// <returns>True if successful; False otherwise.</returns>
        public bool SetMonitorStatus(bool bMonitor, StatusMonitorItems eMonStatus)
        {
            string strMonitorValues = null;
            string strRegKey;
            string strValues;
            bool bReturn = true;

            switch (eMonStatus)
            {
                case (StatusMonitorItems.LowRibbon):
                    strRegKey = "LowRibbon";
                    break;
                case (StatusMonitorItems.LowFilm):
                    strRegKey = "LowFilm";
                    break;
                case (StatusMonitorItems.LowLaminate):
                // Setting either laminate item changes the one "LowLaminate" entry for both
                // modules.
                case (StatusMonitorItems.LowLaminate1):
                    strRegKey = "LowLaminate";
                    break;
                case (StatusMonitorItems.CleanPrinter):
                    strRegKey = "CleanPrinter";
                    break;
                case (StatusMonitorItems.PrinterError):
                    strRegKey = "PrinterError";
                    break;
                case (StatusMonitorItems.PasswordPrompt):
                    strRegKey = "PasswordPrompt";
                    break;
                default:
                    strRegKey = null;
                    break;
            }

            if (strRegKey == null)
            {
                bReturn = false;
            }
            else
            {
                strValues = PrinterHelper.GetPrinterData(m_printerName, "Monitoring", false, false);
                if (strValues == null)
                {
                    // With nothing stored yet, the new string holds only this entry, for example
                    // "LowRibbon=1;".
                    strMonitorValues = strRegKey;
                    if (bMonitor)
                    {
                        strMonitorValues += "=1;";
                    }
                    else
                    {
                        strMonitorValues += "=0;";
                    }
                }
                else
                {
                    strMonitorValues = strValues;
                    if (!strMonitorValues.Contains(strRegKey))
                    {
                        // The entry is appended straight after the existing text. The stored
                        // string must already end in ';' or the entries run together.
                        strMonitorValues += strRegKey;
                        if (bMonitor)
                        {
                            strMonitorValues += "=1;";
                        }
                        else
                        {
                            strMonitorValues += "=0;";
                        }
                    }
                    else
                    {
                        if (bMonitor)
                        {
                            // Only an exact "Key=0" or "Key=1" is flipped. Other stored forms of
                            // the key are left unchanged.
                            strMonitorValues = strMonitorValues.Replace(strRegKey + "=0", strRegKey + "=1");
                        }
                        else
                        {
                            strMonitorValues = strMonitorValues.Replace(strRegKey + "=1", strRegKey + "=0");
                        }
                    }
                }
            } // if we have a valid strRegKey.

            if (bReturn)
            {
                // The full string is written back, including the entries for the other items.
                byte[] regData = StringManipulation.StringToByteArray(strMonitorValues);
                if (!PrinterHelper.SetPrinterData(m_printerName, "Monitoring", regData))
                    bReturn = false;
            }


            return bReturn;
        }

		/// <summary>
		/// Passes a byte array through to the printer via the UMD DLL's
		/// PassthroughAPDU function.
		/// </summary>
		/// <param name="sendBuffer">Byte array to pass to
		/// PassthroughAPDU.</param>
		/// <returns>Byte array returned from PassthroughAPDU upon success; 
		/// Null otherwise.</returns>
		/// <remarks>
		/// See section 6 - "API for Allow Utility Commands" of the SDK Reference
		/// Manual for valid APDU data.
		/// </remarks>
		public byte[] Passthrough(byte[] sendBuffer)
		{
			byte[] bHandle = null;

			CreateDriverInterface();
			// The caller's buffer is sent as given, with no header added.
			bHandle = m_pObj.PassthroughAPDU(sendBuffer, false);

			return bHandle;
		}

		/// <summary>
		/// Gets the printer's error status.
		/// </summary>
		/// <returns>One of the values of the PrinterError enumerated type.</returns>
		/// <remarks>
		/// The PrinterError enumerated type contains values that directly
		/// correspond to the printer status returned in REG_PrinterStatus.
		/// </remarks>
		public PrinterError PrinterError()
		{
			string strRegKey = "PrinterError";
			string strStatus = PrinterHelper.GetPrinterData(m_printerName, strRegKey, true, true);
			PrinterError ePrinterError;

			if (strStatus == null || strStatus.Length == 0)
			{
				ePrinterError = PrinterSDK.PrinterError.PrinterErrorUnknown; // Could not get the printer status as an int.
			}
			else
			{
				try
				{
					int nPrinterStatus = Convert.ToInt32(strStatus);
					// The cast keeps numbers that no enum member defines, so callers may receive
					// unlisted values.
					ePrinterError = (PrinterSDK.PrinterError)nPrinterStatus;
				}
				catch (FormatException)
				{
					ePrinterError = PrinterSDK.PrinterError.PrinterErrorUnknown; // Could not convert into an enumerated type.
				}
			}

			return ePrinterError;
		}

		/// <summary>
		/// Gets the printer's error status.
		/// </summary>
		/// <returns>One of the values of the PrinterError enumerated type.</returns>
		/// <remarks>
		/// The PrinterError enumerated type contains values that directly
		/// correspond to the printer status returned in RegKey_PrinterStatus.
		/// </remarks>
		public PrinterError PrinterErrorEx()
		{
			string strRegKey = "PrinterError";
			string strStatus = PrinterHelper.GetPrinterData(m_printerName, strRegKey,  true, true);
			PrinterError ePrinterError;

			if (strStatus == null || strStatus.Length == 0)
			{
				ePrinterError = PrinterSDK.PrinterError.PrinterErrorUnknown; // Could not get the printer status as an int.
			}
			else
			{
				try
				{
					// This is the same lookup as PrinterError(), on the same key.
					int nPrinterStatus = Convert.ToInt32(strStatus);
					ePrinterError = (PrinterSDK.PrinterError)nPrinterStatus;
				}
				catch (FormatException)
				{
					ePrinterError = PrinterSDK.PrinterError.PrinterErrorUnknown; // Could not convert into an enumerated type.
				}
			}

			return ePrinterError;
		}

		/// <summary>
		/// Sends an APDU to the printer.
		/// </summary>
		/// <param name="iClass">CLA or class byte.</param>
		/// <param name="iInstruction">INS or instruction byte.</param>
		/// <param name="iArg1">P1, the first argument byte.</param>
		/// <param name="iArg2">P2, the second argument byte.</param>
		/// <param name="iLength">LD or length of data byte or parameter length byte.</param>
		/// <param name="bData">An APDU's data buffer.</param>
		/// <returns>
		/// Byte array containing APDU returned by the printer. Null if this fails.
		/// </returns>
		/// <remarks>
		/// This function is not officially supported at this time.
		/// Continue using at your own risk.
		/// </remarks>
		public byte[] SendAPDU(int iClass, int iInstruction, int iArg1, int iArg2, int iLength, byte[] bData)
		{
            // The packet is the 20-byte header (five 4-byte fields), then 4 more bytes, then
            // iLength data bytes. For iLength = 3 that is 20 + 4 + 3 = 27 bytes, with the data
            // starting at offset 24.
            byte[] bHandle = null;
            SUtilCmdHdr pHeader = new SUtilCmdHdr();

			int structSize = Marshal.SizeOf(pHeader);
			byte[] rByte = new byte[structSize + iLength + 4];

			pHeader.uiCla = (uint)iClass;
			pHeader.uiIns = (uint)iInstruction;
			pHeader.uiP1 = (uint)iArg1;
			pHeader.uiP2 = (uint)iArg2;
			pHeader.uiLd = (uint)iLength;

			IntPtr intStructPtr = Marshal.AllocHGlobal(structSize);
			// The header is marshalled to unmanaged memory so that the bytes copied into rByte
			// follow the native struct layout, not the managed one.
			Marshal.StructureToPtr(pHeader, intStructPtr, true);
			Marshal.Copy(intStructPtr, rByte, 0, structSize);
			Marshal.FreeHGlobal(intStructPtr);

			if (iLength != 0)
			{
				// The data goes after the 4 bytes that follow the header, not directly after it.
				// bData must hold at least iLength bytes whenever iLength is not zero. When
				// iLength is zero, bData is never read and may be null.
				bData.CopyTo(rByte, structSize + 4);
			}

			CreateDriverInterface();
			// Packets built here pass true as the second argument. The raw Passthrough method
			// passes false.
			bHandle = m_pObj.PassthroughAPDU(rByte, true);

            return bHandle;
		}

        /// <summary>
        /// Sets the display on front of the printer to a message.
        /// (Only 5000 printers support this command, not 8000 printers)
        /// </summary>
        /// <param name="strLCDText">String to be displayed.</param>
        /// <returns>True if successful; False otherwise</returns>
        public bool SetLCDMessage(string strLCDText)
        {
            byte[] rByte = StringManipulation.StringToByteArray(strLCDText);

            // Create the SUtilCmdHdr structure
            SUtilCmdHdr pHeader = new SUtilCmdHdr();
            pHeader.uiCla = 9;
            pHeader.uiIns = 3;
            pHeader.uiP1 = 0;
            pHeader.uiP2 = 1;
            // The length field counts characters, not bytes.
            pHeader.uiLd = (uint)strLCDText.Length;

            //Create a byte array for the data, calculate what the size should be
            int structSize = Marshal.SizeOf(pHeader);

            // Here the text follows the header directly, with no 4-byte gap as in SendAPDU. The
            // buffer is header size plus text length.
            byte[] bData = new byte[structSize + strLCDText.Length];

            IntPtr intStructPtr = Marshal.AllocHGlobal(structSize + strLCDText.Length);
            Marshal.StructureToPtr(pHeader, intStructPtr, true);


            if (strLCDText.Length != 0)
            {
                // The text and the header fill separate ranges of bData, so it does not matter
                // which is copied first.
                rByte.CopyTo(bData, structSize);
            }

            // Use the Marshal.Copy() method to copy the unmanaged structure into the managed byte array in the next place.
            Marshal.Copy(intStructPtr, bData, 0, structSize);
            Marshal.FreeHGlobal(intStructPtr);

            //Send the APDU
            CreateDriverInterface();
            byte[] bHandle = m_pObj.PassthroughAPDU(bData, true);
            if (bHandle == null)
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// This function is used to simulate which button was pressed on the
		/// control panel of the printer.
		/// (Only 5000 printers support this command, not 8000 printers)
		/// </summary>
		/// <param name="button">Selected button to simulate.</param>
		/// <returns>True if successful; False otherwise</returns>
		/// <remarks>
		/// This function is not officially supported at this time.
		/// Continue using at your own risk.
		/// </remarks>
		public bool SimulateButtonPress(SimulateButtonPress button)
		{
			string strRegKey = "SimulateButtonPress";
			// The button number is added to the key, for example "SimulateButtonPress/2". Reading
			// that key is what issues the request.
			strRegKey += "/" + ((int)button).ToString();

			string strVal = PrinterHelper.GetPrinterData(m_printerName, strRegKey, true, true);

            // Any non-empty reply counts as success. The reply text itself is not checked.
            if (string.IsNullOrEmpty(strVal))
                return false;

			return true;
		}

		/// <summary>
		/// Returns the last known status for the specified station.
		/// (Only 5000 printers support this command, not 8000 printers)
		/// </summary>
		/// <param name="station"></param>
		/// <returns></returns>
		public StationStatus StationStatus(Station station)
		{
			string strRegKey = "StationStatus";
			// The station number is added to the key, for example "StationStatus/1".
			strRegKey += "/" + ((int)station).ToString();

			string strVal = PrinterHelper.GetPrinterData(m_printerName, strRegKey, true, true);

			StationStatus eStationStatus;

			// No data and non-numeric data are both reported as StationNotSupported.
			if (strVal == null || strVal.Length == 0)
			{
				eStationStatus = PrinterSDK.StationStatus.StationNotSupported;
			}
			else
			{
				try
				{
					int nStationStatus = Convert.ToInt32(strVal);
					eStationStatus = (PrinterSDK.StationStatus)nStationStatus;
				}
				catch (FormatException)
				{
					eStationStatus = PrinterSDK.StationStatus.StationNotSupported;
				}
			}

			return eStationStatus;
		}

		/// <summary>
		/// This function converts a valid XML file containing printer
		/// settings into the equivalent printer DEVMODE structure.
		/// </summary>
		/// <param name="strFileName"></param>
		/// <param name="hDevmode"></param>
		/// <returns>True if successful; False otherwise</returns>
		/// <remarks>
		/// This function is not officially supported at this time.
		/// Continue using at your own risk.
		/// </remarks>
		public bool XMLToDevmode(string strFileName, IntPtr hDevmode)
		{
			CreateDriverInterface();
			return m_pObj.XMLToDevmode(strFileName, hDevmode);
		}

		/// <summary>
		/// This function converts an XML structure contained in a string object
		/// into the equivalent printer DEVMODE structure.
		/// </summary>
		/// <param name="strXML">String containing settings in XML format.</param>
		/// <param name="hDevmode">Pointer to a printer
		/// DEVMODE structure. The DEVMODE structure must have already
		/// been allocated with sufficient memory by the caller.</param>
		/// <returns>True if successful; False otherwise</returns>
		/// <remarks>
		/// This function is not officially supported at this time.
		/// Continue using at your own risk.
		/// </remarks>
		public bool XMLToDevmodeEx(string strXML, IntPtr hDevmode)
		{
			CreateDriverInterface();
			return m_pObj.XMLToDevmodeEx(strXML, hDevmode);
		}

        /// <summary>
        /// Gets the total number of cards printed since the hardware was manufactured.
        /// Please note that this number CANNOT be reset through software control.
        /// </summary>
        /// <returns>Integer indicating the number of cards printed since the printer left the factory.</returns>
        public int CardCount
        {
            get
            {
                int nRet;
                string strCardCount = PrinterHelper.GetPrinterData(m_printerName, "CardCount", true, true);

                // A missing count and a non-numeric count are both reported as 0.
                if (strCardCount == null || strCardCount.Length == 0)
                {
                    nRet = 0; // Could not get the printer status as an int.
                }
                else
                {
                    try
                    {
                        nRet = Convert.ToInt32(strCardCount);
                    }
                    catch (FormatException)
                    {
                        nRet = 0; // Could not convert into an int.
                    }
                }

                return nRet;
            }
        }

        //
		// Registry Methods
		//

        /// <summary>
        /// EEPROM Gets the current settings for the printer.
        /// </summary>
        private bool GetEepromCurrentValues(out Dictionary<int, string> curValues)
        {
            bool retOK = true;
            curValues = null;

            byte[] bData = null;

            string data = PrinterHelper.GetPrinterData(m_printerName, "GetCurrentSettings", true, true);

            if (!string.IsNullOrEmpty(data))
            {
                curValues = new Dictionary<int, string>();
                string[] valPairs = data.Split('\n');
                foreach (string pair in valPairs)
                {
                    string[] eachPair = pair.Split(',');
                    if (eachPair.Length > 1)
                    {
                        // Each line is "id,value". Lines without a comma, including the empty
                        // piece after a trailing newline, are skipped. A non-numeric id throws out
                        // of Convert.ToInt32.
                        curValues.Add(Convert.ToInt32(eachPair[0]), eachPair[1]);
                    }
                }
            }
            else
            {
                retOK = false;
            }

            // If we have a laminator, also query that.
			if (retOK && this.HasLamination)
			{
				bData = SendAPDU(0x13, 0xE, 0, 0, 0, null);
				if (bData != null && bData.Length != 0)
				{
					//This is the length of the "message" we are looking for in the APDU \0 terminator.
					byte[] cmdSuccess = Encoding.ASCII.GetBytes(this.m_cmdSuccess);

					for (int i = 0; i < bData.Length; i++)
					{
						//See if this byte is the one.
						if (bData.Skip(i).Take(cmdSuccess.Length).SequenceEqual(cmdSuccess))
						{
							//Now we have to convert to an offset, rather than an index.
							int strOffset = i + 6 + cmdSuccess.Length;

							//Create a smaller array to avoid the leading junk, and trailing trash.
							string cleanDataStr = Encoding.ASCII.GetString(bData, strOffset, bData.Length - (strOffset + 3));

							//Now split on \n
							string[] eachSetting = cleanDataStr.Split('\n');
							foreach (string eachOne in eachSetting)
							{
								string[] iVector = eachOne.Split(',');

								if (iVector.Length > 1)
								{
									// Make sure we don't collide with Printer IDs.
									curValues.Add(Convert.ToInt32(iVector[0]) + LAMINATOR_EEPROM_OFFSET, iVector[1]);
								}
							}

							break; //...as soon as this has been find.
						}
					}
				}

			}

            return retOK;
        }


        //EEPROM Gets the setting names for the printer.
        private bool GetEepromSettingNames(out Dictionary<int, string> stringMap)
        {
            bool retOK = true;
            stringMap = null;

			byte[] bData = null;

            string data = PrinterHelper.GetPrinterData(m_printerName, "GetSettingStrings", true, true);

            if (!string.IsNullOrEmpty(data))
            {
                stringMap = new Dictionary<int, string>();

                string[] nameVals = data.Split('\n');

                foreach (string nameVal in nameVals)
                {
                    string[] eachNV = nameVal.Split(',');

                    if (eachNV.Length > 1)
                    {
                        // Names are stored with every double quote removed, so "Speed" becomes
                        // Speed.
                        stringMap.Add(Convert.ToInt32(eachNV[0]), eachNV[1].Replace("\"", ""));
                    }
                }
            }
            else
            {
                retOK = false;
            }


			if (retOK && this.HasLamination)
            {
				bData = SendAPDU(0x13, 0x12, 0, 0, 0, null);
				if (bData != null && bData.Length != 0)
				{
					//This is the length of the "message" we are looking for in the APDU \0 terminator.
					byte[] cmdSuccess = Encoding.ASCII.GetBytes(this.m_cmdSuccess);

					for (int i = 0; i < bData.Length; i++)
					{
						//See if this byte is the one.
						if (bData.Skip(i).Take(cmdSuccess.Length).SequenceEqual(cmdSuccess))
						{
							//Now we have to convert to an offset, rather than an index.
							int strOffset = i + 6 + cmdSuccess.Length;

							//Create a smaller array to avoid the leading junk, and trailing trash.
							string cleanDataStr = Encoding.ASCII.GetString(bData, strOffset, bData.Length - (strOffset + 3));

							//Now split on \n
							string[] eachSetting = cleanDataStr.Split('\n');
							foreach (string eachOne in eachSetting)
							{
								string[] iVector = eachOne.Split(',');

								if (iVector.Length > 1)
								{
									// Laminator names get the same +500 shift as their current
									// values, so the ids line up when the two are combined.
									stringMap.Add(Convert.ToInt32(iVector[0]) + LAMINATOR_EEPROM_OFFSET, iVector[1].Replace("\"", ""));
								}
							}

							break; //...as soon as this has been found.
						}
					}

				}


            }


            return retOK;
        }

        //EEPROM Gets the default, maximum and minimum values for the printer.
        private bool GetEepromDefaultsAndRanges(out Dictionary<int, string> defaultValues, out Dictionary<int, string> maxValues, out Dictionary<int, string> minValues)
        {
            bool retOK = true;
            defaultValues = null;
            maxValues = null;
            minValues = null;

            // When the printer query returns nothing, all three dictionaries stay null.
            byte[] bData = SendAPDU(0x04, 0x13, 0, 0, 0, null);
            if (bData == null || bData.Length == 0)
                retOK = false;
            else
            {
                defaultValues = new Dictionary<int, string>();
                maxValues = new Dictionary<int, string>();
                minValues = new Dictionary<int, string>();

                //This is the length of the "message" we are looking for in the APDU \0 terminator.
                byte[] cmdSuccess = Encoding.ASCII.GetBytes(this.m_cmdSuccess);

                for (int i = 0; i < bData.Length; i++)
                {
                    //See if this byte is the one.
                    if (bData.Skip(i).Take(cmdSuccess.Length).SequenceEqual(cmdSuccess))
                    {
                        //Now we have to convert to an offset, rather than an index.
                        int strOffset = i + 6 + cmdSuccess.Length;

                        //Create a smaller array to avoid the leading junk, and trailing trash.
                        string cleanDataStr = Encoding.ASCII.GetString(bData, strOffset, bData.Length - (strOffset + 3));

                        //Now split on \n
                        string[] eachSetting = cleanDataStr.Split('\n');
                        foreach (string eachOne in eachSetting)
                        {
                            string[] iVector = eachOne.Split(',');

                            // Each line is "id,min,max,default". Lines with fewer than four fields
                            // are ignored. For "7,0,10,5" the min is 0, the max is 10 and the
                            // default is 5.
                            if (iVector.Length > 3)
                            {
                                // Min (index 1)
                                minValues.Add(Convert.ToInt32(iVector[0]), iVector[1]);
                                // Max (index 2)
                                maxValues.Add(Convert.ToInt32(iVector[0]), iVector[2]);
                                // Default (index 3)
                                defaultValues.Add(Convert.ToInt32(iVector[0]), iVector[3]);
                            }
                        }

                        break; //...as soon as this has been find.
                    }
                }

                // This is only reached after the printer reply was handled. A failed laminator
                // query sets the result to false but keeps the printer entries already added.
                if (retOK && this.HasLamination)
                {
                    bData = SendAPDU(0x13, 0x13, 0, 0, 0, null);
                    if (bData == null || bData.Length == 0)
                        retOK = false;
                    else
                    {
                        //This is the length of the "message" we are looking for in the APDU \0 terminator.
                        cmdSuccess = Encoding.ASCII.GetBytes(this.m_cmdSuccess);

                        for (int i = 0; i < bData.Length; i++)
                        {
                            //See if this byte is the one.
                            if (bData.Skip(i).Take(cmdSuccess.Length).SequenceEqual(cmdSuccess))
                            {
                                //Now we have to convert to an offset, rather than an index.
                                int strOffset = i + 6 + cmdSuccess.Length;

                                //Create a smaller array to avoid the leading junk, and trailing trash.
                                string cleanDataStr = Encoding.ASCII.GetString(bData, strOffset, bData.Length - (strOffset + 3));

                                //Now split on \n
                                string[] eachSetting = cleanDataStr.Split('\n');
                                foreach (string eachOne in eachSetting)
                                {
                                    string[] iVector = eachOne.Split(',');

                                    if (iVector.Length > 3)
                                    {
                                        // Min (index 1)
                                        minValues.Add(Convert.ToInt32(iVector[0]) + LAMINATOR_EEPROM_OFFSET, iVector[1]);
                                        // Max (index 2)
                                        maxValues.Add(Convert.ToInt32(iVector[0]) + LAMINATOR_EEPROM_OFFSET, iVector[2]);
                                        // Default (index 3)
                                        defaultValues.Add(Convert.ToInt32(iVector[0]) + LAMINATOR_EEPROM_OFFSET, iVector[3]);
                                    }
                                }

                                break; //...as soon as this has been find.
                            }
                        }
                    }

                }


            }


            return retOK;
        }

        //Combines the hashmaps into string.
        private string CombineIntoEepromString(Dictionary<int, string> settingNames, Dictionary<int, string> curValues, Dictionary<int, string> maxValues, Dictionary<int, string> minValues)
        {
            string retString = string.Empty;

            //Setting the out params.
            foreach (int settingIndex in settingNames.Keys)
            {
                string settingName;
                string settingValue;
                string minValue;
                string maxValue;

                if (settingNames.TryGetValue(settingIndex, out settingName))
                {
                    if (curValues.TryGetValue(settingIndex, out settingValue))
                    {
                        if (maxValues.TryGetValue(settingIndex, out maxValue))
                        {
                            if (minValues.TryGetValue(settingIndex, out minValue))
                            {
                                // Each setting is written as "Name=value,min,max,1;". For example:
                                // Speed=5,0,10,1;
                                retString += settingName + "=" + settingValue + "," + minValue + "," + maxValue + ",1;";
                            }
                            else
                            {
                                // When only the min is missing, its slot reads "(No Min)" and the
                                // max is still written.
                                retString += settingName + "=" + settingValue + "," + "(No Min)" + "," + maxValue + ",1;";
                            }
                        }
                        else
                        {
                            // When the max is missing, both range slots get placeholders even if a
                            // min exists.
                            retString += settingName + "=" + settingValue + "," + "(No Min)" + "," + "(No Max)" + ",1;";
                        }
                    }
                    else
                    {
                        retString += settingName + "=" + "(No Value)" + "," + "(No Min)" + "," + "(No Max)" + ",1" + ";";
                    }
                }
                else
                {
                    retString += "(No Name)" + "=" + "(No Value)" + "," + "(No Min)" + "," + "(No Max)" + ",1" + ";";
                }

             }

            return retString;
        }

        //Parses a settings string into names and values.
        private bool ParseIntoUpdatedValues(byte[] theData, out Dictionary<int, string> updatedNames, out Dictionary<int, string> updatedValues)
        {
            bool retOK = true;
            updatedNames = new Dictionary<int, string>();
            updatedValues = new Dictionary<int, string>();

            //First read raw bytes into a string.
            string dataString = System.Text.Encoding.ASCII.GetString(theData);

            // Split into name values on ';'
            string[] eachNameVal = dataString.Split(';');

            // The index counts every ';'-separated piece, empty ones included. An entry's index is
            // therefore its position in the split, not a setting id.
            int settingIndex = 0;
            foreach (string nameVal in eachNameVal)
            {
                //Skip empty lines (i.e. we didn't see a ; followed by CR.
                if (nameVal.Length == 0)
                {
                    ++settingIndex;
                    continue;
                }
                    
                //Split name=value
                string[] nameandVals = nameVal.Split('=');
                // Each piece must contain '='. Without it, nameandVals[1] throws.
                updatedNames.Add(settingIndex, nameandVals[0]);

                string[] splitValues = nameandVals[1].Split(',');
                // Only the first comma field after '=' is kept as the new value. "Speed=5,0,10,1"
                // gives the value 5, and the min, max and flag fields are dropped.
                updatedValues.Add(settingIndex, splitValues[0]);

                //Next index
                ++settingIndex;
            }

            return retOK;
        }

        //Sends any new values to the EEpromm Registry.
        private bool SendUpdatedValues(Dictionary<int, string> settingCurrentNames, Dictionary<int, string> settingCurrentValues, Dictionary<int, string> settingUpdatedNames, Dictionary<int, string> settingUpdatedValues)
        {
            bool retOK = true;

            // Entries are matched by name, not by index. The parse index and the setting id are
            // unrelated.
            foreach (var eachUpdatedName in settingUpdatedNames)
            {
                int settingIndex = eachUpdatedName.Key;

                string updatedValue;
                settingUpdatedValues.TryGetValue(settingIndex, out updatedValue);

                foreach (var eachCurrentName in settingCurrentNames)
                {
                    //Replace settingIndex with currentName key.
                    settingIndex = eachCurrentName.Key;

                    //Grab the current value to compare with the updated value.
                    string curValue;
                    settingCurrentValues.TryGetValue(settingIndex, out curValue);

                    if (eachCurrentName.Value == eachUpdatedName.Value)
                    {
                        //4 SetOnePrinterSetting - HDP5000 5000 only
                        //Check to see if the values are different...
                        if (curValue != updatedValue)
                        {
                            byte[] stringKeyBytes = Encoding.ASCII.GetBytes(settingIndex.ToString());
                            byte[] updatedValueBytes = Encoding.ASCII.GetBytes(updatedValue);

                            // The payload is ASCII "id,value". Id 12 with value 5 gives the 4
                            // bytes of "12,5".
                            byte[] bData = new byte[stringKeyBytes.Length + updatedValueBytes.Length + 1];

                            stringKeyBytes.CopyTo(bData, 0);
                            bData[stringKeyBytes.Length] = (byte)',';
                            updatedValueBytes.CopyTo(bData, stringKeyBytes.Length + 1);

                            // The result of each send is ignored, so the method's return value
                            // does not reflect device failures.
                            SendAPDU(0x04, 0x0F, 0, 0, bData.Length, bData);
                        }

                        // Only the first setting with a matching name is updated.
                        break;
                    } //We have found the index to be the same in both name and value arrays.

                } // foreach currentname

            }

            return retOK;
        }

        /// <summary>
        /// Gets the printer's current settings stored in EEPROM memory.
        /// </summary>
        public string CurrentEEPROMSettings
        {
            get
            {
                string retStr = null;
				// The HDP6600 check chooses between building the string from the device EEPROM
				// queries and reading the "CurrentSettings" key.
				string driverName = PrinterHelper.GetDriverName(m_printerName);
                // The read path checks for the full driver name "HDP6600 Card Printer". The write
                // and default paths only check for "HDP6".
                if (driverName.Contains("HDP6600 Card Printer"))
                {
                    //True indicates a current value, false default.
                    Dictionary<int, string> curValues;
                    // The return values of the three queries are not checked here. Their
                    // dictionaries are passed on to CombineIntoEepromString only when none is null.
                    GetEepromCurrentValues(out curValues);

                    Dictionary<int, string> settingNames = null; //an index and it's corresponding string in the array.
                    GetEepromSettingNames(out settingNames);

                    //Next get the Min and Max values
                    Dictionary<int, string> maxValues; //an index and it's corresponding string in the array.
                    Dictionary<int, string> minValues; //an index and it's corresponding string in the array.
                    Dictionary<int, string> unusedValues;
                    GetEepromDefaultsAndRanges(out unusedValues, out maxValues, out minValues);

                    // The fields come out as value, min, max. This matches the order
                    // CombineIntoEepromString writes them.
                    if (settingNames != null && curValues != null && maxValues != null && minValues != null)
                        retStr = CombineIntoEepromString(settingNames, curValues, maxValues, minValues);
                }
                else
                {
                    retStr = PrinterHelper.GetPrinterData(m_printerName, "CurrentSettings", true, true);
                }
                return retStr;
            }
            set
            {
                string driverName = PrinterHelper.GetDriverName(m_printerName);
                // The value is encoded as ASCII. It must use the "Name=value,...;" form that the
                // getter produces.
                byte[] regData = Encoding.ASCII.GetBytes(value);
                if (driverName.Contains("HDP6"))
                {
                    //True indicates a current value, false default.
                    Dictionary<int, string> curValues;
                    GetEepromCurrentValues(out curValues);

                    Dictionary<int, string> settingNames = null; //an index and it's corresponding string in the array.
                    GetEepromSettingNames(out settingNames);

                    //Now parse into new values
                    Dictionary<int, string> settingUpdatedNames;
                    Dictionary<int, string> settingUpdatedValues;
                    ParseIntoUpdatedValues(regData, out settingUpdatedNames, out settingUpdatedValues);

                    //Finally do the inevitable and send only different names to eeprom.
                    if (settingNames != null)
                        SendUpdatedValues(settingNames, curValues, settingUpdatedNames, settingUpdatedValues);
                }
                else
                {
                    PrinterHelper.SetPrinterData(m_printerName, "CurrentSettings", regData);
                    // After the settings are stored, the "InitializeSettings/<queue name>" key is
                    // read. The result of that read is discarded.
                    string registryKey = "InitializeSettings/" + m_printerName;
                    PrinterHelper.GetPrinterData(m_printerName, registryKey, true, true);
                }
            }
        }

        /// <summary>
        /// Gets the printer's default settings stored in EEPROM memory.
        /// </summary>
        public string DefaultEEPROMSettings
        {
            get
            {
                string retStr = null;
				string driverName = PrinterHelper.GetDriverName(m_printerName);
                if (driverName.Contains("HDP6"))
                {
                    //True indicates a current value, false default.
                    Dictionary<int, string> curValues;
                    GetEepromCurrentValues(out curValues);

                    Dictionary<int, string> settingNames = null; //an index and it's corresponding string in the array.
                    GetEepromSettingNames(out settingNames);

                    Dictionary<int, string> defaultValues; //an index and it's corresponding string in the array.
                    Dictionary<int, string> maxValues; //an index and it's corresponding string in the array.
                    Dictionary<int, string> minValues; //an index and it's corresponding string in the array.
                    GetEepromDefaultsAndRanges(out defaultValues, out maxValues, out minValues);

                    // The default values go in the value position, so the output has the same
                    // layout as CurrentEEPROMSettings.
                    if (settingNames != null && defaultValues != null && maxValues != null && minValues != null)
                        retStr = CombineIntoEepromString(settingNames, defaultValues, maxValues, minValues);
                }
                else
                {
                    retStr = PrinterHelper.GetPrinterData(m_printerName, "DefaultSettings", true, true);
                }
                return retStr;
            }
        }

        /// <summary>
        /// Gets the manufacturer part number of the installed ribbon from
        /// the printer's memory.
        /// </summary>
        public string FilmOEMPartNumber
        {
            get
            {
                string strData = PrinterHelper.GetPrinterData(m_printerName, "FilmInfo", true, true);

                // Missing film data is returned as null or empty, not "(Unknown)".
                if (strData != null && strData.Length > 0)
                {
                    int i = strData.IndexOf("OEMPartNumber");
                    strData = strData.Substring(i + ("OEMPartNumber".Length + 1));
                    i = strData.IndexOf(';');
                    strData = strData.Substring(0, i);
                }

                return strData;
            }
        }

        /// <summary>
        /// Gets the part number of the currently installed dye film.
        /// </summary>
        public string FilmPartNumber
        {
            get
            {
                string strData = PrinterHelper.GetPrinterData(m_printerName, "FilmInfo", true, true);

                if (strData != null && strData.Length > 0)
                {
                    int i = strData.IndexOf("PartNumber");
                    strData = strData.Substring(i + ("PartNumber".Length + 1));
                    i = strData.IndexOf(';');
                    strData = strData.Substring(0, i);
                }

                return strData;
            }
        }

        /// <summary>
        /// Gets the percentage of remaining panels on the currently installed
        /// dye film.
        /// </summary>
        public int FilmPercentRemaining
        {
            get
            {
                int nRet;
                string strData = PrinterHelper.GetPrinterData(m_printerName, "FilmInfo", true, true);

                if (strData == null || strData.Length == 0)
                {
                    nRet = 0; // Could not get the printer status as an int.
                }
                else
                {
                    int i = strData.IndexOf("PercentRemaining");
                    strData = strData.Substring(i + ("PercentRemaining".Length + 1));
                    i = strData.IndexOf(';');
                    strData = strData.Substring(0, i);

                    try
                    {
                        nRet = Convert.ToInt32(strData);
                    }
                    catch (FormatException)
                    {
                        nRet = 0; // Could not convert into an int.
                    }
                }

                return nRet;
            }
        }

        /// <summary>
        /// Gets the serial number of the currently installed dye film.
        /// </summary>
        public string FilmSerialNumber
        {
            get
            {
                string strData = PrinterHelper.GetPrinterData(m_printerName, "FilmInfo", true, true);

                if (strData != null && strData.Length > 0)
                {
                    int i = strData.IndexOf("SerialNum");
                    strData = strData.Substring(i + ("SerialNum".Length + 1));
                    i = strData.IndexOf(';');
                    strData = strData.Substring(0, i);
                }

                return strData;
            }
        }

        /// <summary>
        /// Gets the firmware version which is currently written to the printer.
        /// </summary>
        public string FirmwareVersion
        {
            get
            {
                string strData = null;
                strData = PrinterHelper.GetPrinterData(m_printerName, "VersionInfo", true, true);

                // A null value stays null. A value without "Firmware" becomes "(Unknown)".
                if (strData != null)
                {
                    if (strData.Contains("Firmware"))
                    {
                        int i = strData.IndexOf("Firmware");
                        strData = strData.Substring(i + ("Firmware".Length + 1));
                        // With no ';' after the version, the rest of the string is returned.
                        if (strData.Contains(";"))
                        {
                            i = strData.IndexOf(";");
                            strData = strData.Substring(0, i);
                        }
                    }
                    else
                    {
                        strData = "(Unknown)";
                    }
                }

                return strData;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a flattener or
        /// does not have one.
        /// (5000LES only)
        /// </summary>
        public bool HasFlattener
        {
            get
            {
                bool bReturn = false;

                bReturn = GetDeviceCapabilities(DEVICE_CAPS.eFlattener, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a flipper table or
        /// does not have one.
        /// </summary>
        public bool HasFlipper
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eFlipperTable, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a laminator device or
        /// does not have one.
        /// </summary>
        public bool HasLamination
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eLaminator, true);

                // Check for a 2-module laminator.
                if (bReturn == false)
                    bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eLaminator_dual, false);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer has the magnetic encoder option
        /// or not.
        /// </summary>
        public bool HasMagneticEncoding
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eMagneticEncoder, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a dual input hopper
        /// or not.
        /// (8000 only)
        /// </summary>
        public bool HasDualInputHopper
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eDualInputHopper, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to an input/output
        /// hopper or not.
        /// </summary>
        public bool HasInputOutputHopper
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eInputOutputHopper, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a docking station
        /// or not.
        /// </summary>
        public bool HasDockingStation
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eDockingStation, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a smart card
        /// encoder or not.
        /// </summary>
        public bool HasSmartCardEncoder
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eSmartCardEncoder, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a prox
        /// encoder or not.
        /// </summary>
        public bool HasProxEncoder
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eProxEncoder, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a IClass
        /// encoder or not.
        /// </summary>
        public bool HasIClassEncoder
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eIClassEncoder, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a mifare
        /// encoder or not.
        /// </summary>
        public bool HasMifareEncoder
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eMifareEncoder, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a laser engraver
        /// or not.
        /// </summary>
        public bool HasLaserEngraver
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eLaserEngraver, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a laser encoder or not.
        /// (HDP5000 & HDP600 Laser Encoder only)
        /// </summary>
        public bool HasLaserEncoder
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eLaserEncoder, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a barcode reader or not.
        /// </summary>
        public bool HasBarcodeReader
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eBarcodeReader, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a dual output hopper
        /// or not.
        /// </summary>
        public bool HasDualOutputHopper
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.eDualOutputHopper, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Returns true/false if the printer is attached to a 600dpi print head
        /// or not.
        /// </summary>
        public bool Has600DPIPrintHead
        {
            get
            {
                bool bReturn = false;

                bReturn = this.GetDeviceCapabilities(DEVICE_CAPS.e600DPIHead, true);

                return bReturn;
            }
        }

        /// <summary>
        /// Gets the printer's IP (Internet Protocol) address if it is a
        /// network or TCP/IP printer.
        /// </summary>
        public string IpAddress
        {
            get
            {
                return PrinterHelper.GetIPAddress(m_printerName);
            }
        }

        /// <summary>
        /// Gets the LCD Info currently on the printer.
        /// </summary>
        public string LCDInfo
        {
            get
            {
                string strData = PrinterHelper.GetPrinterData(m_printerName, "LCDInfo", true, true);

                return strData;
            }
        }

        /// <summary>
        /// Read back the "emulated" graphics display of the card printer.
        /// Note that current emulation only deals with information displayed.
        /// </summary>
        public Bitmap ReadGraphicsDisplay
        {
            get
            {
                string driverName = PrinterHelper.GetDriverName(m_printerName);

                Bitmap printerDisplay = null;

                byte[] rData = null;
                MemoryStream ms = null;

				// The HDP6600 reply carries 54 leading and 2 trailing bytes around the image. A
				// 1000-byte reply leaves 944 bytes of image data.
				if (driverName.Contains("HDP6600 Card Printer"))
				{
					rData = SendAPDU(0x05, 0x02, 0, 0, 0, null);
					//Skip the first 54 bytes and the last 2 to get the data we want.
					if (rData != null)
						ms = new MemoryStream(rData, 54, rData.Length - 56);
				}
				else if (driverName.Contains("DTC"))
                {
                    rData = SendAPDU(0x05, 0x02, 0, 0, 0, null);
                    if (rData != null)
                        ms = new MemoryStream(rData, 0, rData.Length);
                }

                // Drivers matching neither name, or a null reply, give a null bitmap. GDI+
                // requires the stream to stay open while the Bitmap built from it is in use.
                if (rData != null)
                    printerDisplay = new Bitmap(ms);

                return printerDisplay;
            }
        }

        /// <summary>
        /// Gets the OEM part number of the installed ribbon from the printer's
        /// memory.
        /// </summary>
        public string RibbonOEMPartNumber
        {
            get
            {
                string strData = PrinterHelper.GetPrinterData(m_printerName, "RibbonInfo", true, true);

                // Unlike the film and laminate getters, the ribbon getters report missing data as
                // "(Unknown)" instead of null.
                if (strData == null || strData.Length == 0)
                {
                    strData = "(Unknown)"; // Either no ribbon is installed, or ribbon is not supported.
                }
                else
                {
                    int i = strData.IndexOf("OEMPartNumber");
                    strData = strData.Substring(i + ("OEMPartNumber".Length + 1));
                    i = strData.IndexOf(';');
                    strData = strData.Substring(0, i);
                }

                return strData;
            }
        }

        /// <summary>
        /// Gets the part number of the currently installed ribbon.
        /// </summary>
        public string RibbonPartNumber
        {
            get
            {
                string strData = PrinterHelper.GetPrinterData(m_printerName, "RibbonInfo", true, true);

                if (strData == null || strData.Length == 0)
                {
                    strData = "(Unknown)"; // Either no ribbon is installed, or ribbon is not supported.
                }
                else
                {
                    int i = strData.IndexOf("PartNumber");
                    strData = strData.Substring(i + ("PartNumber".Length + 1));
                    i = strData.IndexOf(';');
                    strData = strData.Substring(0, i);
                }

                return strData;
            }
        }

        /// <summary>
        /// Gets the percentage of remaining panels on the currently installed ribbon.
        /// </summary>
        public int RibbonPercentRemaining
        {
            get
            {
                int nRet;
                string strData = PrinterHelper.GetPrinterData(m_printerName, "RibbonInfo", true, true);

                if (strData == null || strData.Length == 0)
                {
                    nRet = 0; // Either no ribbon is installed, or ribbon is not supported.
                }
                else
                {
                    int i = strData.IndexOf("PercentRemaining");
                    strData = strData.Substring(i + ("PercentRemaining".Length + 1));
                    i = strData.IndexOf(';');
                    strData = strData.Substring(0, i);

                    try
                    {
                        nRet = Convert.ToInt32(strData);
                    }
                    catch (FormatException)
                    {
                        nRet = 0; // Could not convert into an int.
                    }
                }

                return nRet;
            }
        }

        /// <summary>
        /// Gets the serial number of the currently installed ribbon.
        /// </summary>
        public string RibbonSerialNumber
        {
            get
            {
                string strData = PrinterHelper.GetPrinterData(m_printerName, "RibbonInfo", true, true);

                if (strData == null || strData.Length == 0)
                {
                    strData = "(Unknown)"; // Either no ribbon is installed, or ribbon is not supported.
                }
                else
                {
                    int i = strData.IndexOf("SerialNum");
                    strData = strData.Substring(i + ("SerialNum".Length + 1));
                    i = strData.IndexOf(';');
                    strData = strData.Substring(0, i);
                }

                return strData;
            }
        }

        /// <summary>
        /// The SDK Version of the .Net2.0 SDK in use.
        /// </summary>
        public string SDKVersion
        {
            get
            {
                // This is the version of the assembly that contains this class, formatted as
                // "SDK.NET: a.b.c.d".
                Version ver = Assembly.GetExecutingAssembly().GetName().Version;
                return String.Format("SDK.NET: {0}", ver.ToString());
            }
        }

        /// <summary>
        /// Gets the sensor status reported by the printer.
        /// </summary>
        public string SensorStatus
        {
            get
            {
                string value = PrinterHelper.GetPrinterData(m_printerName, "SensorStatus", true, true);

                return value;
            }
        }

        /// <summary>
        /// Gets the serial number of the installed printer.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                string strData = null;

                //NOT all printers support this, so we have to check here.


                byte[] bData;
                uint Len = 0;
                bData = PrinterHelper.GetPrinterDataByteArray(m_printerName, "SerialNumber", true, true, ref Len);

                if (bData != null)
                {
                    string temp = System.Text.Encoding.ASCII.GetString(bData);

                    // The trim set is a single default char, '\0', so only NUL padding is removed
                    // from the ends.
                    char[] trimChars = new char[1];
                    strData = temp.Trim(trimChars);
                }

                // Both a missing value and one that is all NULs are reported as "(Unknown)".
                if (strData == null || strData.Length == 0)
                {
                    strData = "(Unknown)";
                }

                return strData;
            }
        }

        //
		// Private Methods
		//

        /// <summary>
        /// Looks up the requested item in the printer's configuration data.
        /// </summary>
        private bool GetDeviceCapabilities(DEVICE_CAPS eDevCap, bool bRealTime)
        {
            // All capability flags come from the "ConfigInfo" key.
            return GetCapabilities(eDevCap, "ConfigInfo", bRealTime);
        }


        /// <summary>
        /// Gets the capabilities from the registry.
        /// </summary>
        private bool GetCapabilities(DEVICE_CAPS eDevCap, string pRegKey, bool bRealTime)
        {
            bool bReturn = false;
            string strIdentifier;
            string strRegData;
            int i;

            switch (eDevCap)
            {
                case (DEVICE_CAPS.eMagneticEncoder):
                    strIdentifier = "MagModule";
                    break;
                case (DEVICE_CAPS.eFlipperTable):
                    strIdentifier = "FlipperModule";
                    break;
                case (DEVICE_CAPS.eLaminator):
                case (DEVICE_CAPS.eLaminator_dual):
                    string driverName = PrinterHelper.GetDriverName(m_printerName);

					// HDP6600 drivers name the laminator "Laminator" in the config data. Other
					// drivers use "LamModule".
					if (driverName.Contains("HDP6600 Card Printer"))
					{
						strIdentifier = "Laminator";
					}
					else
					{
						strIdentifier = "LamModule";
					}

                    break;
                case (DEVICE_CAPS.eDualInputHopper):
                    strIdentifier = "DualHopper";
                    break;
                case (DEVICE_CAPS.eInputOutputHopper):
                    strIdentifier = "IOHopper";
                    break;
                case (DEVICE_CAPS.eDockingStation):
                    strIdentifier = "DockingStation";
                    break;
                case (DEVICE_CAPS.eSmartCardEncoder):
                    strIdentifier = "SmartCard";
                    break;
                case (DEVICE_CAPS.eMifareEncoder):
                    strIdentifier = "MifareEncoder";
                    break;
                case (DEVICE_CAPS.eProxEncoder):
                    strIdentifier = "ProxEncoder";
                    break;
                case (DEVICE_CAPS.eIClassEncoder):
                    strIdentifier = "iClassEncoder";
                    break;
                case (DEVICE_CAPS.eLaserEngraver):
                    strIdentifier = "LaserEngraver";
                    break;
                case (DEVICE_CAPS.eLaserEncoder):
                    strIdentifier = "LaserEncoder";
                    break;
                case (DEVICE_CAPS.eBarcodeReader):
                    strIdentifier = "BarcodeReader";
                    break;
                case (DEVICE_CAPS.eDualOutputHopper):
                    strIdentifier = "DualOutputHopper";
                    break;
                case (DEVICE_CAPS.e600DPIHead):
                    strIdentifier = "600DPIHead";
                    break;
                case (DEVICE_CAPS.eFlattener):
                    strIdentifier = "Flattener";
                    break;
                default:
                    strIdentifier = null;
                    break;
            }

            if (strIdentifier == null)
            {
                bReturn = false;
            }
            else
            {
                strRegData = PrinterHelper.GetPrinterData(m_printerName, pRegKey, true, true);
                if (strRegData == null || strRegData.Length == 0)
                {
                    bReturn = false;
                }
                else
                {
                    // A capability that is absent from the config string counts as not fitted.
                    if (!strRegData.Contains(strIdentifier))
                    {
                        bReturn = false;
                    }
                    else
                    {
                        i = strRegData.IndexOf(strIdentifier);
                        // Only the single character after "Identifier=" is read. For
                        // "LamModule=1;" that character is '1'.
                        strRegData = strRegData.Substring(i + (strIdentifier.Length + 1), 1);
                        // The dual laminator is reported by the digit 2. Every other capability
                        // uses 1.
                        if (eDevCap == DEVICE_CAPS.eLaminator_dual)
                        {
                            if (strRegData.Contains("2"))
                                bReturn = true;
                        }
                        else
                        {
                            if (strRegData.Contains("1"))
                                bReturn = true;
                        }
                    }
                }
            } // If we have a valid identifier

            return bReturn;
        }

        //
		// Structure and enum definitions
		//

        private enum DEVICE_CAPS
        {
            eMagneticEncoder = 0,
            eFlipperTable,
            eLaminator,
            eLaminator_dual,
            eDualInputHopper,
            eInputOutputHopper,
            eDockingStation,
            eSmartCardEncoder,
            eMifareEncoder,
            eProxEncoder,
            eIClassEncoder,
            eLaserEngraver,
            eLaserEncoder,
            eBarcodeReader,
            eDualOutputHopper,
            e600DPIHead,
            eFlattener
        } //DEVICE_CAPS

        /// <summary>
        /// The five 4-byte fields marshal to a 20-byte header. This size is used for offsets in
        /// SendAPDU and SetLCDMessage.
        /// </summary>
        internal struct SUtilCmdHdr
        {
            [MarshalAs(UnmanagedType.U4)]
            internal UInt32 uiCla;

            [MarshalAs(UnmanagedType.U4)]
            internal UInt32 uiIns;

            [MarshalAs(UnmanagedType.U4)]
            internal UInt32 uiP1;

            [MarshalAs(UnmanagedType.U4)]
            internal UInt32 uiP2;

            [MarshalAs(UnmanagedType.U4)]
            internal UInt32 uiLd;
        }
    }
}
