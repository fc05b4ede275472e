// Stations of the card printer's transport (part of the printer SDK). Kept with the Movement
// stand-in because Movement.MoveTo takes it and the SDK assembly references this one.
namespace Garderio.PrinterSDK
{
    /// <summary>
    /// Stations a card can be moved to. The number is sent in printer data keys such as
    /// "StationStatus/&lt;n&gt;".
    /// </summary>
    public enum Station
    {
        ENCODER,
        OUTPUT,
        PERSO,
        RETRANSFER
    }
}
