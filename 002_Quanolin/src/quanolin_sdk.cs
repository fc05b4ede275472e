/*
 * Managed side of a native card-printer library. The structs mirror native layouts for
 * marshalling. PcscSession, PrintSession and ScanSession each take the context pointer from a
 * Connection and pass it to Wrapper calls. Most methods convert the native int result through
 * ReturnCodeMethods.FromValue, store it in the session's _lastError, and return a bool or a
 * trimmed buffer, so GetLastError reports only the latest call that updated it. Some PrintSession
 * methods and every static member leave _lastError alone, and the obsolete overloads with an out
 * ReturnCode run the newer method and then copy _lastError out.
 */
namespace Quanolin {
	using System;
	using System.Text;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	using System.Security.Permissions;

	// C# structure used in [Quanolin class Members].
	// definition of C++ structure MagTracks.
	public struct MagTracks
	{
		/// <summary>
		/// Each track string is marshalled inline as a fixed 256-character buffer, so field order
		/// and sizes here must match the native layout; a longer managed string is truncated by the
		/// marshaller.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string track0;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string track1;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string track2;
		/// <summary>
		/// formats, results and _processTrack are inline arrays of exactly three elements each, the
		/// same count as the track strings above.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public MagFormat[] formats;
		public MagCoercivity coercivity;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public int[] results;

		/// <summary>
		/// Holds one raw byte per flag in the native layout; processTrack turns each into a bool.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] private byte[] _processTrack;

		public readonly bool[] processTrack
		{
			get
			{
				// Non-zero reads as true; a new array is built on every get, so changing an
				// element of the result never changes the struct.
				return _processTrack.Select(x => x != 0).ToArray();
			}
		}
	}

	// C# class used in [Quanolin class Members].
	public class PcscSession
	{
		/// <summary>
		/// Capacity of the encoder and status arrays handed to native code; the constructor
		/// defaults it to 10.
		/// </summary>
		private int _maxSize;
		/// <summary>
		/// Overwritten by every native call in this class, so it reflects only the most recent one;
		/// protected so subclasses can read it.
		/// </summary>
		protected ReturnCode _lastError;
		/// <summary>
		/// Pointer taken from Connection.GetContext; nothing in this class frees or resets it.
		/// </summary>
		private IntPtr _context = IntPtr.Zero;

		/// <summary>
		/// Lists encoders at once through Init and drops its bool, so a failed listing shows only
		/// through GetLastError while _encoders is still filled from the array.
		/// </summary>
		public PcscSession(ref Connection co, int maxSize = 10)
		{
			_context = co.GetContext();
			_maxSize = maxSize;
			Init();
		}

		private bool Init()
		{
			// Native code fills up to _maxSize entries, but the list built below always has
			// _maxSize elements; e.g. with maxSize 10 and 2 entries written, the list holds 10, of
			// which 8 are default structs.
			var encoderList = new PcscEncoder[_maxSize];
			var ret = Wrapper.quanolin_pcsc_list(_context, encoderList, encoderList.Length);
			_lastError = ReturnCodeMethods.FromValue(ret);
			_encoders = new List<PcscEncoder>(encoderList);

			return (_lastError == ReturnCode.OK);
		}

		private List<PcscEncoder> _encoders = new List<PcscEncoder>();

		/// <summary>
		/// Returns the list filled at construction rather than a fresh query, and the same instance
		/// every time, so caller changes to it persist.
		/// </summary>
		public List<PcscEncoder> GetEncodersList()
		{
			return _encoders;
		}

		public List<PcscStatus> GetEncodersStatus()
		{
			// Same fixed-size pattern as Init: the returned list always has _maxSize items,
			// whatever the native call wrote.
			var statusList = new PcscStatus[_maxSize];
			var ret = Wrapper.quanolin_pcsc_status(_context, statusList, _maxSize);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return new List<PcscStatus>(statusList);
		}

		public PcscStatus GetEncoderStatus(ushort uid)
		{
			// A one-element array serves as the out buffer; if native code writes nothing, the
			// default PcscStatus comes back and only GetLastError shows the difference.
			var statusList = new PcscStatus[1];
			var ret = Wrapper.quanolin_pcsc_encoder_status(_context, uid, statusList);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return statusList.First();
		}

		public byte[] ReadAtr(ushort uid)
		{
			// 33 bytes is the capacity handed to native code; a positive result is taken as the
			// length, e.g. 19 returns the first 19 bytes, and zero or below returns null.
			var atr = new byte[33];
			var ret = Wrapper.quanolin_pcsc_read_atr(_context, uid, atr);
			_lastError = ReturnCodeMethods.FromValue(ret);
			if (ret > 0 && atr != null) {
				return atr.Take(ret).ToArray();
			}
			return null;
		}

		/// <summary>
		/// The reply buffer has apduReplyMaxSize bytes (20 by default) and is trimmed to the
		/// positive count returned, e.g. 2 gives a 2-byte array; zero or below gives null. apdu
		/// must be non-null because its Length is read.
		/// </summary>
		public byte[] SendApdu(byte[] apdu, int apduReplyMaxSize = 20)
		{
			var apduReply = new byte[apduReplyMaxSize];
			var ret = Wrapper.quanolin_pcsc_send_apdu(_context, apdu, apdu.Length, apduReply, apduReplyMaxSize);
			_lastError = ReturnCodeMethods.FromValue(ret);
			if (ret > 0 && apduReply != null) {
				return apduReply.Take(ret).ToArray();
			}
			return null;
		}

		/// <summary>
		/// True only when the native result maps to OK; any other outcome stays in _lastError. The
		/// default wait is Quanolin.TIMEOUT milliseconds.
		/// </summary>
		public bool WaitCardPresent(ushort uid, int timeoutMS = Quanolin.TIMEOUT)
		{
			var ret = Wrapper.quanolin_pcsc_wait_card_presentt(_context, uid, timeoutMS);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		public bool WaitCardAbsent(ushort uid, int timeoutMS = Quanolin.TIMEOUT)
		{
			var ret = Wrapper.quanolin_pcsc_wait_card_absentt(_context, uid, timeoutMS);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		public bool Connect(ushort uid, PcscProtocol protocol)
		{
			var ret = Wrapper.quanolin_pcsc_connect(_context, uid, protocol);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		public bool Disconnect(PcscDisposition disposition)
		{
			var ret = Wrapper.quanolin_pcsc_disconnect(_context, disposition);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		public ReturnCode GetLastError()
		{
			return _lastError;
		}
	}

	// C# structure used in [Quanolin class Members].
	// definition of C++ structure PcscStatus.
	public struct PcscStatus
	{
		/// <summary>
		/// Field order and the 128-character name buffer must match the native struct; the three
		/// flag bytes below are public, but the bool properties are their readable form.
		/// </summary>
		public ushort uid;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string name;
		public byte _cardPresent;
		public byte _cardConnected;
		public byte _cardUnresponsive;
		/// <summary>
		/// Each flag property reads a non-zero byte as true.
		/// </summary>
		public readonly bool cardPresent => (_cardPresent != 0) ? true : false;
		public readonly bool cardConnected => (_cardConnected != 0) ? true : false;
		public readonly bool cardUnresponsive => (_cardUnresponsive != 0) ? true : false;
	}

	// C# structure used in [Quanolin class Members].
	// definition of C++ structure PrinterInfo.
	public struct PrinterInfo
	{
		/// <summary>
		/// Fields marshal in declaration order, so adding, removing or reordering any field here,
		/// the private flag bytes included, shifts every later field out of line with the native
		/// struct.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string name;
		public Type type;

		public Mark mark;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string markName;
		public Model model;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string modelName;
		public uint modelId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string fwVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string serialNumber;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string printHeadKitNumber;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string zone;
		
		/// <summary>
		/// Capability flags as single bytes; each has a bool property below that reads non-zero as
		/// true.
		/// </summary>
		private byte _hasFlip;
		private byte _hasEthernet;
		private byte _hasWifi;
		private byte _hasLaminator;
		private byte _hasLaminator2;
		private byte _hasMagEnc;
		private byte _hasJisMagEnc;
		private byte _hasSmartEnc;
		private byte _hasContactLessEnc;
		private byte _hasLcd;
		private byte _hasKineclipse;
		private byte _hasLock;
		private byte _hasScanner;

		public uint insertionCaps;
		public uint ejectionCaps;
		public uint rejectionCaps;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string lcdFwVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string lcdGraphVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string scannerFwVersion;

		public readonly bool hasFlip => (_hasFlip != 0)? true : false;
		public readonly bool hasEthernet => (_hasEthernet != 0) ? true : false;
		public readonly bool hasWifi => (_hasWifi != 0) ? true : false;
		public readonly bool hasLaminator => (_hasLaminator != 0) ? true : false;
		public readonly bool hasLaminator2 => (_hasLaminator2 != 0) ? true : false;
		public readonly bool hasMagEnc => (_hasMagEnc != 0) ? true : false;
		public readonly bool hasJisMagEnc => (_hasJisMagEnc != 0) ? true : false;
		public readonly bool hasSmartEnc => (_hasSmartEnc != 0) ? true : false;
		public readonly bool hasContactLessEnc => (_hasContactLessEnc != 0) ? true : false;
		public readonly bool hasLcd => (_hasLcd != 0) ? true : false;
		public readonly bool hasKineclipse => (_hasKineclipse != 0) ? true : false;
		public readonly bool hasLock => (_hasLock != 0) ? true : false;
		public readonly bool hasScanner => (_hasScanner != 0) ? true : false;
	}

	// C# class used in [Quanolin class Members].
	public class PrintSession
	{
		/// <summary>
		/// Set by most instance calls; SetSetting, SetIntSetting, SetBoolSetting, RemoveSetting,
		/// the auto-eject pair, Print and PrintToFile leave it unchanged, so GetLastError after
		/// them reports an earlier call.
		/// </summary>
		private ReturnCode _lastError;

		// Launch test-card print.
		public static bool PrintTestCard(ref Connection p, int type)
		{
			// Static, so no session's _lastError is touched; success here is a native result of
			// exactly 0, unlike FromValue, which also treats positive values as OK.
			var ret = Wrapper.quanolin_print_test_card(p.GetContext(), type);
			return (ret == 0);
		}

		public static bool PrintTestCard(ref Connection p)
		{
			// Passes type 0 as the default test card.
			return PrintTestCard(ref p, 0);
		}

		/// <summary>
		/// Pointer taken from Connection.GetContext and used by every instance call; never freed or
		/// reset here.
		/// </summary>
		private IntPtr _context = IntPtr.Zero;

		/// <summary>
		/// Calls no Init overload, unlike the two constructors below, so initialisation is left to
		/// an explicit Init, Init(RibbonType), Init(RwCardType) or InitFromDriverSettings.
		/// </summary>
		public PrintSession(ref Connection p)
		{
			_context = p.GetContext();
		}

		/// <summary>
		/// The Init result is dropped here and in the RwCardType constructor; check GetLastError
		/// after construction.
		/// </summary>
		public PrintSession(ref Connection p, RibbonType rt)
		{
			_context = p.GetContext();
			Init(rt);
		}

		public PrintSession(ref Connection p, RwCardType ct)
		{
			_context = p.GetContext();
			Init(ct);
		}

		public bool Init()
		{
			var ret = Wrapper.quanolin_print_init(_context);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		[Obsolete("Use Init() instead")]
		public bool
		Init(out ReturnCode rc)
		{
			// Obsolete overloads like this one run the newer method first and then copy _lastError
			// into rc, so rc and the bool always come from the same call.
			var b = Init();
			rc = GetLastError();
			return b;
		}

		public bool Init(RibbonType rt)
		{
			var ret = Wrapper.quanolin_print_init_with_ribbon(_context, rt);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		public bool Init(RwCardType ct)
		{
			var ret = Wrapper.quanolin_print_init_with_rw_card(_context, ct);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		public bool InitFromDriverSettings()
		{
			var ret = Wrapper.quanolin_print_init_from_driver_settings(_context);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		public bool SetImage(CardFace cardFace, string path)
		{
			var ret = Wrapper.quanolin_print_set_imagep(_context, cardFace, path);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}
		[Obsolete("Use SetImage(CardFace, string) instead")]
		public bool SetImage(CardFace cardFace, string path, out ReturnCode rc)
		{
			var b = SetImage(cardFace, path);
			rc = GetLastError();
			return b;
		}

		public bool SetImage(CardFace cardFace, byte[] data)
		{
			// data.Length is sent as the buffer size, so data must be non-null; the path overloads
			// pass the file path to native code instead.
			var ret = Wrapper.quanolin_print_set_imageb(_context, cardFace, data, data.Length);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		[Obsolete("Use SetImage(CardFace, byte[]) instead")]
		public bool SetImage(CardFace cardFace, byte[] data, out ReturnCode rc)
		{
			var b = SetImage(cardFace, data);
			rc = GetLastError();
			return b;
		}

		public bool SetBlack(CardFace cardFace, string path)
		{
			var ret = Wrapper.quanolin_print_set_blackp(_context, cardFace, path);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		[Obsolete("Use SetBlack(CardFace, string) instead")]
		public bool SetBlack(CardFace cardFace, string path, out ReturnCode rc)
		{
			var b = SetBlack(cardFace, path);
			rc = GetLastError();
			return b;
		}

		public bool SetBlack(CardFace cardFace, byte[] data)
		{
			var ret = Wrapper.quanolin_print_set_blackb(_context, cardFace, data, data.Length);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		[Obsolete("Use SetBlack(CardFace, byte[]) instead")]
		public bool SetBlack(CardFace cardFace, byte[] data, out ReturnCode rc)
		{
			var b = SetBlack(cardFace, data);
			rc = GetLastError();
			return b;
		}

		public bool SetOverlay(CardFace cardFace, string path)
		{
			var ret = Wrapper.quanolin_print_set_overlayp(_context, cardFace, path);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		[Obsolete("Use SetOverlay(CardFace, string) instead")]
		public bool SetOverlay(CardFace cardFace, string path, out ReturnCode rc)
		{
			var b = SetOverlay(cardFace, path);
			rc = GetLastError();
			return b;
		}

		public bool SetOverlay(CardFace cardFace, byte[] data)
		{
			var ret = Wrapper.quanolin_print_set_overlayb(_context, cardFace, data, data.Length);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		[Obsolete("Use SetOverlay(CardFace, byte[]) instead")]
		public bool SetOverlay(CardFace cardFace, byte[] data, out ReturnCode rc)
		{
			var b = SetOverlay(cardFace, data);
			rc = GetLastError();
			return b;
		}

		public bool SetSecondOverlay(CardFace cardFace, string path)
		{
			var ret = Wrapper.quanolin_print_set_second_overlayp(_context, cardFace, path);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		[Obsolete("Use SetSecondOverlay(CardFace, string) instead")]
		public bool SetSecondOverlay(CardFace cardFace, string path, out ReturnCode rc)
		{
			var b = SetSecondOverlay(cardFace, path);
			rc = GetLastError();
			return b;
		}

		public bool SetSecondOverlay(CardFace cardFace, byte[] data)
		{
			var ret = Wrapper.quanolin_print_set_second_overlayb(_context, cardFace, data, data.Length);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		[Obsolete("Use SetSecondOverlay(CardFace, byte[]) instead")]
		public bool SetSecondOverlay(CardFace cardFace, byte[] data, out ReturnCode rc)
		{
			var b = SetSecondOverlay(cardFace, data);
			rc = GetLastError();
			return b;
		}

		public bool SetRwAreas(CardFace cardFace, string path)
		{
			var ret = Wrapper.quanolin_print_set_rw_areasp(_context, cardFace, path);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		[Obsolete("Use SetRwAreas(CardFace, string) instead")]
		public bool SetRwAreas(CardFace cardFace, string path, out ReturnCode rc)
		{
			var b = SetRwAreas(cardFace, path);
			rc = GetLastError();
			return b;
		}

		public bool SetRwAreas(CardFace cardFace, byte[] data)
		{
			var ret = Wrapper.quanolin_print_set_rw_areasb(_context, cardFace, data, data.Length);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		[Obsolete("Use SetRwAreas(CardFace, byte[]) instead")]
		public bool SetRwAreas(CardFace cardFace, byte[] data, out ReturnCode rc)
		{
			var b = SetRwAreas(cardFace, data);
			rc = GetLastError();
			return b;
		}

		public bool SetSilver(CardFace cardFace, string path)
		{
			var ret = Wrapper.quanolin_print_set_silverp(_context, cardFace, path);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		[Obsolete("Use SetSilver(CardFace, string) instead")]
		public bool SetSilver(CardFace cardFace, string path, out ReturnCode rc)
		{
			var b = SetSilver(cardFace, path);
			rc = GetLastError();
			return b;
		}

		public bool SetSilver(CardFace cardFace, byte[] data)
		{
			var ret = Wrapper.quanolin_print_set_silverb(_context, cardFace, data, data.Length);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		[Obsolete("Use SetSilver(CardFace, byte[]) instead")]
		public bool SetSilver(CardFace cardFace, byte[] data, out ReturnCode rc)
		{
			var b = SetSilver(cardFace, data);
			rc = GetLastError();
			return b;
		}

		public bool SetUv(CardFace cardFace, string path)
		{
			var ret = Wrapper.quanolin_print_set_uvp(_context, cardFace, path);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		public bool SetUv(CardFace cardFace, byte[] data)
		{
			var ret = Wrapper.quanolin_print_set_uvb(_context, cardFace, data, data.Length);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		// Gets the number of forced printer setting entries.
		//    Returns the number of forced printer driver setting entries. 
		public int GetForcedSettingCount()
		{
			// Forced to OK before the call, since the count comes straight back from native code
			// with no code to convert.
			_lastError = ReturnCode.OK;
			return Wrapper.quanolin_print_get_forced_setting_count(_context);
		}

		// Gets the key of the forced printer setting entry at a specific index.
		public string GetForcedSettingKey(int index)
		{
			// A null pointer yields null; otherwise the ANSI text is copied into a managed string.
			// _lastError is OK either way.
			var keyPtr = Wrapper.quanolin_print_get_forced_setting_key(_context, index);
			_lastError = ReturnCode.OK;
			if (keyPtr != IntPtr.Zero) {
				return Marshal.PtrToStringAnsi(keyPtr);
			}
			return null;
		}

		// Gets the value of the forced printer setting for a specific key.
		public string GetForcedSetting(string key)
		{
			IntPtr valuePtr = IntPtr.Zero;
			var ret = Wrapper.quanolin_print_get_forced_setting(_context, key, ref valuePtr);
			// The native bool maps only to OK or NOT_SUPPORTED; on false valuePtr is never read
			// and null is returned.
			_lastError = ret ? ReturnCode.OK : ReturnCode.NOT_SUPPORTED;
			if (ret) {
				return Marshal.PtrToStringAnsi(valuePtr);
			}
			return null;
		}
	
		// Sets a specific printer setting.
		public bool SetForcedSetting(string key, string value)
		{
			// The native call's result is not used, so this returns true with _lastError OK in
			// every case.
			_lastError = ReturnCode.OK;
			Wrapper.quanolin_print_set_forced_setting(_context, key, value);
			return true;
		}

		// Removes a forced printer setting element from list, if it exists.
		public bool RemoveForcedSetting(string key)
		{
			_lastError = ReturnCode.OK;
			// _lastError is set to OK whatever happens; only the returned native bool shows the
			// outcome, the same pattern ExportConfig follows.
			return Wrapper.quanolin_print_remove_forced_setting(_context, key);
		}

		// Exports diver settings to a file with delimiter.
		public bool ExportConfig(string path, char separator = '=')
		{
			_lastError = ReturnCode.OK;
			return Wrapper.quanolin_print_export_config(_context, path, separator);
		}

		/// <summary>
		/// GetSettingCount, GetSettingKey and IsSettingValid also reset _lastError to OK and return
		/// the native value directly, so any failure can only appear in that value.
		/// </summary>
		public int GetSettingCount()
		{
			_lastError = ReturnCode.OK;
			return Wrapper.quanolin_print_get_setting_count(_context);
		}

		public SettingsKey GetSettingKey(int index)
		{
			_lastError = ReturnCode.OK;
			return Wrapper.quanolin_print_get_setting_key(_context, index);
		}

		public bool IsSettingValid(SettingsKey key)
		{
			_lastError = ReturnCode.OK;
			return Wrapper.quanolin_print_is_setting_valid(_context, key);
		}

		// Gets the value of a printer setting.
		// If the value doesn't exists, the value is initialized
		// with the default value.
		public string GetSetting(SettingsKey key)
		{
			IntPtr valuePtr = IntPtr.Zero;
			// Same OK or NOT_SUPPORTED mapping as GetForcedSetting; the string is copied out of
			// native memory only on success.
			var ret = Wrapper.quanolin_print_get_setting(_context, key, ref valuePtr);
			_lastError = ret ? ReturnCode.OK : ReturnCode.NOT_SUPPORTED;
			if (ret) {
				return Marshal.PtrToStringAnsi(valuePtr);
			}
			return null;
		}

		// Gets the integer value of a printer setting.
		// If the value doesn't exists, the value is initialized
		// with the default value.
		public int GetIntSetting(SettingsKey key)
		{
			// value starts at 0 and is returned even on failure if native code does not write it,
			// so a 0 result needs GetLastError to tell it apart.
			int value = 0;
			var ret = Wrapper.quanolin_print_get_int_setting(_context, key, ref value);
			_lastError = ret ? ReturnCode.OK : ReturnCode.NOT_SUPPORTED;
			return value;
		}
		[Obsolete("Use GetIntSetting(SettingsKey) instead")]
		public int GetIntSetting(SettingsKey key, out ReturnCode rc)
		{
			var i = GetIntSetting(key);
			rc = GetLastError();
			return i;
		}

		// Gets the boolean value of a printer setting.
		// If the value doesn't exists, the value is initialized
		// with the default value.
		public bool GetBoolSetting(SettingsKey key)
		{
			// Starts false and is returned as is on failure, so check GetLastError before trusting
			// a false.
			bool value = false;
			var ret = Wrapper.quanolin_print_get_bool_setting(_context, key, ref value);
			_lastError = ret ? ReturnCode.OK : ReturnCode.NOT_SUPPORTED;
			return value;
		}
		[Obsolete("Use GetBoolSetting(SettingsKey) instead")]
		public bool GetBoolSetting(SettingsKey key, out ReturnCode rc)
		{
			var b = GetBoolSetting(key);
			rc = GetLastError();
			return b;
		}

		// Sets a specific printer setting.
		public bool SetSetting(SettingsKey key, string value)
		{
			// The setters and RemoveSetting return the native bool and do not touch _lastError.
			return Wrapper.quanolin_print_set_setting(_context, key, value);
		}

		public bool SetIntSetting(SettingsKey key, int value)
		{
			return Wrapper.quanolin_print_set_int_setting(_context, key, value);
		}

		public bool SetBoolSetting(SettingsKey key, bool value)
		{
			return Wrapper.quanolin_print_set_bool_setting(_context, key, value);
		}

		public bool RemoveSetting(SettingsKey key)
		{
			return Wrapper.quanolin_print_remove_setting(_context, key);
		}

		/// <summary>
		/// Neither auto-eject method updates _lastError; the native bool is the only result.
		/// </summary>
		public bool SetAutoEject(bool value)
		{
			return Wrapper.quanolin_print_set_auto_eject(_context, value);
		}

		public bool GetAutoEject()
		{
			return Wrapper.quanolin_print_get_auto_eject(_context);
		}

		// Sends card-print command, with initialization if necessary.
		public ReturnCode Print()
		{
			// Uses Quanolin.PRINT_TIMEOUT, a separate default from the Quanolin.TIMEOUT used by
			// the PcscSession waits.
			return Print(Quanolin.PRINT_TIMEOUT);
		}

		// Sends card-print command, with initialization if necessary.
		public ReturnCode
		Print(int timeout)
		{
			// The converted code is returned rather than stored, so _lastError keeps its earlier
			// value and callers must act on this return value, e.g. before calling
			// ClearMechanicalErrors.
			var ret = Wrapper.quanolin_print_exect(_context, timeout);
			return ReturnCodeMethods.FromValue(ret);
		}

		public ReturnCode PrintToFile(string path)
		{
			// Like Print, returns the converted code and leaves _lastError unchanged.
			var ret = Wrapper.quanolin_print_to_file(_context, path);
			return ReturnCodeMethods.FromValue(ret);
		}

		// Clears the mechanical errors found during the execution of the print() method.
		public bool ClearMechanicalErrors()
		{
			var ret = Wrapper.quanolin_clear_mechanical_errors(_context);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}
		[Obsolete("Use ClearMechanicalErrors() instead")]
		public bool ClearMechanicalErrors(out ReturnCode rc)
		{
			var b = ClearMechanicalErrors();
			rc = GetLastError();
			return b;
		}

		// Launch print to pdf and logs files.
		public void SetPrintLogPath(string dirPath)
		{
			_lastError = ReturnCode.OK;
			// A non-empty dirPath is passed as a separate true flag alongside the path itself.
			Wrapper.quanolin_print_set_prnlog(_context, !string.IsNullOrEmpty(dirPath), dirPath);
		}

		// Gets the last error.
		public ReturnCode GetLastError()
		{
			return _lastError;
		}

		/// <summary>
		/// Lets a caller overwrite what GetLastError reports, for example resetting it to OK before
		/// calls that do not set it.
		/// </summary>
		public void SetLastError(ReturnCode returnCode)
		{
			_lastError = returnCode;
		}
		[Obsolete("Use GetForcedSettingCount instead")]
		public int GetOptionCount() { return GetForcedSettingCount(); }
		[Obsolete("Use GetForcedSettingKey instead")]
		public string GetOptionKey(int index) { return GetForcedSettingKey(index); }
		[Obsolete("Use GetForcedSetting instead")]
		public string GetOption(string key) { return GetForcedSetting(key); }
		[Obsolete("Use SetForcedSetting instead")]
		public bool SetOption(string key, string value) { return SetForcedSetting(key, value); }
		[Obsolete("Use RemoveForcedSetting instead")]
		public bool RemoveOption(string key) { return RemoveForcedSetting(key); }
		[Obsolete("Use ExportConfig instead")]
		public bool ExportOptions(string path, char separator = '=') { return ExportConfig(path, separator); }
	}

	// Conversion methods for ReturnCode enum in [class Quanolin]
	public static class ReturnCodeMethods
	{
		public static ReturnCode FromValue(int value)
		{
			// Any positive value counts as success because several callers use it as a byte count,
			// e.g. 12 from SendApdu becomes OK and 12 bytes are returned.
			if (value > 0) {
				return ReturnCode.OK;
			}
			// Zero or negative values map to the ReturnCode member with that value when one
			// exists; any other value becomes EUNDEFINED.
			if (Enum.IsDefined(typeof(ReturnCode), value)) {
				return (ReturnCode)value;
			}
			return ReturnCode.EUNDEFINED;
		}
	}

	// RW card type methods in [class Quanolin]
	public static class RwCardTypeMethods
	{
		public static RwCardType FromValue(int value)
		{
			// Values that are not members of RwCardType fall back to RwCardType.UNKNOWN instead of
			// producing an undefined enum value.
			if (Enum.IsDefined(typeof(RwCardType), value)) {
				return (RwCardType)value;
			}
			return RwCardType.UNKNOWN;
		}
	}

	// C# class used in [Quanolin class Members].
	public class ScanSession
	{
		private ReturnCode _lastError;

		/// <summary>
		/// Static and tied to no session, so no _lastError is set; success is a native result of
		/// exactly 0.
		/// </summary>
		public static bool SetLibraryPath(string path)
		{
			return Wrapper.quanolin_scan_set_library_path(path) == 0;
		}

		public static string GetLibraryPath()
		{
			// Copies the native ANSI text into a managed string; a null pointer gives null.
			return Marshal.PtrToStringAnsi(Wrapper.quanolin_scan_get_library_path());
		}

		private IntPtr _context = IntPtr.Zero;

		/// <summary>
		/// Runs Init at once and drops its bool, so check GetLastError after construction.
		/// </summary>
		public ScanSession(ref Connection printer)
		{
			_context = printer.GetContext();
			Init();
		}

		public bool Init()
		{
			var ret = Wrapper.quanolin_scan_init(_context);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}

		// Gets the last error.
		public ReturnCode GetLastError()
		{
			return _lastError;
		}

		public int GetOption(ScanOption key)
		{
			int value = 0;
			var ret = Wrapper.quanolin_scan_get_option(_context, key, ref value);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return value;
		}
		[Obsolete("Use GetOption(ScanOption) instead")]
		public int GetOption(ScanOption key, out ReturnCode rc)
		{
			var i = GetOption(key);
			rc = GetLastError();
			return i;
		}

		public bool SetOption(ScanOption key, int value)
		{
			var ret = Wrapper.quanolin_scan_set_option(_context, key, value);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}
		[Obsolete("Use SetOption(ScanOption, int) instead")]
		public bool SetOption(ScanOption key, int value, out ReturnCode rc)
		{
			var b = SetOption(key, value);
			rc = GetLastError();
			return b;
		}

		public string SendCommand(string cmd)
		{
			// Uses 1024 bytes as the default reply capacity.
			return SendCommand(cmd, 1024);
		}

		public string SendCommand(string cmd, int replyMaxSize)
		{
			// Encoding.Default converts both the command and the reply, so both use the platform
			// default encoding; the reply is only the trimmed bytes from the byte overload, e.g. a
			// 5-byte reply decodes from those 5 bytes alone.
			var cmdB = Encoding.Default.GetBytes(cmd);
			var res = SendCommand(cmdB, replyMaxSize);
			if (res != null) {
				return Encoding.Default.GetString(res);
			}
			return null;
		}
		[Obsolete("Use SendCommand(string) instead")]
		public string SendCommand(string cmd, out ReturnCode rc)
		{
			var s = SendCommand(cmd);
			rc = GetLastError();
			return s;
		}
		[Obsolete("Use SendCommand(string, int) instead")]
		public string SendCommand(string cmd, int replyMaxSize, out ReturnCode rc)
		{
			var s = SendCommand(cmd, replyMaxSize);
			rc = GetLastError();
			return s;
		}

		[Obsolete("Use SendCommand(byte[], int) instead")]
		public byte[] SendCommand(byte[] cmd, int replyMaxSize, out ReturnCode rc)
		{
			var o = SendCommand(cmd, replyMaxSize);
			rc = GetLastError();
			return o;
		}

		public byte[] SendCommand(byte[] cmd, int replyMaxSize)
		{
			var reply = new byte[replyMaxSize];
			// cmd.Length is passed as the command size, so cmd must be non-null. A positive result
			// becomes OK and is the reply length, e.g. 40 returns the first 40 bytes; a result
			// mapped to any other code gives null.
			var ret = Wrapper.quanolin_scan_command(_context, cmd, cmd.Length, reply, replyMaxSize);
			_lastError = ReturnCodeMethods.FromValue(ret);
			if (_lastError == ReturnCode.OK) {
				return reply.Take(ret).ToArray();
			}
			return null;
		}

		public bool Acquire()
		{
			var ret = Wrapper.quanolin_scan_acquire(_context);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}
		[Obsolete("Use Acquire() instead")]
		public bool Acquire(out ReturnCode rc)
		{
			var b = Acquire();
			rc = GetLastError();
			return b;
		}

		public byte[] GetImage(ScanImage type)
		{
			// Two-call size query: the first call passes a null buffer and bufferSize 0 so the
			// native side can set bufferSize to the needed length.
			byte[] buffer = null;
			int bufferSize = 0;
			var ret = Wrapper.quanolin_scan_get_image(_context, type, buffer, ref bufferSize);
			// Stays EUNDEFINED, with null returned, when the first call does not return 0 or
			// reports no size.
			_lastError = ReturnCode.EUNDEFINED;
			if (ret == 0 && bufferSize > 0) {
				// The buffer is allocated to the reported size and filled by the second call; it
				// is returned whatever code that call gives, so check GetLastError.
				buffer = new byte[bufferSize];
				_lastError = ReturnCodeMethods.FromValue(Wrapper.quanolin_scan_get_image(_context, type, buffer, ref bufferSize));
				return buffer;
			}
			return null;
		}
		[Obsolete("Use GetImage(ScanImage) instead")]
		public byte[] GetImage(ScanImage type, out ReturnCode rc)
		{
			var o = GetImage(type);
			rc = GetLastError();
			return o;
		}

		public bool SaveImage(ScanImage type, string path)
		{
			var ret = Wrapper.quanolin_scan_save_image(_context, type, path);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}
		[Obsolete("Use SaveImage(ScanImage, string) instead")]
		public bool SaveImage(ScanImage type, string path, out ReturnCode rc)
		{
			var b = SaveImage(type, path);
			rc = GetLastError();
			return b;
		}

		public bool FirmwareUpdate(string path)
		{
			var ret = Wrapper.quanolin_scan_firmware_update(_context, path);
			_lastError = ReturnCodeMethods.FromValue(ret);
			return (_lastError == ReturnCode.OK);
		}
		[Obsolete("Use FirmwareUpdate(string) instead")]
		public bool FirmwareUpdate(string path, out ReturnCode rc)
		{
			var b = FirmwareUpdate(path);
			rc = GetLastError();
			return b;
		}
	}

	/// <summary>
	/// Static entry points with no context and no _lastError; each returns the native bool
	/// directly, and Select has an overload that also takes a URL.
	/// </summary>
	public static class Service
	{
		public static bool Select(Model model, string url)
		{
			return Wrapper.quanolin_service_select_with_url(model, url);
		}

		public static bool Select(Model model)
		{
			return Wrapper.quanolin_service_select(model);
		}

		public static bool Start()
		{
			return Wrapper.quanolin_service_start();
		}

		public static bool Stop()
		{
			return Wrapper.quanolin_service_stop();
		}

		public static bool Restart()
		{
			return Wrapper.quanolin_service_restart();
		}

		public static bool IsRunning()
		{
			return Wrapper.quanolin_service_is_running();
		}
	}
}
