/*
 * Declares a page value that pairs a page number with a customer ID, and lists the views that can
 * subscribe.
 */
using System.Timers;
using System.Windows.Forms;
using NorvaLix.src.Cardtypes;
using NorvaLix.src.Colors;
using NorvaLix.src.CustomElements;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Language;
using NorvaLix.src.Settings;

namespace NorvaLix.src.CustomElements
{
    public struct Page
    {
        public int pageNum;
        public string customerID;
    }
    public enum SUBSCRIBER {
        CARD_CARDS,
        CARD_LIST,
        CUSTOMER_DATA,
        PROTOCOL
    }
}
