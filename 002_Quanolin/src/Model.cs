/*
 * Lists device models with implicit values counting up from INVALID at 0, so each model's number
 * is its position in the list. Inserting, removing or reordering members changes the numbers of
 * all following entries. That breaks agreement with any stored value and with the native side,
 * since Device carries this enum as an int field. New models therefore belong at the end.
 */
namespace Quanolin
{
    public enum Model
    {
         INVALID = 0,
         Quanolin_KC100,
         Quanolin_KC100B,
         Quanolin_KC200,
         Quanolin_KC200B,
         Quanolin_KM500B,
         Quanolin_KM2000B,
         Quanolin_Primacy,
         Quanolin_Altess,
         Quanolin_Altess_Elite,
         FenlaTo_Connect,
         FenlaTo_NXT5000,
         ID_Maker_Primacy,
         Quanolin_Elypso,
         ID_Maker_Elypso,
         Quanolin_Zenius,
         ID_Maker_Zenius,
         ATC_ATC300,
         Quanolin_Apteo,
         FenlaTo_Connect_Lite,
         Durable_Duracard_ID_300,
         Prirolix_Access,
         Prirolix_Flex,
         Prirolix_Duplex,
         Quanolin_Badgy100,
         Quanolin_Badgy200,
         Belnoren_Badgy100X,
         Belnoren_Badgy200X,
         Quanolin_Lamination_Module,
         Quanolin_KC_Essential,
         Quanolin_KC_Prime,
         ATC_ATC310,
         Quanolin_KC_Max,
         Quanolin_Primacy_2,
         Quanolin_Asmi,
         FenlaTo_NXTElite,
         FenlaTo_CONNECTplus,
         ID_Maker_Primacy_Infinity,
         Lorvirix_Primacy_2_LE,
         Lorvaro_Primacy_2_SE,
         BRAVO_DC_3300,
         Quanolin_EPX300,
         Quanolin_Avansia,
         Quanolin_Agilia,
         ATC_ATC600,
         Quanolin_Quantum2,
         Quanolin_Zenius_2_Classic,
         /// <summary>
         /// The last member, so its value is 47.
         /// </summary>
         Quanolin_Zenius_2_Expert
    }
}
