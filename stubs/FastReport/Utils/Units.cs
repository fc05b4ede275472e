// Stand-in for the report engine's unit constants (report objects are measured in screen pixels
// at 96 dpi; these give how many of them make one unit).
namespace FastReport.Utils
{
    public static class Units
    {
        /// <summary>Pixels (96 dpi) in one centimetre: 96 / 2.54.</summary>
        public const float Centimeters = 37.8f;

        /// <summary>Pixels (96 dpi) in one millimetre; page sizes and margins are in millimetres.</summary>
        internal const float Millimeters = 3.78f;
    }
}
