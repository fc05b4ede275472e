/*
 * Gives film types explicit codes from 500 to 513, with 0 for unknown. New members need explicit
 * values so the existing codes stay unchanged.
 */
namespace Quanolin
{
    public enum LaminatorFilmType
    {
        UNKNOWN = 0,
        CLEAR_PATCH_1_0_MIL = 500,
        GENERIC_HOLO_PATCH_1_0_MIL = 501,
        CLEAR_SMART_CUT_PATCH_1_0_MIL = 502,
        CLEAR_MAG_CUT_PATCH_1_0_MIL = 503,
        CLEAR_PATCH_0_5_MIL = 504,
        GENERIC_HOLO_PATCH_0_6_MIL = 505,
        CLEAR_SMART_CUT_PATCH_0_5_MIL = 506,
        CLEAR_MAG_CUT_PATCH_0_5_MIL = 507,
        GENERIC_HOLO_CONTINUOUS = 508,
        GENERIC_HOLO_REGISTERED = 509,
        CLEAR_VARNISH = 510,
        ALT_SMART_FULL_1_0_MIL = 511,
        ALT_SMART_MAG_1_0_MIL = 512,
        ALT_FULL_MAG_1_0_MI = 513,
    }
}
