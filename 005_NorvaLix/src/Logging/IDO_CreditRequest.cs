using DRAROTIA.Core.Enums;

namespace NorvaLix.src.Logging
{
    /// <summary>
    /// Body of the credit requests sent to the licensing service: which licence asks, and for
    /// which option. Properties, because the request is written with System.Text.Json.
    /// </summary>
    public class IDO_CreditRequest
    {
        public string licenseSNR { get; set; }

        public DRAROTIA_Option option { get; set; }

        public IDO_CreditRequest()
        {
            licenseSNR = "";
        }
    }
}
