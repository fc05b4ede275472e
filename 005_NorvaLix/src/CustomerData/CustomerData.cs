/*
 * Small types used with customer data: a front or back image slot, a layout image per customer,
 * create or edit mode, a message object and SQL result kinds.
 */
using NorvaLix.src.Ad_Hoc_Fields;
using NorvaLix.src.Colors;
using NorvaLix.src.Cardtypes;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.Logging;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
namespace NorvaLix.src.CustomerData
{
    public enum ImagePosition
    {
        FRONT, BACK
    }
    public struct LayoutImage
    {
        public int CustomerID;
        public ImagePosition pos;
        public Image layoutImage;
    }
    public enum MODE
    {
        CREATE, EDIT
    }
    public struct MessageObj
    {
        public NorvaLix.src.Database.CCustomerData picture;
        public int cardtypes;
    }
    public enum SqlResultType
    {
        /// <summary>
        /// Scalar is an alias of Select (both 0), so the two cannot be told apart by value.
        /// NonQuery is 1.
        /// </summary>
        Select, NonQuery, Scalar = Select
    }
}
