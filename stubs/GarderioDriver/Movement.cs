// Stand-in for the card printer SDK's card transport (moving a card between the printer's
// stations through the driver). There is no printer here: the move request goes nowhere, and the
// caller sees the outcome only through the printer's status, which stays unknown.
namespace Garderio.PrinterSDK
{
    public class Movement
    {
        private readonly string m_printerName;

        public Movement(string printerName)
        {
            m_printerName = printerName;
        }

        /// <summary>No printer connected: the card is not moved.</summary>
        public void MoveTo(Station station, int cardSource)
        {
        }
    }
}
