/*
 * Wraps a fixed-layout status record and asks Wrapper about it. Each method passes the whole
 * struct by reference to a Wrapper function, either to format it as text or to test whether one
 * status condition is set. A condition is chosen from the unified Flag enumeration or from one of
 * the older per-group enumerations kept alongside it. CfgFlag, InfFlag, WarFlag and ErrFlag reuse
 * Flag's numbers and are cast to Flag before the call. Ex1Flag, Ex2Flag and Ex3Flag hold
 * single-bit masks and go to their own Wrapper functions unchanged. The struct keeps no state
 * beyond its own fields.
 */
using System.Runtime.InteropServices;
using System;
using System.Text;

namespace Quanolin
{
    /// <summary>
    /// Sequential layout fixes the marshaled field order, so reordering or inserting fields changes
    /// what Wrapper receives. Marshaled, the four words plus the four inlined exts values take 4*4
    /// + 4*4 = 32 bytes, session adds 2, and 4-byte alignment rounds the total from 34 up to 36.
    /// The struct has no string or char fields, so the CharSet setting does not change how these
    /// fields are laid out.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct Status
    {
        /// <summary>
        /// config, information, warning and error are never read by this struct's own C# code. They
        /// reach Wrapper only as part of the whole struct, through ref this in ToString and every
        /// IsOn overload.
        /// </summary>
        public UInt32 config;
        public UInt32 information;
        public UInt32 warning;
        public UInt32 error;
        /// <summary>
        /// ByValArray with SizeConst 4 marshals the array inline as exactly four UInt32 values
        /// rather than as a pointer. Only the first three of them have mask enumerations here:
        /// Ex1Flag, Ex2Flag and Ex3Flag. A default-constructed Status leaves this field null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] exts;
        /// <summary>
        /// session is the last field, so it sits after the 16 inlined exts bytes at marshaled
        /// offset 32.
        /// </summary>
        public UInt16 session;

        /// <summary>
        /// Formats the status through Wrapper into a fixed 128-byte buffer and decodes the bytes up
        /// to the first zero. Any text Wrapper does not fit into 128 bytes cannot appear in the
        /// result.
        /// </summary>
        public override string ToString()
        {
            // size is passed to Wrapper as well, so the buffer length and the limit Wrapper is
            // told stay the same value.
            int size = 128;
            byte[] buff = new byte[size];
            // The struct goes by reference, so Wrapper reads the current field values without a
            // separate copy being built here.
            Wrapper.quanolin_status_to_string(ref this, buff, size);
            // The first zero byte ends the text. For example, if Wrapper writes the bytes "abc"
            // and then a zero, IndexOf returns 3 and three bytes are decoded.
            int length = Array.IndexOf(buff, (byte)0);
            // When no zero byte is present, IndexOf returns -1. In that case the whole buffer of
            // 128 bytes is decoded instead of failing.
            if (length < 0) length = size;
            // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
            // Core and later, so non-ASCII bytes may decode differently between runtimes.
            string s = Encoding.Default.GetString(buff, 0, length);
            return s;
        }
        /// <summary>
        /// Preferred test: the Flag value is passed as is, and the result is whatever the matching
        /// Wrapper function returns.
        /// </summary>
        public bool IsOn(Flag f) { return Wrapper.quanolin_status_is_on(ref this, f); }
        /// <summary>
        /// The cast to Flag keeps the meaning because every CfgFlag member has the same number as
        /// the Flag member with the same name, for example CFG_WIFI is 8 in both. The same holds
        /// for the InfFlag, WarFlag and ErrFlag overloads below.
        /// </summary>
        public bool IsOn(CfgFlag f) { return Wrapper.quanolin_status_is_on_cfg(ref this, (Flag)f); }
        public bool IsOn(InfFlag f) { return Wrapper.quanolin_status_is_on_inf(ref this, (Flag)f); }
        public bool IsOn(WarFlag f) { return Wrapper.quanolin_status_is_on_war(ref this, (Flag)f); }
        public bool IsOn(ErrFlag f) { return Wrapper.quanolin_status_is_on_err(ref this, (Flag)f); }
        /// <summary>
        /// The Ex1Flag, Ex2Flag and Ex3Flag overloads pass the value without a cast, because these
        /// members are bit masks, not Flag ordinals. EX1_CFG_EXTENSION_2 is 0x80000000, far outside
        /// Flag's range of 0 to 223.
        /// </summary>
        public bool IsOn(Ex1Flag f) { return Wrapper.quanolin_status_is_on_ex1(ref this, f); }
        public bool IsOn(Ex2Flag f) { return Wrapper.quanolin_status_is_on_ex2(ref this, f); }
        public bool IsOn(Ex3Flag f) { return Wrapper.quanolin_status_is_on_ex3(ref this, f); }

        /// <summary>
        /// Referring to any of the Obsolete enumerations produces a compile-time warning. CfgFlag
        /// holds the ordinals 0 to 31, matching Flag's first 32 members name for name.
        /// </summary>
        [Obsolete("Deprecated, use Flag instead.")]
        public enum CfgFlag : int
        {
            CFG_X01 = 0,
            CFG_X02 = 1,
            CFG_R02 = 2,
            CFG_X04 = 3,
            CFG_EXTENSION_1 = 4,
            CFG_S01 = 5,
            CFG_X07 = 6,
            CFG_KC200 = 7,
            CFG_WIFI = 8,
            CFG_ETHERNET = 9,
            CFG_USB_OVER_IP = 10,
            CFG_FLIP = 11,
            CFG_CONTACTLESS = 12,
            CFG_SMART = 13,
            CFG_MAGNETIC = 14,
            CFG_REWRITE = 15,
            CFG_FEED_MANUALLY = 16,
            CFG_FEED_BY_CDE = 17,
            CFG_FEED_BY_FEEDER = 18,
            CFG_EJECT_REVERSE = 19,
            CFG_FEED_CDE_REVERSE = 20,
            CFG_EXTENDED_RESOLUTION = 21,
            CFG_LCD = 22,
            CFG_LOCK = 23,
            CFG_OEM = 24,
            CFG_JIS_MAG_HEAD = 25,
            CFG_REJECT_SLOT = 26,
            CFG_IO_EXT = 27,
            CFG_MONO_ONLY = 28,
            CFG_KC100 = 29,
            CFG_KINE = 30,
            CFG_WIFI_ENA = 31,
        }

        /// <summary>
        /// ErrFlag holds Flag's ordinals 159 to 182 and its eight RSV_ERR entries, 200 to 207. It
        /// has no members for Flag's lamination errors, 183 to 187.
        /// </summary>
        [Obsolete("Deprecated, use Flag instead.")]
        public enum ErrFlag : int
        {
            ERR_HEAD_TEMP = 159,
            ERR_NO_OPTION = 160,
            ERR_FEEDER_ERROR = 161,
            ERR_RIBBON_ERROR = 162,
            ERR_COVER_OPEN = 163,
            ERR_MECHANICAL = 164,
            ERR_REJECT_BOX_FULL = 165,
            ERR_BAD_RIBBON = 166,
            ERR_RIBBON_ENDED = 167,
            ERR_HOPPER_FULL = 168,
            ERR_BLANK_TRACK = 169,
            ERR_MAGNETIC_DATA = 170,
            ERR_READ_MAGNETIC = 171,
            ERR_WRITE_MAGNETIC = 172,
            ERR_FEATURE = 173,
            ERR_RET_TEMPERATURE = 174,
            ERR_CLEAR_ERROR = 175,
            ERR_CLEAR_ENDED = 176,
            ERR_BAD_CLEAR = 177,
            ERR_REJECT_BOX_COVER_OPEN = 178,
            ERR_CARD_ON_EJECT = 179,
            ERR_NO_CARD_INSERTED = 180,
            ERR_FEEDER_OPEN = 181,
            ERR_INTERNAL_PRINTER = 182,
            RSV_ERR_0X80000000 = 200,
            RSV_ERR_0X40000000 = 201,
            RSV_ERR_0X00000020 = 202,
            RSV_ERR_0X00000010 = 203,
            RSV_ERR_0X00000008 = 204,
            RSV_ERR_0X00000004 = 205,
            RSV_ERR_0X00000002 = 206,
            RSV_ERR_0X00000001 = 207,
        }

        /// <summary>
        /// Ex1Flag has 32 members, each a different single bit, so together they cover all bits of
        /// a UInt32. The top bit is named for the next extension, EXTENSION_2.
        /// </summary>
        [Obsolete("Deprecated, use Flag instead.")]
        public enum Ex1Flag : uint
        {
            EX1_CFG_EXTENSION_2 = 0x80000000,
            EX1_CFG_KIOSK = 0x40000000,
            EX1_CFG_QUANTUM = 0x20000000,
            EX1_CFG_SECURION = 0x10000000,
            EX1_CFG_DUALYS = 0x08000000,
            EX1_CFG_PEBBLE = 0x04000000,
            EX1_CFG_SCANNER = 0x02000000,
            EX1_CFG_MEM_LAMINATION_MODULE_2 = 0x01000000,
            EX1_INF_NO_LAMINATION_TO_DO = 0x00800000,
            EX1_CFG_SEICO_FEEDER = 0x00400000,
            EX1_CFG_KYTRONIC_FEEDER = 0x00200000,
            EX1_CFG_HOPPER = 0x00100000,
            EX1_CFG_LAMINATOR = 0x00080000,
            EX1_INF_LAMI_ALLOW_TO_INSERT = 0x00040000,
            EX1_INF_LAMINATING_RUNNING = 0x00020000,
            EX1_INF_CLEAN_REMINDER = 0x00010000,
            EX1_INF_LAMI_TEMP_NOT_READY = 0x00008000,
            EX1_INF_SYNCHRONOUS_MODE = 0x00004000,
            EX1_INF_LCD_BUT_ACK = 0x00002000,
            EX1_INF_LCD_BUT_OK = 0x00001000,
            EX1_INF_LCD_BUT_RETRY = 0x00000800,
            EX1_INF_LCD_BUT_CANCEL = 0x00000400,
            EX1_CFG_BEZEL = 0x00000200,
            EX1_INF_FEEDER_NEAR_EMPTY = 0x00000100,
            EX1_INF_FEEDER1_EMPTY = 0x00000080,
            EX1_INF_FEEDER2_EMPTY = 0x00000040,
            EX1_INF_FEEDER3_EMPTY = 0x00000020,
            EX1_INF_FEEDER4_EMPTY = 0x00000010,
            EX1_INF_FEEDER1_NEAR_EMPTY = 0x00000008,
            EX1_INF_FEEDER2_NEAR_EMPTY = 0x00000004,
            EX1_INF_FEEDER3_NEAR_EMPTY = 0x00000002,
            EX1_INF_FEEDER4_NEAR_EMPTY = 0x00000001,
        }

        /// <summary>
        /// Ex2Flag also assigns one distinct bit to each of its 32 members, and its top bit is
        /// named EXTENSION_3. Its DEF_ and ERR_ members share names with Flag's WAR_ entries 154 to
        /// 158 and ERR_ entries 183 to 187.
        /// </summary>
        [Obsolete("Deprecated, use Flag instead.")]
        public enum Ex2Flag : uint
        {
            EX2_CFG_EXTENSION_3 = 0x80000000,
            EX2_INF_SA_PROCESSING = 0x40000000,
            EX2_INF_SCP_PROCESSING = 0x20000000,
            EX2_INF_OPT_PROCESSING = 0x10000000,
            EX2_INF_X08_PRINTER_UNLOCKED = 0x08000000,
            EX2_INF_X08_FEEDER_OPEN = 0x04000000,
            EX2_INF_X08_EJECTBOX_FULL = 0x02000000,
            EX2_INF_X08_PRINT_UNLOCKED = 0x01000000,
            EX2_CFG_LAMINATION_MODULE_2 = 0x00800000,
            EX2_INF_LAMINATE_UNKNOWN = 0x00400000,
            EX2_INF_LAMINATE_LOW = 0x00200000,
            EX2_INF_LAMI_CARD = 0x00100000,
            EX2_INF_LAMI_CLEANING_RUNNING = 0x00080000,
            EX2_INF_LAMI_UPDATING_FIRMWARE = 0x00040000,
            EX2_INF_LAMI_READY_FOR_CLEANING = 0x00020000,
            EX2_INF_CARD_REAR = 0x00010000,
            EX2_DEF_NO_LAMINATE = 0x00008000,
            EX2_DEF_LAMI_COVER_OPEN = 0x00004000,
            EX2_DEF_LAMINATE_END = 0x00002000,
            EX2_DEF_LAMI_HOPPER_FULL = 0x00001000,
            EX2_DEF_LAMINATE_UNSUPPORTED = 0x00000800,
            EX2_INF_CLEAR_UNKNOWN = 0x00000400,
            EX2_INF_CLEAR_LOW = 0x00000200,
            EX2_INF_WRONG_ZONE_CLEAR = 0x00000100,
            EX2_ERR_LAMI_TEMPERATURE = 0x00000080,
            EX2_ERR_LAMINATE = 0x00000040,
            EX2_ERR_LAMI_MECHANICAL = 0x00000020,
            EX2_ERR_LAMINATE_END = 0x00000010,
            EX2_ERR_LAMI_COVER_OPEN = 0x00000008,
            EX2_INF_CLEAR_CHANGED = 0x00000004,
            EX2_INF_WRONG_ZONE_CLEAR_ALERT = 0x00000002,
            EX2_INF_WRONG_ZONE_CLEAR_EXPIRED = 0x00000001,
        }

        /// <summary>
        /// Ex3Flag covers all 32 bits, and its top bit is named EXTENSION_4. Its sixteen EX3_RSV_
        /// members match, in name and order, Flag's RSV_EX3 entries 208 to 223.
        /// </summary>
        [Obsolete("Deprecated, use Flag instead.")]
        public enum Ex3Flag : uint
        {
            EX3_CFG_EXTENSION_4 = 0x80000000,
            EX3_INF_RETRANSFER_RUNNING = 0x40000000,
            EX3_INF_HEATING = 0x20000000,
            EX3_INF_RX_COM_ALIVE = 0x10000000,
            EX3_INF_CARD_MAN_FEED = 0x08000000,
            EX3_INF_HEAT_ROLLER_WORN_OUT = 0x04000000,
            EX3_INF_ETH_CONF_CHANGED = 0x02000000,
            EX3_RSV_EX3_0X01000000 = 0x01000000,
            EX3_RSV_EX3_0X00800000 = 0x00800000,
            EX3_RSV_EX3_0X00400000 = 0x00400000,
            EX3_RSV_EX3_0X00200000 = 0x00200000,
            EX3_RSV_EX3_0X00100000 = 0x00100000,
            EX3_INF_LAMI_CLEANING = 0x00080000,
            EX3_RSV_EX3_0X00040000 = 0x00040000,
            EX3_RSV_EX3_0X00020000 = 0x00020000,
            EX3_RSV_EX3_0X00010000 = 0x00010000,
            EX3_RSV_EX3_0X00008000 = 0x00008000,
            EX3_RSV_EX3_0X00004000 = 0x00004000,
            EX3_RSV_EX3_0X00002000 = 0x00002000,
            EX3_RSV_EX3_0X00001000 = 0x00001000,
            EX3_RSV_EX3_0X00000800 = 0x00000800,
            EX3_RSV_EX3_0X00000400 = 0x00000400,
            EX3_RSV_EX3_0X00000200 = 0x00000200,
            EX3_RSV_EX3_0X00000100 = 0x00000100,
            EX3_CFG_BRIDGE = 0x00000080,
            EX3_INF_CARD_BRIDGE = 0x00000040,
            EX3_CFG_INDENTING = 0x00000020,
            EX3_INF_CARD_INDENTING = 0x00000010,
            EX3_INF_BRIDGE_UPDATING_FIRMWARE = 0x00000008,
            EX3_INF_PHYSICAL_COVER_OPEN = 0x00000004,
            EX3_INF_CASSETTE_PRESENCE = 0x00000002,
            EX3_INF_FLASHDRIVE_COPY = 0x00000001,
        }

        /// <summary>
        /// Flag numbers its 224 members from 0 to 223 with no gaps, ordered by group. CFG_ runs 0
        /// to 49, INF_ 50 to 133, WAR_ 134 to 158 and ERR_ 159 to 187. After these come RSV_WAR 188
        /// to 199, RSV_ERR 200 to 207 and RSV_EX3 208 to 223. Adding a member in the middle would
        /// renumber every later member and break the casts from the older enumerations.
        /// </summary>
        public enum Flag : int
        {
            CFG_X01 = 0,
            CFG_X02 = 1,
            CFG_R02 = 2,
            CFG_X04 = 3,
            CFG_EXTENSION_1 = 4,
            CFG_S01 = 5,
            CFG_X07 = 6,
            CFG_KC200 = 7,
            CFG_WIFI = 8,
            CFG_ETHERNET = 9,
            CFG_USB_OVER_IP = 10,
            CFG_FLIP = 11,
            CFG_CONTACTLESS = 12,
            CFG_SMART = 13,
            CFG_MAGNETIC = 14,
            CFG_REWRITE = 15,
            CFG_FEED_MANUALLY = 16,
            CFG_FEED_BY_CDE = 17,
            CFG_FEED_BY_FEEDER = 18,
            CFG_EJECT_REVERSE = 19,
            CFG_FEED_CDE_REVERSE = 20,
            CFG_EXTENDED_RESOLUTION = 21,
            CFG_LCD = 22,
            CFG_LOCK = 23,
            CFG_OEM = 24,
            CFG_JIS_MAG_HEAD = 25,
            CFG_REJECT_SLOT = 26,
            CFG_IO_EXT = 27,
            CFG_MONO_ONLY = 28,
            CFG_KC100 = 29,
            CFG_KINE = 30,
            CFG_WIFI_ENA = 31,
            /// <summary>
            /// Ordinals 32 to 49 carry, in the same order, the CFG names from Ex1Flag (32 to 44),
            /// Ex2Flag (45 and 46) and Ex3Flag (47 to 49).
            /// </summary>
            CFG_EXTENSION_2 = 32,
            CFG_KIOSK = 33,
            CFG_QUANTUM = 34,
            CFG_SECURION = 35,
            CFG_DUALYS = 36,
            CFG_PEBBLE = 37,
            CFG_SCANNER = 38,
            CFG_MEM_LAMINATION_MODULE_2 = 39,
            CFG_SEICO_FEEDER = 40,
            CFG_KYTRONIC_FEEDER = 41,
            CFG_HOPPER = 42,
            CFG_LAMINATOR = 43,
            CFG_BEZEL = 44,
            CFG_EXTENSION_3 = 45,
            CFG_LAMINATION_MODULE_2 = 46,
            CFG_EXTENSION_4 = 47,
            CFG_BRIDGE = 48,
            CFG_INDENTING = 49,
            /// <summary>
            /// The INF_ group starts at 50, the same number InfFlag uses for INF_CLAIM. That is why
            /// the InfFlag overload of IsOn can cast straight to Flag.
            /// </summary>
            INF_CLAIM = 50,
            INF_CARD_HOPPER = 51,
            INF_CARD_FEEDER = 52,
            INF_CARD_FLIP = 53,
            INF_CARD_CONTACTLESS = 54,
            INF_CARD_SMART = 55,
            INF_CARD_PRINT = 56,
            INF_CARD_EJECT = 57,
            INF_PRINTER_MASTER = 58,
            INF_PCSVC_LOCKED = 59,
            INF_SLEEP_MODE = 60,
            INF_UNKNOWN_RIBBON = 61,
            INF_RIBBON_LOW = 62,
            INF_CLEANING_MANDATORY = 63,
            INF_CLEANING = 64,
            INF_RESET = 65,
            INF_CLEAN_OUTWARRANTY = 66,
            INF_CLEAN_LAST_OUTWARRANTY = 67,
            INF_CLEAN_2ND_PASS = 68,
            INF_READY_FOR_CLEANING = 69,
            INF_CLEANING_ADVANCED = 70,
            INF_WRONG_ZONE_RIBBON = 71,
            INF_RIBBON_CHANGED = 72,
            INF_CLEANING_REQUIRED = 73,
            INF_PRINTING_RUNNING = 74,
            INF_ENCODING_RUNNING = 75,
            INF_CLEANING_RUNNING = 76,
            INF_WRONG_ZONE_ALERT = 77,
            INF_WRONG_ZONE_EXPIRED = 78,
            INF_SYNCH_PRINT_CENTER = 79,
            INF_UPDATING_FIRMWARE = 80,
            INF_BUSY = 81,
            /// <summary>
            /// Ordinals 82 to 100 repeat the INF names of Ex1Flag in the order they appear there,
            /// from NO_LAMINATION_TO_DO down to FEEDER4_NEAR_EMPTY.
            /// </summary>
            INF_NO_LAMINATION_TO_DO = 82,
            INF_LAMI_ALLOW_TO_INSERT = 83,
            INF_LAMINATING_RUNNING = 84,
            INF_CLEAN_REMINDER = 85,
            INF_LAMI_TEMP_NOT_READY = 86,
            INF_SYNCHRONOUS_MODE = 87,
            INF_LCD_BUT_ACK = 88,
            INF_LCD_BUT_OK = 89,
            INF_LCD_BUT_RETRY = 90,
            INF_LCD_BUT_CANCEL = 91,
            INF_FEEDER_NEAR_EMPTY = 92,
            INF_FEEDER1_EMPTY = 93,
            INF_FEEDER2_EMPTY = 94,
            INF_FEEDER3_EMPTY = 95,
            INF_FEEDER4_EMPTY = 96,
            INF_FEEDER1_NEAR_EMPTY = 97,
            INF_FEEDER2_NEAR_EMPTY = 98,
            INF_FEEDER3_NEAR_EMPTY = 99,
            INF_FEEDER4_NEAR_EMPTY = 100,
            /// <summary>
            /// Ordinals 101 to 120 take Ex2Flag's INF names. Ex2Flag's CFG_, DEF_ and ERR_ members
            /// are placed in the other groups.
            /// </summary>
            INF_SA_PROCESSING = 101,
            INF_SCP_PROCESSING = 102,
            INF_OPT_PROCESSING = 103,
            INF_X08_PRINTER_UNLOCKED = 104,
            INF_X08_FEEDER_OPEN = 105,
            INF_X08_EJECTBOX_FULL = 106,
            INF_X08_PRINT_UNLOCKED = 107,
            INF_LAMINATE_UNKNOWN = 108,
            INF_LAMINATE_LOW = 109,
            INF_LAMI_CARD = 110,
            INF_LAMI_CLEANING_RUNNING = 111,
            INF_LAMI_UPDATING_FIRMWARE = 112,
            INF_LAMI_READY_FOR_CLEANING = 113,
            INF_CARD_REAR = 114,
            INF_CLEAR_UNKNOWN = 115,
            INF_CLEAR_LOW = 116,
            INF_WRONG_ZONE_CLEAR = 117,
            INF_CLEAR_CHANGED = 118,
            INF_WRONG_ZONE_CLEAR_ALERT = 119,
            INF_WRONG_ZONE_CLEAR_EXPIRED = 120,
            /// <summary>
            /// Ordinals 121 to 133 take Ex3Flag's INF names in order, skipping its RSV and CFG
            /// members.
            /// </summary>
            INF_RETRANSFER_RUNNING = 121,
            INF_HEATING = 122,
            INF_RX_COM_ALIVE = 123,
            INF_CARD_MAN_FEED = 124,
            INF_HEAT_ROLLER_WORN_OUT = 125,
            INF_ETH_CONF_CHANGED = 126,
            INF_LAMI_CLEANING = 127,
            INF_CARD_BRIDGE = 128,
            INF_CARD_INDENTING = 129,
            INF_BRIDGE_UPDATING_FIRMWARE = 130,
            INF_PHYSICAL_COVER_OPEN = 131,
            INF_CASSETTE_PRESENCE = 132,
            INF_FLASHDRIVE_COPY = 133,
            /// <summary>
            /// WAR_ ordinals 134 to 153 are the ones WarFlag also defines.
            /// </summary>
            WAR_POWER_SUPPLY = 134,
            WAR_REMOVE_RIBBON = 135,
            WAR_RECEPTACLE_OPEN = 136,
            WAR_REJECT_BOX_FULL = 137,
            WAR_CARD_ON_EJECT = 138,
            WAR_WAIT_CARD = 139,
            WAR_FEEDER_EMPTY = 140,
            WAR_COOLING = 141,
            WAR_HOPPER_FULL = 142,
            WAR_RIBBON_ENDED = 143,
            WAR_PRINTER_LOCKED = 144,
            WAR_COVER_OPEN = 145,
            WAR_NO_RIBBON = 146,
            WAR_UNSUPPORTED_RIBBON = 147,
            WAR_NO_CLEAR = 148,
            WAR_CLEAR_END = 149,
            WAR_CLEAR_UNSUPPORTED = 150,
            WAR_REJECT_BOX_COVER_OPEN = 151,
            WAR_EPS_NO_AUTO = 152,
            WAR_FEEDER_OPEN = 153,
            /// <summary>
            /// WAR_ ordinals 154 to 158 carry the names of Ex2Flag's DEF_ masks and have no WarFlag
            /// counterpart.
            /// </summary>
            WAR_NO_LAMINATE = 154,
            WAR_LAMI_COVER_OPEN = 155,
            WAR_LAMINATE_END = 156,
            WAR_LAMI_HOPPER_FULL = 157,
            WAR_LAMINATE_UNSUPPORTED = 158,
            ERR_HEAD_TEMP = 159,
            ERR_NO_OPTION = 160,
            ERR_FEEDER_ERROR = 161,
            ERR_RIBBON_ERROR = 162,
            ERR_COVER_OPEN = 163,
            ERR_MECHANICAL = 164,
            ERR_REJECT_BOX_FULL = 165,
            ERR_BAD_RIBBON = 166,
            ERR_RIBBON_ENDED = 167,
            ERR_HOPPER_FULL = 168,
            ERR_BLANK_TRACK = 169,
            ERR_MAGNETIC_DATA = 170,
            ERR_READ_MAGNETIC = 171,
            ERR_WRITE_MAGNETIC = 172,
            ERR_FEATURE = 173,
            ERR_RET_TEMPERATURE = 174,
            ERR_CLEAR_ERROR = 175,
            ERR_CLEAR_ENDED = 176,
            ERR_BAD_CLEAR = 177,
            ERR_REJECT_BOX_COVER_OPEN = 178,
            ERR_CARD_ON_EJECT = 179,
            ERR_NO_CARD_INSERTED = 180,
            ERR_FEEDER_OPEN = 181,
            ERR_INTERNAL_PRINTER = 182,
            /// <summary>
            /// ERR_ ordinals 183 to 187 carry the names of Ex2Flag's ERR_ masks and have no ErrFlag
            /// counterpart.
            /// </summary>
            ERR_LAMI_TEMPERATURE = 183,
            ERR_LAMINATE = 184,
            ERR_LAMI_MECHANICAL = 185,
            ERR_LAMINATE_END = 186,
            ERR_LAMI_COVER_OPEN = 187,
            /// <summary>
            /// The reserved entries keep the numbering contiguous, and WarFlag and ErrFlag repeat
            /// them with the same values.
            /// </summary>
            RSV_WAR_0X20000000 = 188,
            RSV_WAR_0X00800000 = 189,
            RSV_WAR_0X00400000 = 190,
            RSV_WAR_0X00004000 = 191,
            RSV_WAR_0X00000080 = 192,
            RSV_WAR_0X00000040 = 193,
            RSV_WAR_0X00000020 = 194,
            RSV_WAR_0X00000010 = 195,
            RSV_WAR_0X00000008 = 196,
            RSV_WAR_0X00000004 = 197,
            RSV_WAR_0X00000002 = 198,
            RSV_WAR_0X00000001 = 199,
            RSV_ERR_0X80000000 = 200,
            RSV_ERR_0X40000000 = 201,
            RSV_ERR_0X00000020 = 202,
            RSV_ERR_0X00000010 = 203,
            RSV_ERR_0X00000008 = 204,
            RSV_ERR_0X00000004 = 205,
            RSV_ERR_0X00000002 = 206,
            RSV_ERR_0X00000001 = 207,
            /// <summary>
            /// These sixteen reserved entries pair by name with Ex3Flag's EX3_RSV_ masks, so a Flag
            /// value exists for each of them.
            /// </summary>
            RSV_EX3_0X01000000 = 208,
            RSV_EX3_0X00800000 = 209,
            RSV_EX3_0X00400000 = 210,
            RSV_EX3_0X00200000 = 211,
            RSV_EX3_0X00100000 = 212,
            RSV_EX3_0X00040000 = 213,
            RSV_EX3_0X00020000 = 214,
            RSV_EX3_0X00010000 = 215,
            RSV_EX3_0X00008000 = 216,
            RSV_EX3_0X00004000 = 217,
            RSV_EX3_0X00002000 = 218,
            RSV_EX3_0X00001000 = 219,
            RSV_EX3_0X00000800 = 220,
            RSV_EX3_0X00000400 = 221,
            RSV_EX3_0X00000200 = 222,
            RSV_EX3_0X00000100 = 223,
        }

        [Obsolete("Deprecated, use Flag instead.")]
        public enum InfFlag : int
        {
            /// <summary>
            /// InfFlag stops at INF_BUSY, 81. Information conditions from 82 to 133 exist only in
            /// Flag or as Ex1Flag, Ex2Flag and Ex3Flag masks.
            /// </summary>
            INF_CLAIM = 50,
            INF_CARD_HOPPER = 51,
            INF_CARD_FEEDER = 52,
            INF_CARD_FLIP = 53,
            INF_CARD_CONTACTLESS = 54,
            INF_CARD_SMART = 55,
            INF_CARD_PRINT = 56,
            INF_CARD_EJECT = 57,
            INF_PRINTER_MASTER = 58,
            INF_PCSVC_LOCKED = 59,
            INF_SLEEP_MODE = 60,
            INF_UNKNOWN_RIBBON = 61,
            INF_RIBBON_LOW = 62,
            INF_CLEANING_MANDATORY = 63,
            INF_CLEANING = 64,
            INF_RESET = 65,
            INF_CLEAN_OUTWARRANTY = 66,
            INF_CLEAN_LAST_OUTWARRANTY = 67,
            INF_CLEAN_2ND_PASS = 68,
            INF_READY_FOR_CLEANING = 69,
            INF_CLEANING_ADVANCED = 70,
            INF_WRONG_ZONE_RIBBON = 71,
            INF_RIBBON_CHANGED = 72,
            INF_CLEANING_REQUIRED = 73,
            INF_PRINTING_RUNNING = 74,
            INF_ENCODING_RUNNING = 75,
            INF_CLEANING_RUNNING = 76,
            INF_WRONG_ZONE_ALERT = 77,
            INF_WRONG_ZONE_EXPIRED = 78,
            INF_SYNCH_PRINT_CENTER = 79,
            INF_UPDATING_FIRMWARE = 80,
            INF_BUSY = 81,
        }

        [Obsolete("Deprecated, use Flag instead.")]
        public enum WarFlag : int
        {
            /// <summary>
            /// WarFlag holds Flag's ordinals 134 to 153. It then jumps to the reserved 188 to 199,
            /// skipping the lamination warnings 154 to 158.
            /// </summary>
            WAR_POWER_SUPPLY = 134,
            WAR_REMOVE_RIBBON = 135,
            WAR_RECEPTACLE_OPEN = 136,
            WAR_REJECT_BOX_FULL = 137,
            WAR_CARD_ON_EJECT = 138,
            WAR_WAIT_CARD = 139,
            WAR_FEEDER_EMPTY = 140,
            WAR_COOLING = 141,
            WAR_HOPPER_FULL = 142,
            WAR_RIBBON_ENDED = 143,
            WAR_PRINTER_LOCKED = 144,
            WAR_COVER_OPEN = 145,
            WAR_NO_RIBBON = 146,
            WAR_UNSUPPORTED_RIBBON = 147,
            WAR_NO_CLEAR = 148,
            WAR_CLEAR_END = 149,
            WAR_CLEAR_UNSUPPORTED = 150,
            WAR_REJECT_BOX_COVER_OPEN = 151,
            WAR_EPS_NO_AUTO = 152,
            WAR_FEEDER_OPEN = 153,
            /// <summary>
            /// These reserved values equal Flag's RSV_WAR entries, so the cast in the WarFlag
            /// overload of IsOn maps each one onto the Flag member with the same name.
            /// </summary>
            RSV_WAR_0X20000000 = 188,
            RSV_WAR_0X00800000 = 189,
            RSV_WAR_0X00400000 = 190,
            RSV_WAR_0X00004000 = 191,
            RSV_WAR_0X00000080 = 192,
            RSV_WAR_0X00000040 = 193,
            RSV_WAR_0X00000020 = 194,
            RSV_WAR_0X00000010 = 195,
            RSV_WAR_0X00000008 = 196,
            RSV_WAR_0X00000004 = 197,
            RSV_WAR_0X00000002 = 198,
            RSV_WAR_0X00000001 = 199,
        }
    }
}
