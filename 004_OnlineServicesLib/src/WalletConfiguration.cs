using System;
using System.Drawing;

namespace OnlineServicesLib
{
    /// <summary>
    /// Settings of the wallet service, stored as JSON under the wallet tag.
    /// </summary>
    public class WalletConfiguration
    {
        public bool useFeature { get; set; }
        public String token { get; set; }
        public String mailFrom { get; set; }
        public String mailSubject { get; set; }
        public String mailBody { get; set; }
        public String mailColumn { get; set; }
        public String testMailAddr { get; set; }
        /// <summary>
        /// Years a wallet card stays valid when the customer has no ValidTo date (1 to 10 in
        /// ucWalletSettings).
        /// </summary>
        public int defaultValidInYears { get; set; }
        public String walletName { get; set; }
        public String backText { get; set; }
        public Color labelColor { get; set; }
        public Color textColor { get; set; }
        public Color backgroundColor { get; set; }
        /// <summary>
        /// PNG of the logo in base64. ucWalletSettings decodes it without a null check, so it
        /// starts as "" (no logo).
        /// </summary>
        public String logoBase64 { get; set; }
        public WalletInfoField infoField1 { get; set; }
        public WalletInfoField infoField2 { get; set; }
        public WalletInfoField infoField3 { get; set; }
        public WalletInfoField infoField4 { get; set; }

        /// <summary>
        /// The info fields exist from the start, because ucWalletSettings writes into them
        /// directly.
        /// </summary>
        public WalletConfiguration()
        {
            logoBase64 = "";
            infoField1 = new WalletInfoField();
            infoField2 = new WalletInfoField();
            infoField3 = new WalletInfoField();
            infoField4 = new WalletInfoField();
        }
    }

    /// <summary>
    /// One of the four info fields on a wallet card: label (Alias) and value, where valueText is
    /// fixed text or a %column% placeholder.
    /// </summary>
    public class WalletInfoField
    {
        public bool isVisible { get; set; }
        public String Alias { get; set; }
        public String valueText { get; set; }
    }
}
