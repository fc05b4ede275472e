/*
 * Declares printer-related enums, giving explicit values where the numbers matter. ConnectionType
 * starts at 1, so its default 0 has no name. PrinterType has no member at 4, so casting 4 gives an
 * unnamed value.
 */
namespace NorvaLix.src.Printing
{
    internal enum ConnectionType
    {
        USB = 1,
        TCP = 2
    }

    public enum PRINTER_POSITION
    {
        RFID_ENCODER,
        PRINT,
        NOK,
        OK
    }

    public enum PRINTER_STATUS
    {
        OK,
        BUSY,
        ERROR
    }

    public enum PrinterType
    {
        Windows_Printer = 0,
        XID_8300 = 1,
        Quanolin_Quantum = 2,
        Magicard300_Magicard600_PriceCardProFLEX = 3,
        Garderio_DTC = 5,
        Garderio_HDP = 6,
        Quanolin_Direct = 7,
        Quanolin_Retransfer = 8,
        XID_8600 = 9,
        Quanolin_Avansia = 10,
        Windows_Retransfer = 11,
        DASCOM_8600 = 12,
        /// <summary>
        /// Each alias below equals the member it names, so XID8300 == XID_8300 is true. A switch
        /// cannot list both an alias and its target as separate cases, because that would repeat a
        /// case label.
        /// </summary>
        XID8300 = XID_8300,
        XID8600 = XID_8600,
        Magicard = Magicard300_Magicard600_PriceCardProFLEX,
        QuanolinPrimacy = Quanolin_Direct,
        QuanolinAvansia = Quanolin_Avansia,
        QuanolinQuantum = Quanolin_Quantum,
        GarderioDTC = Garderio_DTC,
        GarderioHDP = Garderio_HDP
    }
}
