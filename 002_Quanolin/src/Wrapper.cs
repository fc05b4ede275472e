/*
 * Declares the managed bindings for the native quanolin library as static extern methods, so each
 * call goes straight into native code with no managed logic in between. A handle is obtained as an
 * IntPtr from quanolin_open or quanolin_open_with_mode, passed to almost every other entry point
 * as printer, ctx or p, and released with quanolin_close. Results come back through the int or
 * bool return value, or through ref and array arguments that native code writes into. The names
 * follow a visible pattern: a trailing t adds a timeout argument, a trailing p takes a file path,
 * and a trailing b takes a byte array with its size.
 */
using System;
using System.Runtime.InteropServices;

namespace Quanolin
{
    /// <summary>
    /// Static Platform Invoke entry points into the native "quanolin" library. Every import uses
    /// Cdecl, and a convention that differs from the native exports would corrupt the stack on
    /// 32-bit x86. The runtime resolves the bare name per platform, for example quanolin.dll or
    /// libquanolin.so.
    /// </summary>
    public class Wrapper
    {
        /// <summary>
        /// The ref argument is marshaled as the address of the caller's variable, and the current
        /// setting is read back through it. C# requires that variable to be assigned before the
        /// call.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_bezel_get_behavior(IntPtr printer, ref BezelBehavior bb);

        /// <summary>
        /// Like the offset getter below, this returns its value through a ref int. The unit is only
        /// what the parameter name says.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_bezel_get_delay(IntPtr printer, ref int seconds);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_bezel_get_offset(IntPtr printer, ref int mm);

        /// <summary>
        /// The setter takes the same enum by value, and the marshaler passes it as its underlying
        /// integer type.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_bezel_set_behavior(IntPtr printer, BezelBehavior bb);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_bezel_set_delay(IntPtr printer, int seconds);

        /// <summary>
        /// mm is forwarded unchanged and is not range-checked on the managed side. Any limit is
        /// applied by native code.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_bezel_set_offset(IntPtr printer, int mm);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_card_flip(IntPtr printer);

        /// <summary>
        /// Takes only the handle. Like the card movement calls nearby, whatever result it has comes
        /// back as the int return.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_clear_mechanical_errors(IntPtr printer);

        /// <summary>
        /// Returns void, so managed code cannot see whether the native close succeeded.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern void quanolin_close(IntPtr printer);

        /// <summary>
        /// cmd and reply are blittable byte arrays, so the marshaler pins them and passes raw
        /// pointers, and anything native code writes into reply is visible in the caller's array.
        /// Native code gets only pointers and the counts. cmdSize must therefore not exceed
        /// cmd.Length, and replyMaxSize must not exceed reply.Length.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_commandt(IntPtr printer, byte[] cmd, int cmdSize, byte[] reply, int replyMaxSize, int timeout);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_eject(IntPtr printer);

        /// <summary>
        /// path uses the default DllImport CharSet, which is Ansi, so it is copied to a
        /// null-terminated narrow string. That copy is freed when the call returns.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_firmware_update(IntPtr printer, String path);

        /// <summary>
        /// This is the byte-array form of the path overload above. size is the count of valid bytes
        /// and must not exceed data.Length, because native code sees only the pinned pointer.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_firmware_updateb(IntPtr printer, byte[] data, int size);

        /// <summary>
        /// Same arguments as quanolin_firmware_updateb, with one extra trailing timeout.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_firmware_updatebt(IntPtr printer, byte[] data, int size, int timeout);

        /// <summary>
        /// Path form with a timeout. The same Ansi string marshaling applies as in
        /// quanolin_firmware_update.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_firmware_updatet(IntPtr printer, String path, int timeout);

        /// <summary>
        /// Takes the IntPtr written by quanolin_get_devices, declared near the end of this class,
        /// so that list is released with a separate call.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern void quanolin_free_devices(IntPtr devices);

        /// <summary>
        /// CleaningInfo is passed by ref, so native code receives the address of the caller's
        /// variable. Its marshaled layout has to match the native definition, or fields read back
        /// at the wrong offsets.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_cleaning(IntPtr printer, ref CleaningInfo info);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_error_management(IntPtr printer, ref ErrorManagement em);

        /// <summary>
        /// Uses the same OutputTray type as the output-tray calls, so error and normal output
        /// destinations share one set of values.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_error_tray(IntPtr printer, ref OutputTray tray);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_feeder(IntPtr printer, ref Feeder f);

        /// <summary>
        /// PrinterInfo is filled through ref in the same way as the other info getters here. The
        /// caller allocates it and native code writes into it.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_info(IntPtr printer, ref PrinterInfo info);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_input_tray(IntPtr printer, ref InputTray tray);

        /// <summary>
        /// Needs no handle, only a Model value. The result is a native pointer: read the text with
        /// Marshal.PtrToStringAnsi. Because the return type is IntPtr and not string, the marshaler
        /// frees nothing behind it.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr quanolin_get_model_name(Model model);

        /// <summary>
        /// Reads back the OpenMode that quanolin_open_with_mode accepts, through a ref argument.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_open_mode(IntPtr printer, ref OpenMode mode);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_output_tray(IntPtr printer, ref OutputTray tray);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_retransfer_film(IntPtr printer, ref RibbonInfo ribbon);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_ribbon(IntPtr printer, ref RibbonInfo ribbon);

        /// <summary>
        /// MarshalAs I1 makes the marshaler read the returned bool as one byte. Without it, a
        /// four-byte Win32 BOOL would be expected, and stray upper bytes could turn false into
        /// true.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_get_session_management(IntPtr printer);

        /// <summary>
        /// Both levels of state come back in one call, through two refs to the nested enums of
        /// State.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_state(IntPtr printer, ref State.MajorState major, ref State.MinorState minor);

        /// <summary>
        /// Takes ctx, which is the same IntPtr handle under another name. The value is the int
        /// result itself, not a ref argument.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_time_to_auto_shutdown(IntPtr ctx);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_time_to_standby(IntPtr ctx);

        /// <summary>
        /// insert, eject, reject and card_flip each take only the handle, with no ref or out data.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_insert(IntPtr printer);

        /// <summary>
        /// The enable/disable pair below and quanolin_kineclipse_is_enabled all act on the same ctx
        /// handle.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_kineclipse_disable(IntPtr ctx);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_kineclipse_enable(IntPtr ctx);

        /// <summary>
        /// The pass count is the int result. The setter further down takes it back as a plain int,
        /// with no managed range check.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_kineclipse_get_number_of_passes(IntPtr ctx);

        /// <summary>
        /// A ref bool without MarshalAs is marshaled as a pointer to a four-byte Win32 BOOL. The
        /// bool returns in this class are one byte because of their I1 attribute.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_kineclipse_is_enabled(IntPtr ctx, ref bool isEnabled);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_kineclipse_set_number_of_passes(IntPtr ctx, int passes);

        /// <summary>
        /// A bool parameter without MarshalAs is passed as a four-byte value, both here and in
        /// every other by-value bool parameter in this class.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_enable_parallel_mode(IntPtr printer, bool enable);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_enable_parallel_modet(IntPtr printer, bool enable, int timeout);

        /// <summary>
        /// LaminatorIndex picks the laminator the call applies to. LaminatorFilmInfo is filled
        /// through ref, just as in the t variant below, which only adds a timeout.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_film(IntPtr printer, LaminatorIndex laminatorIndex, ref LaminatorFilmInfo film);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_filmt(IntPtr printer, LaminatorIndex laminatorIndex, ref LaminatorFilmInfo film, int timeout);

        /// <summary>
        /// LaminatorInfo comes back through ref. Each laminator getter and setter here has a twin
        /// ending in t that adds a timeout.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_info(IntPtr printer, LaminatorIndex laminatorIndex, ref LaminatorInfo lam);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_infot(IntPtr printer, LaminatorIndex laminatorIndex, ref LaminatorInfo lam, int timeout);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_is_parallel_mode_enabled(IntPtr printer, ref bool enabled);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_is_parallel_mode_enabledt(IntPtr printer, ref bool enabled, int timeout);

        /// <summary>
        /// Validity is the int result here, not a ref bool as in
        /// quanolin_laminator_is_parallel_mode_enabled.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_is_valid(IntPtr printer, LaminatorIndex laminatorIndex);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_is_validt(IntPtr printer, LaminatorIndex laminatorIndex, int timeout);

        /// <summary>
        /// front is an ordinary bool, marshaled as four bytes like the other bool parameters.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_set_first_patch(IntPtr printer, LaminatorIndex laminatorIndex, bool front);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_set_first_patcht(IntPtr printer, LaminatorIndex laminatorIndex, bool front, int timeout);

        /// <summary>
        /// LaminatorMode is passed by value as its underlying integer for the chosen laminator.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_set_mode(IntPtr printer, LaminatorIndex laminatorIndex, LaminatorMode mode);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_set_modet(IntPtr printer, LaminatorIndex laminatorIndex, LaminatorMode mode, int timeout);

        /// <summary>
        /// Speed is set separately for each CardFace. value is forwarded unchanged, so only native
        /// code can reject it.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_set_speed_cfg(IntPtr printer, LaminatorIndex laminatorIndex, CardFace face, int value);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_set_speed_cfgt(IntPtr printer, LaminatorIndex laminatorIndex, CardFace face, int value, int timeout);

        /// <summary>
        /// Temperature is configured per face in the same way as speed above.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_set_temp_cfg(IntPtr printer, LaminatorIndex laminatorIndex, CardFace face, int value);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_laminator_set_temp_cfgt(IntPtr printer, LaminatorIndex laminatorIndex, CardFace face, int value, int timeout);

        /// <summary>
        /// The lock, lock_enable, lock_disable and lock_is_enabled calls all take the same ctx
        /// handle. quanolin_lock_is_enabled reports through a four-byte ref bool.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_lock(IntPtr ctx);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_lock_disable(IntPtr ctx);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_lock_enable(IntPtr ctx);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_lock_is_enabled(IntPtr ctx, ref bool isEnabled);

        /// <summary>
        /// The logging setters take no handle, so they can be called before any printer is opened.
        /// None of them returns a result.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern void quanolin_log_set_console(bool on);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern void quanolin_log_set_level(LogLevel level);

        /// <summary>
        /// path is marshaled as an Ansi null-terminated copy that lives only for the duration of
        /// the call.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern void quanolin_log_set_path(String path);

        /// <summary>
        /// Works only on the caller's MagTracks, with no handle. quanolin_mag_set_track further
        /// down works the same way, so a track set can be built before any printer is opened.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern void quanolin_mag_init(ref MagTracks tracks);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_mag_read(IntPtr printer, ref MagTracks tracks);

        /// <summary>
        /// The three bools choose which tracks take part. Each one is marshaled as a four-byte
        /// BOOL.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_mag_read_tracks(IntPtr printer, ref MagTracks tracks, bool track1, bool track2, bool track3);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_mag_read_trackst(IntPtr printer, ref MagTracks tracks, bool track1, bool track2, bool track3, int timeout);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_mag_readt(IntPtr printer, ref MagTracks tracks, int timeout);

        /// <summary>
        /// The MagTracks passed by ref is the same type that quanolin_mag_init and
        /// quanolin_mag_set_track operate on.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_mag_write(IntPtr printer, ref MagTracks tracks);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_mag_writet(IntPtr printer, ref MagTracks tracks, int timeout);

        /// <summary>
        /// Returns a native handle as IntPtr, which every printer or ctx parameter here expects.
        /// Compare it with IntPtr.Zero before use, and call quanolin_close on it once.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr quanolin_open(String name);

        /// <summary>
        /// Same handle rules as quanolin_open, plus an OpenMode passed as its underlying integer.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr quanolin_open_with_mode(String name, OpenMode mode);

        /// <summary>
        /// uid is a 16-bit unsigned value. The same UInt16 is taken by the encoder status, ATR and
        /// wait calls below.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_pcsc_connect(IntPtr p, UInt16 uid, PcscProtocol protocol);

        /// <summary>
        /// PcscDisposition is passed by value. This call takes only the handle, not a uid.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_pcsc_disconnect(IntPtr p, PcscDisposition disposition);

        /// <summary>
        /// [Out] makes the marshaler copy element data back into the managed array after the call,
        /// which matters when PcscStatus is not blittable. No length is passed, so the array must
        /// hold every element native code writes.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_pcsc_encoder_status(IntPtr p, UInt16 uid, [Out] PcscStatus[] status);

        /// <summary>
        /// max_size bounds what native code may write into encoders. Keep it no larger than
        /// encoders.Length.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_pcsc_list(IntPtr p, [Out] PcscEncoder[] encoders, int max_size);

        /// <summary>
        /// No size argument comes with atr, so the caller must supply an array long enough for
        /// everything native code writes into it.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_pcsc_read_atr(IntPtr p, UInt16 uid, [Out] byte[] atr);

        /// <summary>
        /// apdu_size must not exceed apdu.Length and reply_max_size must not exceed
        /// apdu_reply.Length. Both arrays are pinned and passed as bare pointers.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_pcsc_send_apdu(IntPtr p, byte[] apdu, int apdu_size, byte[] apdu_reply, int reply_max_size);

        /// <summary>
        /// Same [Out] copy-back as quanolin_pcsc_encoder_status, but bounded here by max_size.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_pcsc_status(IntPtr p, [Out] PcscStatus[] status, int max_size);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_pcsc_wait_card_absent(IntPtr p, UInt16 uid);

        /// <summary>
        /// The t variants of the wait calls name their timeout timeout_ms, while the untimed forms
        /// take only the handle and uid.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_pcsc_wait_card_absentt(IntPtr p, UInt16 uid, int timeout_ms);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_pcsc_wait_card_present(IntPtr p, UInt16 uid);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_pcsc_wait_card_presentt(IntPtr p, UInt16 uid, int timeout_ms);

        /// <summary>
        /// Takes a timeout and only the handle, so the job content must already be set on that
        /// handle by the set and init calls.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_exect(IntPtr printer, int timeout);

        /// <summary>
        /// A char with the default Ansi CharSet is marshaled as one byte, so separator must fit a
        /// single-byte code page.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_print_export_config(IntPtr printer, String filepath, char separator);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_print_get_auto_eject(IntPtr ctx);

        /// <summary>
        /// The bool result and the ref bool value are marshaled differently: the return is one byte
        /// because of I1, while the ref is a four-byte BOOL.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_print_get_bool_setting(IntPtr printer, SettingsKey key, ref bool value);

        /// <summary>
        /// Native code writes a pointer into value. Read the text with Marshal.PtrToStringAnsi; the
        /// marshaler frees nothing behind it.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_print_get_forced_setting(IntPtr printer, String key, ref IntPtr value);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_get_forced_setting_count(IntPtr printer);

        /// <summary>
        /// Used with the count call above to walk forced keys by index. The key comes back as a
        /// native string pointer and is read the same way.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr quanolin_print_get_forced_setting_key(IntPtr printer, int index);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_print_get_int_setting(IntPtr printer, SettingsKey key, ref int value);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_get_prn_size(IntPtr printer);

        /// <summary>
        /// value receives a native string pointer, as in quanolin_print_get_forced_setting, but the
        /// key is a SettingsKey and not a String.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_print_get_setting(IntPtr printer, SettingsKey key, ref IntPtr value);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_get_setting_count(IntPtr printer);

        /// <summary>
        /// Returns the key as a SettingsKey enum directly, unlike the forced-setting key, which is
        /// a native string.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern SettingsKey quanolin_print_get_setting_key(IntPtr printer, int index);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_init(IntPtr printer);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_init_from_driver_settings(IntPtr printer);

        /// <summary>
        /// The init variants differ only in their second argument: nothing, a RibbonType, or an
        /// RwCardType.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_init_with_ribbon(IntPtr printer, RibbonType ribbon);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_init_with_rw_card(IntPtr printer, RwCardType ct);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_print_is_setting_valid(IntPtr printer, SettingsKey key);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_print_remove_forced_setting(IntPtr printer, String key);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_print_remove_setting(IntPtr printer, SettingsKey key);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_print_set_auto_eject(IntPtr ctx, bool on);

        /// <summary>
        /// The path-based layer setters all take a CardFace and an Ansi path. Each has a byte-array
        /// twin near the end of this class.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_blackp(IntPtr printer, CardFace face, String path);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_print_set_bool_setting(IntPtr printer, SettingsKey key, bool value);

        /// <summary>
        /// Forced settings are keyed by free text, not by SettingsKey. This call returns void, so a
        /// rejected pair cannot be seen from the result.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern void quanolin_print_set_forced_setting(IntPtr printer, String key, String value);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_imagep(IntPtr printer, CardFace face, String path);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_print_set_int_setting(IntPtr printer, SettingsKey key, int value);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_overlayp(IntPtr printer, CardFace face, String path);

        /// <summary>
        /// enabled is a four-byte BOOL and dirPath an Ansi string. No result comes back.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern void quanolin_print_set_prnlog(IntPtr printer, bool enabled, String dirPath);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_rw_areasp(IntPtr printer, CardFace face, String path);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_second_overlayp(IntPtr printer, CardFace face, String path);

        /// <summary>
        /// The setting value is passed as text even though typed int and bool setters exist for the
        /// same SettingsKey.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_print_set_setting(IntPtr printer, SettingsKey key, String value);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_silverp(IntPtr printer, CardFace face, String path);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_uvp(IntPtr printer, CardFace face, String path);

        /// <summary>
        /// type is a plain int, not an enum, so the accepted values are checked only by native
        /// code.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_test_card(IntPtr printer, int type);

        /// <summary>
        /// buffer is pinned and written by native code. bufferSize must not exceed buffer.Length.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_to_buffer(IntPtr printer, byte[] buffer, int bufferSize);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_to_file(IntPtr printer, String path);

        /// <summary>
        /// Raw read into data, bounded by maxSize. quanolin_writet below is the matching raw write.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_readt(IntPtr printer, byte[] data, int maxSize, int timeout);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_reject(IntPtr printer);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_release(IntPtr printer);

        /// <summary>
        /// session and waitMs are plain ints forwarded unchanged. quanolin_release takes only the
        /// handle.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_reserve(IntPtr printer, int session, int waitMs);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_scan_acquire(IntPtr printer);

        /// <summary>
        /// Has the same pointer-and-count rules as quanolin_commandt, but no timeout.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_scan_command(IntPtr printer, byte[] cmd, int cmdSize, byte[] reply, int replyMaxSize);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_scan_firmware_update(IntPtr printer, String path);

        /// <summary>
        /// size passes through ref, so native code can read the capacity the caller gives and write
        /// a count back. Keep its input no larger than buffer.Length.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_scan_get_image(IntPtr printer, ScanImage type, byte[] buffer, ref int size);

        /// <summary>
        /// Needs no handle. The native string pointer is read with Marshal.PtrToStringAnsi, and its
        /// matching setter below also takes no handle.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr quanolin_scan_get_library_path();

        /// <summary>
        /// Options are read and written as ints keyed by the ScanOption enum.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_scan_get_option(IntPtr printer, ScanOption key, ref int value);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_scan_init(IntPtr printer);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_scan_save_image(IntPtr printer, ScanImage type, String path);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_scan_set_library_path(String path);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_scan_set_option(IntPtr printer, ScanOption key, int value);

        /// <summary>
        /// reply is pinned and written by native code, bounded by replySize.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_service_get_printer_event(IntPtr printer, byte[] reply, int replySize);

        /// <summary>
        /// Needs no handle: it tests a ServiceAction against the int mask given by the caller.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_service_is_action_available(int actionsMask, ServiceAction action);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_service_is_running();

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_service_restart();

        /// <summary>
        /// The service calls from here on take no printer handle, and each returns a one-byte bool.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_service_select(Model model);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_service_select_with_url(Model model, String url);

        /// <summary>
        /// eventName is an Ansi string and action a ServiceAction passed as its underlying integer.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_service_set_printer_event(IntPtr printer, String eventName, ServiceAction action);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_service_start();

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_service_stop();

        /// <summary>
        /// CardPos is passed by value as its underlying integer.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_set_card_pos(IntPtr printer, CardPos pos);

        /// <summary>
        /// The setters in this group take the same types their getters above fill through ref.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_set_error_management(IntPtr printer, ErrorManagement em);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_set_error_tray(IntPtr printer, OutputTray tray);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_set_feeder(IntPtr printer, Feeder f);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_set_input_tray(IntPtr printer, InputTray tray);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_set_output_tray(IntPtr printer, OutputTray tray);

        /// <summary>
        /// Pairs with quanolin_get_session_management near the top. This setter returns void, while
        /// the getter returns a one-byte bool.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern void quanolin_set_session_management(IntPtr printer, bool on);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_set_time_to_auto_shutdown(IntPtr ctx, int seconds);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_set_time_to_standby(IntPtr ctx, int seconds);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_shutdown(IntPtr ctx);

        /// <summary>
        /// Status is filled through ref. The flag tests that follow take that Status and no handle.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_status(IntPtr printer, ref Status status);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_status_enable(IntPtr printer);

        /// <summary>
        /// Each flag test takes the enum it is declared with: Status.Flag for the base, cfg, err,
        /// inf and war tests, and Ex1Flag, Ex2Flag and Ex3Flag for the extended ones.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_status_is_on(ref Status status, Status.Flag f);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_status_is_on_cfg(ref Status status, Status.Flag f);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_status_is_on_err(ref Status status, Status.Flag f);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_status_is_on_ex1(ref Status status, Status.Ex1Flag f);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_status_is_on_ex2(ref Status status, Status.Ex2Flag f);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_status_is_on_ex3(ref Status status, Status.Ex3Flag f);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_status_is_on_inf(ref Status status, Status.Flag f);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool quanolin_status_is_on_war(ref Status status, Status.Flag f);

        /// <summary>
        /// Same ref Status shape as quanolin_status. Either one can fill the value that the flag
        /// tests read.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_status_send_request(IntPtr printer, ref Status status);

        /// <summary>
        /// The text is written as raw bytes into outStr rather than into a String, so the caller
        /// decodes it. outSize must not exceed outStr.Length.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_status_to_string(ref Status status, byte[] outStr, int outSize);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_unlock(IntPtr ctx);

        /// <summary>
        /// The unlock time is the int result. The setter below takes it back as a plain int.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_unlock_get_time(IntPtr ctx);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_unlock_set_time(IntPtr ctx, int time);

        /// <summary>
        /// Needs no handle. The version text comes back as a native pointer and is read with
        /// Marshal.PtrToStringAnsi.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr quanolin_version();

        /// <summary>
        /// data is pinned and sent as a pointer. size must not exceed data.Length.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_writet(IntPtr printer, byte[] data, int size, int timeout);

        /// <summary>
        /// devices is written through ref as a native pointer. The quanolin_free_devices entry takes
        /// an IntPtr of the same kind.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_get_devices(ref IntPtr devices, int zero);

        /// <summary>
        /// Fills one track of the caller's MagTracks with no handle. track is a plain int and data
        /// an Ansi string.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_mag_set_track(ref MagTracks tracks, int track, MagFormat fmt, String data);

        /// <summary>
        /// The option key comes back as a native string pointer, read the same way as the
        /// forced-setting keys.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr quanolin_print_get_option_key(IntPtr printer, int index);

        /// <summary>
        /// The byte-array layer setters mirror the path forms above. size must not exceed
        /// data.Length, because native code receives only the pinned pointer.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_blackb(IntPtr printer, CardFace cardFace, byte[] data, int size);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_imageb(IntPtr printer, CardFace cardFace, byte[] data, int size);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_overlayb(IntPtr printer, CardFace cardFace, byte[] data, int size);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_silverb(IntPtr printer, CardFace cardFace, byte[] data, int size);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_uvb(IntPtr printer, CardFace cardFace, byte[] data, int size);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_second_overlayb(IntPtr printer, CardFace cardFace, byte[] data, int size);

        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_print_set_rw_areasb(IntPtr printer, CardFace cardFace, byte[] data, int size);

        /// <summary>
        /// timeouted is a pinned byte array passed as a pointer with no length, so any bytes native
        /// code writes into it appear in the caller's array.
        /// </summary>
        [DllImport("quanolin", CallingConvention = CallingConvention.Cdecl)]
        public static extern int quanolin_reset(IntPtr printer, int timeout, byte[] timeouted);
    }
}
