/*
 * Enumerations for card type pages, their edit states, detail settings pages, and a list of card
 * type settings to track.
 */
using NorvaLix.src.Cardtypes;
using NorvaLix.src.Colors;
using NorvaLix.src.CustomElements;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Settings;
using System.Windows.Forms;

namespace NorvaLix.src.Cardtypes
{
    public enum DetailSettingsPage
    {
        P_CODING, P_RFID_READ, P_MAGNET, P_CODING_UNIC10
    }
    public enum CARD_PAGE
    {
        /// <summary>
        /// The CARD_PAGE values are set explicitly, so they stay 0, 1 and 2 even if the members are
        /// reordered.
        /// </summary>
        CARDS = 0,
        LIST = 1,
        EDIT = 2
    }
    public enum PAGE_STATE
    {
        CREATE_NEW,
        EDIT,
        NONE,
        COPY
    }
    public enum SettingsTracker
    {
        Name,
        PrintFront,
        PrintBack,
        Code,
        PrePrint,
        AutoNum,
        PrintReport,
        TempFields,
        PrintReportIndex
    }
}
