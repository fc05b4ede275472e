/*
 * Connects the application to a native card-encoder library and turns its C-style calls into
 * managed methods for listing readers, connecting, loading coding definitions, coding a card,
 * reading cards, converting UIDs and querying credits. Strings go to the library as UTF-16 buffers
 * from Marshal.StringToHGlobalUni, which the wrappers free themselves; strings the library hands
 * back through ref IntPtr are copied with PtrToStringUni and handed back through FreeWideChar.
 * Lists arrive as one flat string with U+0002 between records and U+0003 between fields, and each
 * wrapper splits that into managed models. Nonzero return codes are mostly logged through ErrorLog
 * under the name saved by Connect and raised as IDO_ERROR. Order matters: CodeCard checks the
 * reader connection first, and the xmlFile overload of GetChipTypeAndVersion loads a definition
 * through PrepareEncoding before asking for the loaded commission's chip data.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using DRAROTIA.Core.Models;
using NorvaLix.src.Language;
using NorvaLix.src.Configuration;
using NorvaLix.src.Logging;
using NorvaLix.src.DataStructures;
using System.Numerics;

namespace NorvaLix.src.Encoding
{
    public static class ENCODER
	{
		/// <summary>
		/// StdCall makes the marshaled function pointer match the calling convention the native
		/// side expects for CodeWithCallback's callback; the two int arguments are passed through
		/// as the library sends them.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate void TCodingCallback(int wParam, int lParam);
		private static TCodingCallback fpCodingCallback;

		/// <summary>
		/// Every extern below binds to the same native library with default marshaling; text
		/// parameters are raw IntPtr, so the wrapper methods, not the marshaler, allocate and
		/// release each string buffer.
		/// </summary>
		[DllImport("UniC10_Plugin.dll")]
		public static extern void EnableExtendedChecking();
		[DllImport("UniC10_Plugin.dll")]
		public static extern void DontCheckDongle();

		[DllImport("UniC10_Plugin.dll")]
		public static extern IntPtr GetUIDConverterDLLVersion();
		[DllImport("UniC10_Plugin.dll")]
		public static extern int GetConverterIDs(ref IntPtr converterIDs);
		[DllImport("UniC10_Plugin.dll")]
		public static extern int GetConverterName(byte converterID, ref IntPtr converterName);
		[DllImport("UniC10_Plugin.dll")]
		public static extern int GetConverterDesc(byte converterID, ref IntPtr converterDesc);
		[DllImport("UniC10_Plugin.dll")]
		public static extern int ConvertUID(byte converterID, IntPtr uid, ref IntPtr convertedUID);
		[DllImport("UniC10_Plugin.dll")]
		public static extern int GetLoadedCommissionChipTypeAndVersion(ref IntPtr chipTypeAndVersion);

		[DllImport("UniC10_Plugin.dll")]
		public static extern void GetRegisteredTransponders(ref IntPtr transponders);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int GetIAMPlusInReader(ref IntPtr iamPlus);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int GetIAMPlusCredits(int readerIndex, ref int credits);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int ReturnIAMPlusCredits(int readerIndex);

		[DllImport("UniC10_Plugin.dll")]
		public static extern void GetRegisteredReaderNames(ref IntPtr readerNames);

		[DllImport("UniC10_Plugin.dll")]
		public static extern void FreeWideChar(IntPtr wideChar);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int ConnectReader(IntPtr readerName, byte comPort, uint baudrate, byte stopbits, byte databits, byte parity);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int PrepareCoding(IntPtr commXML, IntPtr codingCallback, IntPtr parent, ref int estimatedCreationSteps, ref byte hasCardID, ref IntPtr maxCardID, ref IntPtr varData);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int GetLaserParameters(IntPtr commXML, ref IntPtr frontLayout, ref IntPtr frontParameters, ref IntPtr backLayout, ref IntPtr backParameters);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int FormatLaserParameters(IntPtr cardId, IntPtr cardUid, ref IntPtr laserParametersFront, ref IntPtr laserParametersBack);
		
		[DllImport("UniC10_Plugin.dll")]
		public static extern int TranslateChipTypeVersion(IntPtr transType, int chipType, int chipVersion, ref IntPtr translatedChipType, ref IntPtr translatedChipVersion);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int AnalyzeCodingMask(IntPtr commXML, ref IntPtr transType, ref byte hasCardID, ref IntPtr maxCardID, ref IntPtr varData);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int Code(IntPtr cardID, IntPtr varData);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int SleepAndCode(IntPtr cardID, IntPtr varData, int searchSleep);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int CodeWithCallback(IntPtr cardID, IntPtr varData, int searchSleep, TCodingCallback codingCallback);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int SyncCode(IntPtr cardID, IntPtr varData, ref IntPtr cardUID, ref IntPtr cardIDAfterCode, ref IntPtr errorMessage);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int SyncCodeExtraInfo(IntPtr cardID, IntPtr varData, ref IntPtr cardUID, ref IntPtr transponderTypeAfterCode, ref IntPtr userInput, ref int chipType, ref int chipVersion, ref IntPtr laserParametersFront, ref IntPtr laserParametersBack, ref IntPtr errorMessage);

		[DllImport("UniC10_Plugin.dll")]
		public static extern IntPtr GetDLLVersion();

		[DllImport("UniC10_Plugin.dll")]
		public static extern int IsPCSCReader(IntPtr readerName);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int GetCodingState();

		[DllImport("UniC10_Plugin.dll")]
		public static extern int CheckReaderConnection();

		[DllImport("UniC10_Plugin.dll")]
		public static extern void DisconnectReader();

		[DllImport("UniC10_Plugin.dll")]
		public static extern int GetConnectedComPort(ref byte comPort);

		[DllImport("UniC10_Plugin.dll")]
		public static extern void SetLanguage(IntPtr lang);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int PerformRegistration(IntPtr parent);

		[DllImport("UniC10_Plugin.dll")]
		public static extern IntPtr GetCustomerCode();

		[DllImport("UniC10_Plugin.dll")]
		public static extern IntPtr GetReaderSNR();

		[DllImport("UniC10_Plugin.dll")]
		public static extern void ClearRegistration();

		[DllImport("UniC10_Plugin.dll")]
		public static extern int SearchCards(IntPtr transType, ref IntPtr transDesc);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int SearchCardsExtraInfo(IntPtr transType, ref IntPtr transDesc);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int ReadLegicMaster();

		[DllImport("UniC10_Plugin.dll")]
		public static extern int CheckLegicMasters(ref IntPtr missingMasters);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int ReadLegicMasterMemory(ref IntPtr masters);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int ReadLegicAdvantStamp(byte segNum, ref IntPtr masters);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int AbortCoding();

		[DllImport("UniC10_Plugin.dll")]
		public static extern int GetLoadedCommissionTransType(ref IntPtr transType);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int FreeLog(int logHandle);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int GetLog(int logHandle, ref IntPtr cardUID, ref int createdDate, ref byte codingResult, ref IntPtr shortDesc, ref IntPtr cardID, ref IntPtr varData);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int GetCombiLog(int logHandle, byte combiIndex, ref IntPtr cardUID, ref int createdDate, ref byte codingResult, ref IntPtr shortDesc, ref IntPtr cardID, ref IntPtr varData);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int LoadReadDefinition(IntPtr readDefFile);

		[DllImport("UniC10_Plugin.dll")]
		public static extern int ReadCard(ref IntPtr readData);

		[DllImport("UniC10_Plugin.dll")]
		public static extern IntPtr GetTransponderTypeName(ushort transponderID);
		
		static object CritSection = new object();

		/// <summary>
		/// Stays empty until Connect succeeds; after that it holds the connected reader's name and
		/// is used as the source tag on most error log entries in this class.
		/// </summary>
		private static string connectedEncoder = "";
		public static string NoBuiltInEncoder = "--- No integrated encoder ---";
		/// <summary>
		/// Reader names that LoadReaderNames drops from its result; matching is exact and
		/// case-sensitive, so a name that differs only in spacing or case still appears.
		/// </summary>
		private static List<String> blockedEncoders = new List<string>() { "Legic Prime MSM-S", "Legic Advant SM4300", "MADA Mifare NFC E", 
			"TWN4 MultiTech2 LF", "TWN4 MultiTech2 HF", "NXP Proximity based PCSC Reader", "NXP Pegoda RD710" , "MW PICC Interface 0", 
			"ACS ACR122U PICC Interface 0", "ACS ACR1252 1S CL Reader PICC 0", "Interflex IF72", "ThingMagic M5e", "DOM ELS Tischleser 125 kHz" };
        /// <summary>
        /// The connection check returns 0 when connected; GetConnectionState shows that 2 is also
        /// possible, and it counts as not connected here.
        /// </summary>
        public static bool IsConnected()
        {
            return CheckReaderConnection() == 0;
        }
        /// <summary>
        /// Rebuilds the reader list on every call by parsing the library's U+0002-terminated name
        /// string and filtering out blocked names.
        /// </summary>
        public static List<String> LoadReaderNames()
		{
			List<String> readers = new List<string>();
			IntPtr ptr = IntPtr.Zero;
			GetRegisteredReaderNames(ref ptr);
			// The native string is copied into managed memory here, so the buffer can be freed
			// after parsing without affecting the returned list.
			string readersAsString = Marshal.PtrToStringUni(ptr);

			string read = "";
			foreach (char c in readersAsString)
			{
            	// A name is only judged against the block list once it is complete, which keeps
            	// partial names from being matched.
            	if (c == (char)2)
				{
                    bool skip = false;
                    foreach (string blocked in blockedEncoders)
                    {
                        if (blocked.Equals(read))
                        {
                            skip = true;
                            break;
                        }
                    }

                    if(!skip)
                        readers.Add(read);
					// Reset happens whether or not the name was kept, so a blocked name never
					// leaks into the next one.
					read = "";
				}
				else
				{
					read += c;
				}
			}
			// The library's buffer is released only after the managed copy has been fully parsed.
			FreeWideChar(ptr);
			return readers;
		}
		/// <summary>
		/// Using a dll function to determine whether a reader is connected via serial line or via PCSC
		/// </summary>
		/// <param name="readerName"></param>
		/// <returns></returns>
		public static bool IsPCSCReader(string readerName)
		{
			// The HGlobal copy is freed in the finally block, so it is released even if the native
			// call throws.
			IntPtr readerNamePtr = Marshal.StringToHGlobalUni(readerName);
			try
			{
				// Any nonzero result counts as PCSC here, while GetReaderProtocol treats only
				// exactly 1 as PCSC.
				if (IsPCSCReader(readerNamePtr) != 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			finally
			{
				Marshal.FreeHGlobal(readerNamePtr);
			}
		}
		/// <summary>
		/// Display names for the parity choice. GetParity maps them by name, not by index: None 0,
		/// Odd 1, Even 2, Mark 3, Space 4, so the list position does not equal the code sent to the
		/// reader.
		/// </summary>
		public static readonly List<String> EncoderParityList = new List<String> {
			"None",
			"Even",
			"Mark",
			"Odd",
			"Space"
		};
		/// <summary>
		/// GetStopBits turns "1" into 0, "1.5" into 1 and "2" into 2, so for this list the index
		/// happens to match the code.
		/// </summary>
		public static readonly List<String> EncoderStopBits = new List<String> {
			"1",
			"1.5",
			"2"
		};
		/// <summary>
		/// These values are passed to ConnectReader unchanged after Convert.ToByte in GetDataBits.
		/// </summary>
		public static readonly List<int> EncoderDataBits = new List<int> {
			5,
			6,
			7,
			8
		};
		/// <summary>
		/// The selected entry is parsed by GetBaudrade with Convert.ToUInt32 and sent as the baud
		/// rate unchanged.
		/// </summary>
		public static readonly List<int> EncoderBaudrates = new List<int> {
			110,
			300,
			600,
			1200,
			2400,
			4800,
			9600,
			14400,
			19200,
			38400,
			56000,
			57600,
			115200,
			128000,
			256000
		};
		/// <summary>
		/// The version pointer is returned by the library, so it is freed with FreeWideChar rather
		/// than Marshal.FreeHGlobal.
		/// </summary>
		public static string GetDLLVersionReader()
		{
			IntPtr versionPtr = GetDLLVersion();
			string version = Marshal.PtrToStringUni(versionPtr);
		
			FreeWideChar(versionPtr);
			return version;
		}
		/// <summary>
		/// Returns a label for the reader list: "(PCSC)" only when the native check returns exactly
		/// 1, otherwise "(RS232)".
		/// </summary>
		public static string GetReaderProtocol(string ReaderName)
		{
			IntPtr ptr = Marshal.StringToHGlobalUni(ReaderName);
			string result;
			if (ENCODER.IsPCSCReader(ptr) == 1)
			{
				result = "(PCSC)";
			}
			else
			{
				result = "(RS232)";
			}
			Marshal.FreeHGlobal(ptr);
			return result;
		}
		public static string GetConnectionState()
		{
			int state = ENCODER.CheckReaderConnection();
			string result;
			if (state != 0)
			{
				if (state != 2)
				{
					result = "@ -";
				}
				else
				{
					result = "@ -, autoconnect";
				}
			}
			else
			{
				// A port of 0 is read as "no serial port", which is how a connected PCSC reader
				// ends up shown as "Connected".
				byte comPort = 0;
				ENCODER.GetConnectedComPort(ref comPort);
				if (comPort > 0)
				{
					result = "@COM" + comPort.ToString(); ;
				}
				else
				{
					result = "Connected";
				}
			}
			return result;
		}

		/// <summary>
		/// Opens the reader named in the settings, first closing any existing connection. On
		/// success the name is stored in connectedEncoder; codes 1 and 2 are optionally logged and
		/// then thrown as ENCODER_CONNECTION errors.
		/// </summary>
		public static void Connect(EncoderSettings settings, bool writeLog)
		{
            // Disconnecting first means a failed reconnect leaves no reader open, not the old one.
            ENCODER.DisconnectReader();

            byte comPort = 0;
            // An empty or null port setting sends port 0 to the library.
            if (!string.IsNullOrEmpty(settings.encoderComPort))
            {
                // Drops the first three characters of a setting such as "COM3", leaving "3" to
                // become byte 3. A port above 255 makes Convert.ToByte throw OverflowException,
                // and a value without a three-character prefix fails to parse.
                comPort = Convert.ToByte(settings.encoderComPort.Remove(0, 3));
            }

            string encoderName = settings.encoderName;
			IntPtr readerName = Marshal.StringToHGlobalUni(encoderName);
			int result;
			// Only in advanced mode are baud rate, stop bits, data bits and parity taken from the
			// settings; each helper throws on text it cannot convert.
			if (settings.advanced)
			{
				result = ENCODER.ConnectReader(readerName, comPort, ENCODER.GetBaudrade(settings.baudrate), ENCODER.GetStopBits(settings.stopbits), ENCODER.GetDataBits(settings.databits), ENCODER.GetParity(settings.parity));
			}
			else
			{
				// Without advanced settings the call sends baud rate 0 and byte.MaxValue for stop
				// bits, data bits and parity instead of values from the settings.
				result = ENCODER.ConnectReader(readerName, comPort, 0u, byte.MaxValue, byte.MaxValue, byte.MaxValue);
			}
			// The name buffer is freed before the result is checked, because both error branches
			// below throw.
			Marshal.FreeHGlobal(readerName);
			switch (result)
			{
			// Only success updates connectedEncoder, so a failed attempt leaves the earlier name
			// in place for logging.
			case 0:
				ENCODER.connectedEncoder = settings.encoderName;
				break;
			case 1:
				if(writeLog)
				{
					ErrorLog.CreateEntry(encoderName, "Invalid Reader Name", LogType.ERROR);
				}
				throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_EncoderConnection), IDO_ERR_ENUM.ENCODER_CONNECTION);
			case 2:
				if (writeLog)
				{
					ErrorLog.CreateEntry(encoderName, "Reader connection failed", LogType.ERROR);
				}
				throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_EncoderConnection), IDO_ERR_ENUM.ENCODER_CONNECTION);
			}
		}
		
		/// <summary>
		/// The language string is passed as a UTF-16 buffer that is freed right after the call
		/// returns.
		/// </summary>
		public static void SetDllLanguage(string language)
		{
			IntPtr languagePtr = Marshal.StringToHGlobalUni(language);
			ENCODER.SetLanguage(languagePtr);
			Marshal.FreeHGlobal(languagePtr);
		}
		public static List<TransponderInfo> GetTransponderInfos()
		{
			List<TransponderInfo> list = new List<TransponderInfo>();
			IntPtr transponders = IntPtr.Zero;
			ENCODER.GetRegisteredTransponders(ref transponders);
			string[] entries = Marshal.PtrToStringUni(transponders).Split(new char[]
			{
				'\u0002'
			});
			foreach (string entry in entries)
			{
				// Empty pieces, such as the one after a trailing separator, are skipped instead of
				// being parsed.
				if (!string.IsNullOrEmpty(entry))
				{
					string[] fields = entry.Split(new char[]{'\u0003'});

                    TransponderInfo transponderInfo = new TransponderInfo();
                    // Each record needs at least two fields and a numeric first field; otherwise
                    // indexing or Convert.ToInt32 throws and the whole list fails.
                    transponderInfo.TransponderIndex = Convert.ToInt32(fields[0]);
                    transponderInfo.TransponderName = fields[1];
                    list.Add(transponderInfo);
				}
			}
            // Freed before the second loop because the list already holds managed copies of every
            // field.
            ENCODER.FreeWideChar(transponders);

            for (int j = 0; j < list.Count; j++)
            {
                try
                {
                    // The index is cast to ushort, so only values from 0 to 65535 reach the
                    // library unchanged.
                    IntPtr tp = ENCODER.GetTransponderTypeName((ushort)list[j].TransponderIndex);
                    list[j].internalName = Marshal.PtrToStringUni(tp);
                    ENCODER.FreeWideChar(tp);
                }
                catch (Exception)
                {
                    // If the name lookup throws, the display name stands in as the internal name
                    // so the entry stays usable.
                    list[j].internalName = list[j].TransponderName;
                }
            }
			return list;
		}
		/// <summary>
		/// Parses the baud text directly; text that is not a whole number from 0 to UInt32.MaxValue
		/// throws.
		/// </summary>
		private static uint GetBaudrade(string baudrate)
		{
			return Convert.ToUInt32(baudrate);
		}
		private static byte GetDataBits(string databits)
		{
			return Convert.ToByte(databits);
		}
		/// <summary>
		/// Unrecognized text, including "None" and null, falls through to 0.
		/// </summary>
		private static byte GetParity(string parity)
		{
			byte result = 0;
			switch (parity)
			{
			case "Even":
				result = 2;
				break;
			case "Mark":
				result = 3;
				break;
			case "Odd":
				result = 1;
				break;
			case "Space":
				result = 4;
				break;
			}
			return result;
		}
		/// <summary>
		/// Null or any text other than "1.5" or "2" yields 0, the code for one stop bit.
		/// </summary>
		private static byte GetStopBits(string stopbits)
		{
			byte result = 0;
			if (stopbits != null)
			{
				if (stopbits == "1.5")
				{
					result = 1;
				}
				else if (stopbits == "2")
				{
					result = 2;
				}
			}
			return result;
		}
		public static void GetVarDataAndTranstype(ref CodingSettings commission)
		{
			IntPtr commXml = Marshal.StringToHGlobalUni(commission.xmlString);
            IntPtr transponder = IntPtr.Zero;
            IntPtr maxCardIdPtr = IntPtr.Zero;
			IntPtr varDataPtr = IntPtr.Zero;
			byte hasCardIdFlag = 0;
			// The field list is replaced before the native call, so on failure the commission ends
			// up with an empty list, not its old one.
			commission.varDataFields = new List<VarDataField>();
            try
            {
                int result = ENCODER.AnalyzeCodingMask(commXml, ref transponder, ref hasCardIdFlag, ref maxCardIdPtr, ref varDataPtr);
                if (result == 0)
                {
                    string transponderType = Marshal.PtrToStringUni(transponder);
                    commission.transponderType = transponderType;
                    // Empty records from the trailing U+0002 are skipped in the loop below.
                    string[] records = Marshal.PtrToStringUni(varDataPtr).Split(new char[] 
				    {
                        '\u0002'
				    });
                    foreach (string record in records)
                    {
                        if (!string.IsNullOrEmpty(record))
                        {
                            VarDataField varDataField = new VarDataField();
                            string[] fields = record.Split(new char[] 
					    {
                            '\u0003'
					    });
                            // Each record needs at least three fields or indexing throws; the
                            // maximum is kept as text and parsed later by IsVarDataInputValid.
                            varDataField.areaName = fields[0];
                            varDataField.maxValue = fields[2];
                            // A type name not listed here leaves inputType at its default value.
                            switch (fields[1])
                            {
                                case "ASCII":
                                    varDataField.inputType = VarDataInputType.ASCII;
                                    break;
                                case "HEX":
                                    varDataField.inputType = VarDataInputType.HEX;
                                    break;
                                case "DEC":
                                    varDataField.inputType = VarDataInputType.DEC;
                                    break;
                                case "BCD":
                                    varDataField.inputType = VarDataInputType.BCD;
                                    break;
                                // KEY fields are edited as hex, and their maximum is multiplied by
                                // 8, so "16" becomes "128".
                                case "KEY":
                                    varDataField.inputType = VarDataInputType.HEX;
                                    try
                                    {
                                        // If the maximum is not a valid int, or the product
                                        // overflows, the exception is swallowed and the original
                                        // text is kept.
                                        int i = Convert.ToInt32(varDataField.maxValue) * 8;
                                        varDataField.maxValue = i.ToString();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    break;
                            }
                            commission.varDataFields.Add(varDataField);
                        }
                    }
                }
                else
                {
                    // The native code is cast to ERR_ENCODER so the log and the exception show its
                    // enum name instead of a bare number.
                    ErrorLog.CreateEntry(ENCODER.connectedEncoder, "PrepareCoding: " + ((DRAROTIA.Core.Models.ERR_ENCODER)result).ToString(), LogType.ERROR);
                    throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_EncoderConnection) + ((DRAROTIA.Core.Models.ERR_ENCODER)result).ToString(), IDO_ERR_ENUM.ENCODER_PREPARE_CODING);
                }
            }
            finally
            {
                // All four buffers are released here whether parsing succeeds or throws, including
                // outputs this method never reads.
                Marshal.FreeHGlobal(commXml);
                FreeWideChar(varDataPtr);
                FreeWideChar(transponder);
                FreeWideChar(maxCardIdPtr);
            }
		}
		/// <summary>
		/// Loads one coding definition into the library by passing the given text as the coding
		/// XML, with no callback and no parent window. Step estimate, card ID flag, maximum ID and
		/// variable data are discarded; only failure matters, and it is thrown as
		/// ENCODER_PREPARE_CODING.
		/// </summary>
		public static void PrepareEncoding(string FileName)
		{
			IntPtr parent = IntPtr.Zero;
			IntPtr commXml = Marshal.StringToHGlobalUni(FileName);
			IntPtr maxCardIdPtr = IntPtr.Zero;
			IntPtr varDataPtr = IntPtr.Zero;
			IntPtr codingCallback = IntPtr.Zero;
			int estimatedCreationSteps = 0;
			byte hasCardIdFlag = 0;
			try
			{
				int result = ENCODER.PrepareCoding(commXml, codingCallback, parent, ref estimatedCreationSteps, ref hasCardIdFlag, ref maxCardIdPtr, ref varDataPtr);
				if (result != 0)
				{
					ErrorLog.CreateEntry(ENCODER.connectedEncoder, "PrepareCoding" + ((DRAROTIA.Core.Models.ERR_ENCODER)result).ToString(), LogType.ERROR);
					throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_PrepareCoding) + ": " + ((DRAROTIA.Core.Models.ERR_ENCODER)result).ToString(), IDO_ERR_ENUM.ENCODER_PREPARE_CODING);
				}
			}
			finally
			{
				Marshal.FreeHGlobal(commXml);
				FreeWideChar(maxCardIdPtr);
				FreeWideChar(varDataPtr);
			}
		}
		/// <summary>
		/// Loads all coding files of one job in a single PrepareCoding call with MainForm as parent
		/// window, then reads back the loaded transponder type and, when the definition has a card
		/// ID, its maximum value.
		/// </summary>
		public static void PrepareEncodingInit(CodingInformation codingInfo, IntPtr MainForm, ref string TransType, ref BigInteger MaxCardID, ref bool HasCardId)
		{
			string text = "";
			foreach (CodingFile current in codingInfo.codingFiles)
			{
				text = text + current.codingSettings.xmlString + '\u0002';
			}
			// Drops the final separator. With no coding files the text is empty and Remove(-1, 1)
			// throws ArgumentOutOfRangeException.
			text = text.Remove(text.Length - 1, 1);
			IntPtr commXml = Marshal.StringToHGlobalUni(text);
			IntPtr maxCardIdPtr = IntPtr.Zero;
			IntPtr varDataPtr = IntPtr.Zero;
			IntPtr codingCallback = IntPtr.Zero;
			int estimatedCreationSteps = 0;
			byte hasCardIdFlag = 0;
			try
			{
				int result = ENCODER.PrepareCoding(commXml, codingCallback, MainForm, ref estimatedCreationSteps, ref hasCardIdFlag, ref maxCardIdPtr, ref varDataPtr);
				if (result == 0)
				{
					Marshal.PtrToStringUni(varDataPtr);
					IntPtr transTypePtr = IntPtr.Zero;
					// The transponder type comes from the loaded commission and is only valid
					// after PrepareCoding has returned 0.
					ENCODER.GetLoadedCommissionTransType(ref transTypePtr);
					TransType = Marshal.PtrToStringUni(transTypePtr);
					ENCODER.FreeWideChar(transTypePtr);
					// HasCardId and MaxCardID are only ever set, never cleared, so when the flag
					// is not 1 the caller's values are left as they were.
					if (hasCardIdFlag == 1)
					{
						HasCardId = true;
						// BigInteger parsing allows a maximum card ID larger than any built-in
						// integer type; text that is not a number throws FormatException.
						MaxCardID = BigInteger.Parse(Marshal.PtrToStringUni(maxCardIdPtr));
					}
				}
				else
				{
					ErrorLog.CreateEntry(ENCODER.connectedEncoder, "PrepareCoding: " + ((DRAROTIA.Core.Models.ERR_ENCODER)result).ToString(), LogType.ERROR);
					throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_PrepareCoding) + ": " + ((DRAROTIA.Core.Models.ERR_ENCODER)result).ToString(), IDO_ERR_ENUM.ENCODER_PREPARE_CODING);
				}
			}
			finally
			{
				Marshal.FreeHGlobal(commXml);
				FreeWideChar(maxCardIdPtr);
				FreeWideChar(varDataPtr);
			}
		}
		/// <summary>
		/// Takes the same joined input and gives the same outputs as PrepareEncodingInit, but calls
		/// AnalyzeCodingMask and takes the transponder type from that call's output, with no parent
		/// window.
		/// </summary>
		public static void AnalyzeCodingMasks(CodingInformation codingInfo, ref string TransType, ref BigInteger MaxCardId, ref bool HasCardId)
		{
			string text = "";
			foreach (CodingFile current in codingInfo.codingFiles)
			{
				text = text + current.codingSettings.xmlString + '\u0002';
			}
			// Same trailing-separator trim, with the same ArgumentOutOfRangeException when
			// codingFiles is empty.
			text = text.Remove(text.Length - 1, 1);
			IntPtr commXml = Marshal.StringToHGlobalUni(text);
			IntPtr transTypePtr = IntPtr.Zero;
			byte hasCardIdFlag = 0;
			IntPtr maxCardIdPtr = IntPtr.Zero;
			IntPtr varDataPtr = IntPtr.Zero;
			try
			{
				int result = ENCODER.AnalyzeCodingMask(commXml, ref transTypePtr, ref hasCardIdFlag, ref maxCardIdPtr, ref varDataPtr);
				if (result == 0)
				{
					Marshal.PtrToStringUni(varDataPtr);
					// The transponder type is copied before the finally block frees its buffer.
					TransType = Marshal.PtrToStringUni(transTypePtr);
					if (hasCardIdFlag == 1)
					{
						HasCardId = true;
						MaxCardId = BigInteger.Parse(Marshal.PtrToStringUni(maxCardIdPtr));
					}
				}
				else
				{
					ErrorLog.CreateEntry(ENCODER.connectedEncoder, "Analyze Coding Masks: " + ((DRAROTIA.Core.Models.ERR_ENCODER)result).ToString(), LogType.ERROR);
					throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_PrepareCoding) + ": " + ((DRAROTIA.Core.Models.ERR_ENCODER)result).ToString(), IDO_ERR_ENUM.ENCODER_PREPARE_CODING);
				}
			}
			finally
			{
				Marshal.FreeHGlobal(commXml);
				FreeWideChar(transTypePtr);
				FreeWideChar(maxCardIdPtr);
				FreeWideChar(varDataPtr);
			}
		}
		/// <summary>
		/// Codes one card synchronously and records the outcome in protocolCard: UID, chip type and
		/// version, user inputs and a result text. Library codes 51, 52, negatives and values above
		/// 8 throw; codes 0 to 8 return normally, with codingResult true only for 0.
		/// </summary>
		public static void CodeCard(string cardID, List<VarDataField> varDataInputs, ref ProtocolCard protocolCard, ref string transponderTypeAfterCode, ref string cardIdAfterCode)
        {
            // Checks the connection before anything is allocated, so the not-connected path has
            // nothing to free.
            if (CheckReaderConnection() == 0)
            {
                string varDataText = "";
                foreach (VarDataField current in varDataInputs)
                {
                    if (!string.IsNullOrEmpty(current.input))
                    {
                        varDataText = varDataText + current.areaName + '\u0003' + current.input + '\u0002';
                    }
                }
                IntPtr cardIdPtr = Marshal.StringToHGlobalUni(cardID);
                IntPtr varDataPtr = Marshal.StringToHGlobalUni(varDataText);
                IntPtr cardUidPtr = IntPtr.Zero;
                IntPtr transponderTypePtr = IntPtr.Zero;
                IntPtr userInputPtr = IntPtr.Zero;
                IntPtr laserFrontPtr = IntPtr.Zero;
                IntPtr laserBackPtr = IntPtr.Zero;
                IntPtr errorMessagePtr = IntPtr.Zero;
                try
                {
                    int chipTypeID = 0;
                    int chipVersion = 0;
                    // The library allocates all six output strings; each is freed in the finally
                    // block whether or not it is read.
                    int num = ENCODER.SyncCodeExtraInfo(cardIdPtr, varDataPtr, ref cardUidPtr, ref transponderTypePtr, ref userInputPtr, ref chipTypeID, ref chipVersion, ref laserFrontPtr, ref laserBackPtr, ref errorMessagePtr);
                    switch (num)
                    {
                        case 51:
                            ErrorLog.CreateEntry(ENCODER.connectedEncoder, "No dongle inserted", LogType.ERROR);
                            throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL) + num.ToString() + " No dongle inserted", IDO_ERR_ENUM.ENCODER_NO_DONGLE);
                        case 52:
                            ErrorLog.CreateEntry(ENCODER.connectedEncoder, "No Click charges left", LogType.ERROR);
                            throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL) + num.ToString() + " No Click charges left", IDO_ERR_ENUM.ENCODER_NO_CLICKS_LEFT);
                        default:
                            // Codes 1 to 8 count as a completed attempt with a failed result and
                            // are recorded instead of thrown.
                            if (num < 0 || num > 8)
                            {
                                ErrorLog.CreateEntry(ENCODER.connectedEncoder, "Coding error: " + num.ToString(), LogType.ERROR);
                                throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL) + num.ToString(), IDO_ERR_ENUM.ENCODER_CODING_FAILED);
                            }
                            protocolCard.UID = Marshal.PtrToStringUni(cardUidPtr);
                            transponderTypeAfterCode = Marshal.PtrToStringUni(transponderTypePtr);
                            string userInputText = Marshal.PtrToStringUni(userInputPtr);
                            
                            if (!string.IsNullOrEmpty(userInputText))
                            {
                                string[] records = userInputText.Split(new char[] { '\u0002' });
                                for (int i = 0; i < records.Length; i++)
                                {
                                    // Parsing stops at the first empty record, so the trailing
                                    // separator ends the loop, and so would an empty record in the
                                    // middle.
                                    if (string.IsNullOrEmpty(records[i]))
                                    {
                                        break;
                                    }

                                    UserInput userInput = default(UserInput);
                                    // Each record needs four fields, or indexing fields[3] throws
                                    // IndexOutOfRangeException.
                                    string[] fields = records[i].Split(new char[] { '\u0003' });
                                    switch (fields[0])
                                    {
                                        // A CARDIDNUMBER record also hands its value back through
                                        // cardIdAfterCode; other types and unknown sources leave
                                        // their enum fields at the default.
                                        case "CARDIDNUMBER":
                                            userInput.fieldType = UserInputFieldTypeEnum.CARDIDNUMBER;
                                            cardIdAfterCode = fields[2];
                                            break;
                                        case "VARDATA":
                                            userInput.fieldType = UserInputFieldTypeEnum.VARDATA;
                                            break;
                                        case "EXTDATASRC":
                                            userInput.fieldType = UserInputFieldTypeEnum.EXTDATASRC;
                                            break;
                                    }
                                    userInput.fieldName = fields[1];
                                    userInput.value = fields[2];
                                    switch (fields[3])
                                    {
                                        case "HUMAN":
                                            userInput.source = UserInputSourceEnum.HUMAN;
                                            break;
                                        case "READFROMSELF":
                                            userInput.source = UserInputSourceEnum.READFROMSELF;
                                            break;
                                        case "OCR":
                                            userInput.source = UserInputSourceEnum.OCR;
                                            break;
                                        case "OCRMANUAL":
                                            userInput.source = UserInputSourceEnum.OCRMANUAL;
                                            break;
                                    }
                                    protocolCard.userInputs.Add(userInput);
                                }
                            }
                            protocolCard.chipTypeID = chipTypeID;
                            protocolCard.chipVersionID = chipVersion;
                            protocolCard.shortDesc = Marshal.PtrToStringUni(errorMessagePtr);
                            // Only code 0 counts as success; every code from 1 to 8 records a
                            // failed card.
                            if (num == 0)
                            {
                                protocolCard.codingResult = true;
                            }
                            else
                            {
                                protocolCard.codingResult = false;
                                // If the library gave no message, the code's CODING_ERR enum name
                                // is used, so a failed card always carries some text.
                                if (string.IsNullOrEmpty(protocolCard.shortDesc))
                                {
                                    protocolCard.shortDesc = ((DRAROTIA.Core.Models.CODING_ERR)num).ToString();
                                }
                            }
                            break;
                    }
                }
                finally
                {
                    FreeWideChar(cardUidPtr);
                    FreeWideChar(transponderTypePtr);
                    FreeWideChar(userInputPtr);
                    FreeWideChar(laserFrontPtr);
                    FreeWideChar(laserBackPtr);
                    FreeWideChar(errorMessagePtr);
                    Marshal.FreeHGlobal(cardIdPtr);
                    Marshal.FreeHGlobal(varDataPtr);
                }
            }
            else
            {
                // This branch logs under the encoder name from the hardware settings instead of
                // connectedEncoder.
                ErrorLog.CreateEntry(new HardwareConfig().GetHardwareSettings().encoderName, "Coding error: no reader connected", LogType.ERROR);
                throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_EncoderConnection), IDO_ERR_ENUM.ENCODER_CONNECTION);
            }
        }

		
		/// <summary>
		/// Translates numeric chip type and version text into display names joined as "type -
		/// version". A native failure is logged and yields "N/A - N/A"; the text "NULL" in either
		/// input is sent as -1.
		/// </summary>
		public static void GetChipTypeAndVersion(string transType, string chipType, string chipVersion, ref string chipTypeAndVersion)
		{
			IntPtr transTypePtr = Marshal.StringToHGlobalUni(transType);
			IntPtr translatedChipTypePtr = IntPtr.Zero;
			IntPtr translatedChipVersionPtr = IntPtr.Zero;
			try
			{
				int tChipType;
				if (!chipType.Equals("NULL"))
				{
					// Text that is neither "NULL" nor an int makes Convert.ToInt32 throw, which
					// ends up in the catch block below.
					tChipType = Convert.ToInt32(chipType);
				}
				else
				{
					tChipType = -1;
				}
				int tVersion;
				if (!chipVersion.Equals("NULL"))
				{
					tVersion = Convert.ToInt32(chipVersion);
				}
				else
				{
					tVersion = -1;
				}
				int result = ENCODER.TranslateChipTypeVersion(transTypePtr, tChipType, tVersion, ref translatedChipTypePtr, ref translatedChipVersionPtr);
				if (result == 0)
				{
					string newType = Marshal.PtrToStringUni(translatedChipTypePtr);
					string newVersion = Marshal.PtrToStringUni(translatedChipVersionPtr);
					chipTypeAndVersion = newType + " - " + newVersion;
				}
				else
				{
					ErrorLog.CreateEntry(ENCODER.connectedEncoder, "TranslateChipTypeVersion Error: " + transType + " " + chipType + " " + chipVersion, LogType.ERROR);
					chipTypeAndVersion = "N/A - N/A";
				}
			}
			catch (Exception ex)
			{
				ErrorLog.CreateEntry(ENCODER.connectedEncoder, ex.Message, LogType.ERROR);
				throw new Exception(ex.Message);
			}
			finally
			{
				Marshal.FreeHGlobal(transTypePtr);
				FreeWideChar(translatedChipTypePtr);
				FreeWideChar(translatedChipVersionPtr);
			}
		}
		public static List<IAMPlusData> GetIAMPlusList()
		{
			List<IAMPlusData> list = new List<IAMPlusData>();
			IntPtr intPtr = IntPtr.Zero;
            try
            {
                int num = ENCODER.GetIAMPlusInReader(ref intPtr);
                if (num == 0)
                {
                    string readerString = Marshal.PtrToStringUni(intPtr);
                    string[] readerStrings = readerString.Split(new char[] {'\u0002'});
                    for (int i = 0; i < readerStrings.Length; i++)
                    {
                        // An empty record, such as the one after a trailing separator, ends the
                        // list.
                        if (string.IsNullOrEmpty(readerStrings[i]))
                        {
                            break;
                        }
                        string[] array3 = readerStrings[i].Split(new char[] {'\u0003'});

                        IAMPlusData item = default(IAMPlusData);
                        item.readerIndex = Convert.ToInt32(array3[0]);
                        item.stamp = array3[1];
                        // GetIAMCredits throws on any nonzero code, so one failed credit query
                        // aborts the whole list, and the finally block still frees the buffer.
                        item.credits = GetIAMCredits(item.readerIndex);
                        list.Add(item);
                    }
                }
                else
                {
                    throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL), IDO_ERR_ENUM.ENCODER_IAMPLUS);
                }
            }
            finally
            {
                ENCODER.FreeWideChar(intPtr);
            }

			return list;
		}
		/// <summary>
		/// Credits come back through the ref argument and are only returned when the call reports
		/// 0; otherwise an ENCODER_IAMPLUS error is thrown.
		/// </summary>
		public static int GetIAMCredits(int readerIndex)
		{
			int result = 0;
			if (ENCODER.GetIAMPlusCredits(readerIndex, ref result) == 0)
			{
				return result;
			}
			throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_EncoderConnection), IDO_ERR_ENUM.ENCODER_IAMPLUS);
		}
		public static void ReturnIAMCredits(int readerIndex)
		{
			ENCODER.ReturnIAMPlusCredits(readerIndex);
		}
		/// <summary>
		/// Loads the definition first and then reads the chip type and version of the loaded
		/// commission, taking only the first record's first two fields.
		/// </summary>
		public static void GetChipTypeAndVersion(string xmlFile, ref string chipType, ref string chipVersion)
		{
			IntPtr chipTypeAndVersionPtr = IntPtr.Zero;
			try
			{
				// Must run before the query below, which reads whatever commission is currently
				// loaded; a load failure throws from here and skips the query.
				PrepareEncoding(xmlFile);
				int result = ENCODER.GetLoadedCommissionChipTypeAndVersion(ref chipTypeAndVersionPtr);
				switch (result)
				{
				case 0:
				{
					string text = Marshal.PtrToStringUni(chipTypeAndVersionPtr).Split(new char[]{'\u0002'})[0];
					chipType = text.Split(new char[]{'\u0003'})[0];
					chipVersion = text.Split(new char[]{'\u0003'})[1];
					break;
				}
				// Code 1 is reported as "-1" for both values; any other nonzero code leaves the
				// caller's strings unchanged.
				case 1:
					chipType = "-1";
					chipVersion = "-1";
					break;
				}
			}
			finally
			{
				FreeWideChar(chipTypeAndVersionPtr);
			}
		}
		/// <summary>
		/// Searches every card in the reader field and maps a display key to each card's UID.
		/// Records have at least five fields: UID, two ID candidates and two descriptive parts.
		/// </summary>
		public static Dictionary<string, string> ReadAllCardsInField()
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			IntPtr ptr = IntPtr.Zero;
			// An empty transponder type is sent to the search, and the result text is parsed
			// below.
			IntPtr transType = Marshal.StringToHGlobalUni("");
			int num = ENCODER.SearchCardsExtraInfo(transType, ref ptr);
            try
            {
                if (num == 0)
                {
                    string cards = Marshal.PtrToStringUni(ptr);
                    if (string.IsNullOrEmpty(cards))
                    {
                        return dictionary;
                    }

                    foreach (string card in cards.Split(new char[] { '\u0002' }))
                    {
                        if (!string.IsNullOrEmpty(card))
                        {
                            string[] splitted = card.Split(new char[] { '\u0003' });

                            // Uses the second field if it is filled, otherwise the third. Fields
                            // "U1", "", "77", "X", "Y" give key "77 (X Y)" mapped to "U1".
                            string cardId = string.IsNullOrEmpty(splitted[1]) ? splitted[2] : splitted[1];
                            string key = cardId + " (" + splitted[3] + " " + splitted[4] + ")";
                            string uid = splitted[0] ?? "";
                            // Dictionary.Add throws ArgumentException when two cards produce the
                            // same key.
                            dictionary.Add(key, uid);
                        }
                    }
                }
                else
                {
                    throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_SEARCH_CARDS);
                }
            }
            finally
            {
                FreeWideChar(ptr);
                Marshal.FreeHGlobal(transType);
            }

			return dictionary;
		}
		/// <summary>
		/// Only the converter name "DEC" triggers a conversion, using a fixed converter ID; any
		/// other name, a failed conversion or an exception returns uid unchanged.
		/// </summary>
		public static string ConvertUID(string converter, string uid)
		{
			string UID = uid;
			int MifareUP = 65; //hardcoded converter ID
			
			try
			{
				if (converter.Equals("DEC"))
				{
					// ConvertUid returns "" for every failure, which the check below treats as
					// "keep the original".
					string UIDS = ENCODER.ConvertUid(MifareUP, uid).ToString();
					if (!string.IsNullOrEmpty(UIDS))
					{
						UID = UIDS;
					}
				}
			
			}
			catch(Exception ex)
			{
				// Exceptions are logged and swallowed so callers always get a usable UID string.
				ErrorLog.CreateEntry("ENCODING", "Convert UID to " + converter + " failed (" + ex.Message + ")", LogType.ERROR);
			}
			return UID;
		}


		/// <summary>
		/// Converts uid with one converter. Empty input gives "" without calling the library;
		/// result 1 and result 2 both give "", and any other result returns the converted text.
		/// </summary>
		public static string ConvertUid(int converterID, string uid)
		{
			string result = "";
			if (string.IsNullOrEmpty(uid)) {
				return "";
            }
			IntPtr convertedUID = IntPtr.Zero;
			IntPtr Uid = Marshal.StringToHGlobalUni(uid);
			// The converter ID is cast to byte, so IDs above 255 wrap around, for example 300
			// becomes 44.
			int convertUidRes = ENCODER.ConvertUID((byte)converterID, Uid, ref convertedUID);
			string convertedUid;
			// Result 1 frees both buffers and returns early; the other paths share the cleanup
			// further down.
			if (convertUidRes == 1)
			{
				//Fehler
				ENCODER.FreeWideChar(convertedUID);
				Marshal.FreeHGlobal(Uid);
				return result;
			}
			else if (convertUidRes == 2)
			{
				//Falsches Format nicht umgewandelt
				convertedUid = "";
			}
			else
			{
				convertedUid = Marshal.PtrToStringUni(convertedUID);
			}

			ENCODER.FreeWideChar(convertedUID);
			Marshal.FreeHGlobal(Uid);
			result = convertedUid;
			return result;
		}
		/// <summary>
		/// Runs uid through every converter the library reports and returns ID, name and result for
		/// each. Result 2 is shown as "Not able to convert"; result 1, an unreadable ID or a failed
		/// name lookup aborts everything with ENCODER_UID_CONVERTER_TOOL.
		/// </summary>
		public static List<ConvertedUID> GetConvertedUIDs(string UID)
		{
			List<ConvertedUID> cUIDs = new List<ConvertedUID>();
			IntPtr dllPtr = ENCODER.GetUIDConverterDLLVersion();
			string dllVersion = Marshal.PtrToStringUni(dllPtr);
			ENCODER.FreeWideChar(dllPtr);
			// An empty converter version is taken as "converter part not available" and stops
			// before any converter is queried.
			if (string.IsNullOrEmpty(dllVersion))
			{
				throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
			}
			IntPtr converterIDs = IntPtr.Zero;
			// Only 1 is checked as failure; the ID list is copied and its native buffer freed
			// before parsing.
			if (ENCODER.GetConverterIDs(ref converterIDs) == 1)
			{
				ENCODER.FreeWideChar(converterIDs);
				throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
			}
			string converterIDsAsString = Marshal.PtrToStringUni(converterIDs);
			ENCODER.FreeWideChar(converterIDs);
			string[] ids = converterIDsAsString.Split(new char[]
			{
				'\u0002'
			});
			List<int> idsAsInt = new List<int>();
			// Empty pieces from the U+0002 separators are skipped; any other piece that is not an
			// int aborts the whole call.
			for (int i = 0; i < ids.Length; i++)
			{
				string id = ids[i];
				if (!string.IsNullOrEmpty(id))
				{
					try
					{
						idsAsInt.Add(Convert.ToInt32(id));
					}
					catch (Exception)
					{
						throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
					}
				}
			}
			foreach (int convId in idsAsInt)
			{
				IntPtr convName = IntPtr.Zero;
				// Each ID is cast to byte for the native calls, so IDs above 255 wrap before the
				// lookup.
				if (ENCODER.GetConverterName((byte)convId, ref convName) == 1)
				{
					ENCODER.FreeWideChar(convName);
					throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
				}
				string convertName = Marshal.PtrToStringUni(convName);
				ENCODER.FreeWideChar(convName);
				IntPtr convertedUID = IntPtr.Zero;
				IntPtr Uid = Marshal.StringToHGlobalUni(UID);
				// A fresh UID buffer is allocated and freed for each converter, so an exception
				// thrown inside the loop leaves at most the current pair to release.
				int convertUidRes = ENCODER.ConvertUID((byte)convId, Uid, ref convertedUID);
				string convertedUid;
				if (convertUidRes == 1)
				{
					ENCODER.FreeWideChar(convertedUID);
					Marshal.FreeHGlobal(Uid);
					throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
				}
				else if (convertUidRes == 2)
				{
					convertedUid = "Not able to convert";
				}
				else
				{
					convertedUid = Marshal.PtrToStringUni(convertedUID);
				}
				ENCODER.FreeWideChar(convertedUID);
				Marshal.FreeHGlobal(Uid);
				ConvertedUID new_ConvertedUID = default(ConvertedUID);
				new_ConvertedUID.ID = convId.ToString();
				new_ConvertedUID.name = convertName;
				new_ConvertedUID.value = convertedUid;
				cUIDs.Add(new_ConvertedUID);
			}
			return cUIDs;
		}
		/// <summary>
		/// Does the same converter discovery as GetConvertedUIDs but returns only ID-to-name pairs,
		/// and reports the converter version through the ref argument.
		/// </summary>
		public static Dictionary<int, string> GetUIDConverters(ref string version)
		{
			Dictionary<int, string> dictionary = new Dictionary<int, string>();
			IntPtr dllPtr = ENCODER.GetUIDConverterDLLVersion();
			string dllVersion = Marshal.PtrToStringUni(dllPtr);
			ENCODER.FreeWideChar(dllPtr);
			if (string.IsNullOrEmpty(dllVersion))
			{
				throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
			}
			// The version is written before the ID lookup, so the caller gets it even if a later
			// step throws.
			version = dllVersion;
			IntPtr converterIDs = IntPtr.Zero;
			if (ENCODER.GetConverterIDs(ref converterIDs) == 1)
			{
				ENCODER.FreeWideChar(converterIDs);
				throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
			}
			string converterIDsAsString = Marshal.PtrToStringUni(converterIDs);
			ENCODER.FreeWideChar(converterIDs);
			string[] ids = converterIDsAsString.Split(new char[]
			{
				'\u0002'
			});
			List<int> idsAsInt = new List<int>();
			for (int i = 0; i < ids.Length; i++)
			{
				string id = ids[i];
				if (!string.IsNullOrEmpty(id))
				{
					try
					{
						idsAsInt.Add(Convert.ToInt32(id));
					}
					catch (Exception)
					{
						throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
					}
				}
			}
			foreach (int convId in idsAsInt)
			{
				IntPtr convName = IntPtr.Zero;
				if (ENCODER.GetConverterName((byte)convId, ref convName) == 1)
				{
					ENCODER.FreeWideChar(convName);
					throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
				}
				string convertName = Marshal.PtrToStringUni(convName);
				ENCODER.FreeWideChar(convName);
				// A duplicate ID from the library makes Dictionary.Add throw ArgumentException.
				dictionary.Add(convId, convertName);
			}
			return dictionary;
		}
		/// <summary>
		/// Searches for one card of the given transponder type and hands back the text before the
		/// first U+0003 of the result as UID. An empty result leaves UID unchanged; codes 1, 2 and
		/// 3 are logged and thrown.
		/// </summary>
		public static void ReadCardUID(string TransponderType, ref string UID)
		{
			string Result = "";
			
			IntPtr transDesc = IntPtr.Zero, transType = Marshal.StringToHGlobalUni(TransponderType);
			int num = SearchCards(transType, ref transDesc);
            try
            {
                switch (num)
                {
                    case 0:
                        Result = Marshal.PtrToStringUni(transDesc);
                        if (!string.IsNullOrEmpty(Result))
                        {
                            // With several records the split runs across the whole string, so this
                            // picks the first record's first field.
                            UID = Result.Split(new char[] { '\u0003' })[0];
                        }
                        break;
                    case 1:
                        ErrorLog.CreateEntry(ENCODER.connectedEncoder, "Encoder not connected", LogType.ERROR);
                        throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL), IDO_ERR_ENUM.ENCODER_CONNECTION);
                    case 2:
                        ErrorLog.CreateEntry(ENCODER.connectedEncoder, "Invalid coding state", LogType.ERROR);
                        throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL), IDO_ERR_ENUM.ENCODER_CONNECTION);
                    case 3:
                        ErrorLog.CreateEntry(ENCODER.connectedEncoder, "Unknown transponder type", LogType.ERROR);
                        throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL), IDO_ERR_ENUM.ENCODER_CONNECTION);
                }
            }
            finally
            {
                FreeWideChar(transDesc);
                Marshal.FreeHGlobal(transType);
            }
		}
		/// <summary>
		/// Reports whether the read definition file loads with result 0; the buffer is freed even
		/// if the native call throws.
		/// </summary>
		public static bool TestReadDefFile(string rdxFile)
		{
			IntPtr readDefFile = Marshal.StringToHGlobalUni(rdxFile);
			try
			{
				if(ENCODER.LoadReadDefinition(readDefFile) == 0)
				{
					return true;
				}
				return false;
			}
			finally
			{
				Marshal.FreeHGlobal(readDefFile);
			}
		}
		/// <summary>
		/// Loads the read definition and then reads the card into readData, with the raw read
		/// result returned in readCardRes. Load codes 1 and 2 throw; code 5 gives an empty string
		/// without error.
		/// </summary>
		public static void ReadCardData(ref string readData, ref int readCardRes, string rdxFile)
		{
			IntPtr readDefFile = Marshal.StringToHGlobalUni(rdxFile);
			IntPtr readDataPtr = IntPtr.Zero;
			try
			{
				// The definition is reloaded on every call, right before the read; load codes
				// other than 0, 1 and 2 do not stop the read.
				int loadResult = ENCODER.LoadReadDefinition(readDefFile);
				switch (loadResult)
				{
				case 1:
					throw new Exception(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL));
				case 2:
					throw new Exception(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL));
				}
				
				// readCardRes is assigned before any throw below, so the caller still sees the
				// native code when an exception follows.
				readCardRes = ENCODER.ReadCard(ref readDataPtr);
				switch(readCardRes)
				{
				case 0:
					readData = Marshal.PtrToStringUni(readDataPtr);
					break;
				// Codes 4 and 6 clear readData and throw ENCODER_READING_FAILED; any code not
				// handled here throws with its READ_CARD_ERR name.
				case 4:
				case 6:
					readData = "";
					throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_READING_FAILED);
				case 5:
					readData = "";
					break;
				default:
					throw new Exception(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL) + ((READ_CARD_ERR)readCardRes).ToString());
				}
			}
			finally
			{
				Marshal.FreeHGlobal(readDefFile);
				ENCODER.FreeWideChar(readDataPtr);
			}
		}
		/// <summary>
		/// Checks a variable-data input against its field type after removing all spaces. Empty
		/// input passes for ASCII and HEX; for DEC it fails because it cannot be parsed, and a type
		/// not handled below always passes.
		/// </summary>
		public static bool IsVarDataInputValid(VarDataField field)
		{
			bool flag = true;
			string text = "";
			string text2 = field.input;
			// Only the space character is removed; tabs and other whitespace stay and are checked
			// like any other character.
			for (int i = 0; i < text2.Length; i++)
			{
				char c = text2[i];
				if (!c.Equals(' '))
				{
					text += c.ToString();
				}
			}
			switch (field.inputType)
			{
			case VarDataInputType.ASCII:
				text2 = text;
				for (int i = 0; i < text2.Length; i++)
				{
					// Only 7-bit ASCII passes: "Ab1" passes, while "é" fails at its first
					// character.
					flag = (text2[i] < '\u0080');
					if (!flag)
					{
						return false;
					}
				}
				break;
			// The HEX check ignores maxValue, so the length limit set for KEY fields in
			// GetVarDataAndTranstype is not checked here.
			case VarDataInputType.HEX:
				text2 = text;
				for (int i = 0; i < text2.Length; i++)
				{
					flag = IsHex(text2[i]);
					if (!flag)
					{
						return false;
					}
				}
				break;
			// The number is compared with maxValue as BigInteger: with maximum "255", input "2 56"
			// becomes 256 and fails, while "255" passes.
			case VarDataInputType.DEC:
			{
				BigInteger userInputValue;
				try
				{
					userInputValue = BigInteger.Parse(text);
				}
				catch (Exception)
				{
					return false;
				}

				// A maxValue that is not a number makes BigInteger.Parse throw; unlike the input,
				// this is not caught.
				BigInteger maxValue = BigInteger.Parse(field.maxValue);
				if(userInputValue <= maxValue)
				{
					flag = true;
				}
				else
				{
					flag = false;
				}
				break;
			}
			// BCD needs an exact length: with maxValue "4", "12 34" becomes "1234" and passes,
			// while "123" fails before the digit check.
			case VarDataInputType.BCD:
			{
				int requiredLength = Convert.ToInt32(field.maxValue);
				if (text.Length != requiredLength)
				{
					return false;
				}
				text2 = text;
				for (int i = 0; i < text2.Length; i++)
				{
					flag = IsBcd(text2[i]);
					if (!flag)
					{
						return false;
					}
				}
				break;
			}
			}
			return flag;
		}
        /// <summary>
        /// Only the ASCII digits '0' to '9' count; other Unicode digits are rejected.
        /// </summary>
        private static bool IsBcd(char c)
		{
			return c >= '0' && c <= '9';
		}
		/// <summary>
		/// Accepts hex digits in upper or lower case; no "0x" prefix is allowed, since 'x' fails
		/// the check.
		/// </summary>
		private static bool IsHex(char c)
		{
			return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
		}
    }
}
