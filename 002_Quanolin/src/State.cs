/*
 * Holds a device status as two codes: a coarse MajorState of four levels and a detailed MinorState
 * drawn from one flat list of 122 codes. A State is filled once by its constructor and afterwards
 * only read through its two getters, since the class has no member that changes either field
 * later. Both enums are backed by uint with explicit values, so a raw uint can be cast straight to
 * either type. Nothing here links a minor code to a major level, so a State may pair READY with
 * any ERR_ code.
 */
namespace Quanolin
{
    public class State
    {
        /// <summary>
        /// The values 0 to 3 are consecutive numbers, not separate bits, so compare them for
        /// equality rather than testing them with masks: READY | WARNING gives 0x1 | 0x2 = 3, which
        /// equals ERROR. OFF is 0, so it is also default(MajorState).
        /// </summary>
        public enum MajorState : uint
        {
            OFF = 0,
            READY = 0x00000001,
            WARNING = 0x00000002,
            ERROR = 0x00000003,
        };
        /// <summary>
        /// Values run without gaps from 0x00 to 0x79, which makes 122 members. A uint above 0x79
        /// still casts to this type but has no name: ToString prints the number and Enum.IsDefined
        /// returns false. PRINTER_UNKNOWN is 0, so it is the default value.
        /// </summary>
        public enum MinorState : uint
        {
            PRINTER_UNKNOWN = 0x00000000,
            PRINTER_OFFLINE = 0x00000001,
            PRINTER_SUPERVISION_UNINITIALIZED = 0x00000002,
            PRINTER_SUPERVISION_INITIALIZING = 0x00000003,
            PRINTER_STATUS_DISABLED = 0x00000004,
            PRINTER_NOT_SUPERVISED = 0x00000005,
            PRINTER_READY = 0x00000006,
            NOT_FLIP_ACT = 0x00000007,
            BUSY = 0x00000008,
            INTERNALERROR = 0x00000009,
            INF_LAMI_CLEANING_RUNNING = 0x0000000a,
            INF_LAMI_TEMP_NOT_READY = 0x0000000b,
            INF_LAMI_UPDATING_FIRMWARE = 0x0000000c,
            INF_LAMINATE_LOW = 0x0000000d,
            INF_LAMINATE_UNKNOWN = 0x0000000e,
            INF_LAMINATING_RUNNING = 0x0000000f,
            DEF_LAMI_COVER_OPEN = 0x00000010,
            DEF_LAMI_HOPPER_FULL = 0x00000011,
            DEF_LAMINATE_END = 0x00000012,
            DEF_LAMINATE_UNSUPPORTED = 0x00000013,
            DEF_NO_LAMINATE = 0x00000014,
            ERR_LAMI_COVER_OPEN = 0x00000015,
            ERR_LAMI_MECHANICAL = 0x00000016,
            ERR_LAMI_TEMPERATURE = 0x00000017,
            ERR_LAMINATE = 0x00000018,
            ERR_LAMINATE_END = 0x00000019,
            CFG_EXTENDED_RESOLUTION = 0x0000001a,
            CFG_FLIP = 0x0000001b,
            CFG_MAGNETIC = 0x0000001c,
            INF_CLEAN_2ND_PASS = 0x0000001d,
            INF_CLEAN_LAST_OUTWARRANTY = 0x0000001e,
            INF_CLEANING = 0x0000001f,
            INF_CLEANING_ADVANCED = 0x00000020,
            INF_CLEANING_REQUIRED = 0x00000021,
            INF_CLEANING_RUNNING = 0x00000022,
            INF_CLEAR_LOW = 0x00000023,
            INF_CLEAR_UNKNOWN = 0x00000024,
            INF_ENCODING_RUNNING = 0x00000025,
            INF_FEEDER_NEAR_EMPTY = 0x00000026,
            INF_PRINTING_RUNNING = 0x00000027,
            INF_RETRANSFER_RUNNING = 0x00000028,
            INF_HEATING = 0x00000029,
            INF_RIBBON_LOW = 0x0000002a,
            INF_SLEEP_MODE = 0x0000002b,
            INF_SLEEP_MODE_FULL = 0x0000002c,
            INF_UNKNOWN_RIBBON1 = 0x0000002d,
            INF_UNKNOWN_RIBBON2 = 0x0000002e,
            INF_UPDATING_FIRMWARE = 0x0000002f,
            INF_WRONG_ZONE_ALERT = 0x00000030,
            INF_WRONG_ZONE_CLEAR = 0x00000031,
            INF_WRONG_ZONE_CLEAR_ALERT = 0x00000032,
            INF_WRONG_ZONE_CLEAR_EXPIRED = 0x00000033,
            INF_WRONG_ZONE_RIBBON = 0x00000034,
            INF_WRONG_ZONE_EXPIRED = 0x00000035,
            DEF_CARD_ON_EJECT = 0x00000036,
            DEF_CLEAR_ENDED = 0x00000037,
            DEF_CLEAR_UNSUPPORTED = 0x00000038,
            DEF_COOLING = 0x00000039,
            DEF_COVER_OPEN = 0x0000003a,
            DEF_FEEDER_EMPTY = 0x0000003b,
            DEF_HOPPER_FULL = 0x0000003c,
            DEF_NO_CLEAR = 0x0000003d,
            DEF_NO_RIBBON = 0x0000003e,
            DEF_POWER_SUPPLY = 0x0000003f,
            DEF_PRINTER_LOCKED = 0x00000040,
            DEF_RECEPTACLE_OPEN = 0x00000041,
            DEF_REJECT_BOX_COVER_OPEN = 0x00000042,
            DEF_REJECT_BOX_FULL = 0x00000043,
            DEF_REMOVE_RIBBON = 0x00000044,
            DEF_RIBBON_ENDED = 0x00000045,
            DEF_UNSUPPORTED_RIBBON = 0x00000046,
            DEF_WAIT_CARD = 0x00000047,
            ERR_BAD_CLEAR = 0x00000048,
            ERR_BAD_RIBBON = 0x00000049,
            ERR_BLANK_TRACK = 0x0000004a,
            ERR_CARD_ON_EJECT = 0x0000004b,
            ERR_CLEAR_ENDED = 0x0000004c,
            ERR_CLEAR_ERROR = 0x0000004d,
            ERR_COVER_OPEN = 0x0000004e,
            ERR_FEATURE = 0x0000004f,
            ERR_FEEDER_EMPTY = 0x00000050,
            ERR_FEEDER_ERROR = 0x00000051,
            ERR_HEAD_TEMP = 0x00000052,
            ERR_HOPPER_FULL = 0x00000053,
            ERR_MAGNETIC_DATA = 0x00000054,
            ERR_MECHANICAL = 0x00000055,
            ERR_NO_CARD_INSERTED = 0x00000056,
            ERR_NO_OPTION = 0x00000057,
            ERR_READ_MAGNETIC = 0x00000058,
            ERR_REJECT_BOX_FULL = 0x00000059,
            ERR_REJECT_BOX_COVER_OPEN = 0x0000005a,
            ERR_RET_TEMPERATURE = 0x0000005b,
            ERR_RIBBON_ENDED = 0x0000005c,
            ERR_RIBBON_ERROR = 0x0000005d,
            ERR_WRITE_MAGNETIC = 0x0000005e,
            /// <summary>
            /// These AVANSIA_ entries reuse names from the earlier DEF_ and ERR_ entries but carry
            /// their own numbers. For example, DEF_FEEDER_EMPTY (0x3b) and AVANSIA_DEF_FEEDER_EMPTY
            /// (0x5f) compare unequal, so a check for one does not match the other.
            /// </summary>
            AVANSIA_DEF_FEEDER_EMPTY = 0x0000005f,
            AVANSIA_ERR_FEEDER_EMPTY = 0x00000060,
            AVANSIA_DEF_COVER_OPEN = 0x00000061,
            AVANSIA_ERR_COVER_OPEN = 0x00000062,
            AVANSIA_DEF_TEMP_TOOLOW = 0x00000063,
            AVANSIA_DEF_RIBBON_ENDED = 0x00000064,
            AVANSIA_ERR_RIBBON_ENDED = 0x00000065,
            AVANSIA_DEF_RIBBON_ERROR = 0x00000066,
            AVANSIA_ERR_RIBBON_ERROR = 0x00000067,
            AVANSIA_DEF_FILM_ENDED = 0x00000068,
            AVANSIA_ERR_FILM_ENDED = 0x00000069,
            AVANSIA_DEF_FILM_ERROR = 0x0000006a,
            AVANSIA_ERR_FILM_ERROR = 0x0000006b,
            AVANSIA_DEF_RIBBON_FILM_ENDED = 0x0000006c,
            AVANSIA_ERR_RIBBON_FILM_ENDED = 0x0000006d,
            AVANSIA_ERR_CARD_JAM = 0x0000006e,
            AVANSIA_ERR_SERVICE_CALL = 0x0000006f,
            AVANSIA_ERR_READ_MAGNETIC = 0x00000070,
            AVANSIA_ERR_WRITE_MAGNETIC = 0x00000071,
            AVANSIA_ERR_IC_ERROR = 0x00000072,
            AVANSIA_INF_UNKNOWN_RIBBON = 0x00000073,
            AVANSIA_ERR_MANUAL_REQUIRED = 0x00000074,
            AVANSIA_OPT_MAGNETIC = 0x00000075,
            AVANSIA_OPT_MAGNETIC_JIS2 = 0x00000076,
            /// <summary>
            /// Every value is written out explicitly, so inserting a member never shifts the
            /// others. A new member should take the next free number, 0x7a, because reusing a
            /// number makes two names with the same value.
            /// </summary>
            DEF_FEEDER_OPEN = 0x00000077,
            ERR_FEEDER_OPEN = 0x00000078,
            INF_LAMI_CLEANING = 0x00000079,
        };

        /// <summary>
        /// Has no initializer and takes whatever the constructor passes, including casts of numbers
        /// with no name.
        /// </summary>
        private MajorState _ma;
        /// <summary>
        /// Field initializers run before the constructor body, so the mi argument replaces
        /// PRINTER_OFFLINE in every instance built through the one constructor.
        /// </summary>
        private MinorState _mi = MinorState.PRINTER_OFFLINE;

        /// <summary>
        /// Stores both arguments without any check, so an undefined pair such as (MajorState)7 with
        /// any minor code is kept as given.
        /// </summary>
        public State(MajorState ma, MinorState mi)
        {
            _ma = ma;
            _mi = mi;
        }

        /// <summary>
        /// Returns the stored major level unchanged.
        /// </summary>
        public MajorState GetMajorState()
        {
            return _ma;
        }

        public MinorState GetMinorState()
        {
            // Returns the stored minor code exactly as the constructor received it.
            return _mi;
        }

    }
}
