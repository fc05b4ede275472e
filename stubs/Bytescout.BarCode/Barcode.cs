// Stand-in for the barcode SDK's Barcode class (Bytescout.BarCode), which is not to be had. The
// layout editor's QR element only creates one and hands it the licensee's registration name and
// key; nothing is drawn with it, so it only keeps them. No registration is checked here.
namespace Bytescout.BarCode
{
    public class Barcode
    {
        public string RegistrationName { get; set; }

        public string RegistrationKey { get; set; }
    }
}
