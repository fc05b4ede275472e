using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

using DRAROTIA.Core.Models;

namespace OnlineServicesLib
{
    /// <summary>
    /// Settings page of the online services: one tab for the online picture service and one for
    /// the wallet. The host form writes the configurations to the database itself
    /// (DatabaseConnector.SaveOnlinePictureConfig / SaveWalletConfig with GetPictureConfig and
    /// GetWalletConfig) after SaveConfigAsync succeeded.
    /// </summary>
    public partial class OnlineServicesConfig : UserControl
    {
        public OnlineServicesConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both tabs get the same commission, column list, language and proxy settings; the user
        /// list is only used by the picture service.
        /// </summary>
        public void InitSettings(string commissionName, List<string> columnNames, OnlinePictureConfiguration pictureConfiguration, Lang language, WalletConfiguration walletConfiguration, Dictionary<int, string> users, AdvancedSettings advanced)
        {
            tpOnlinePicture.Text = Locale.GetString(Command.ExtImg, language);
            tpWallet.Text = CloudServiceType.Wallet.ToString();

            ucOnlinePicture1.InitUserControl(commissionName, columnNames, pictureConfiguration, language, users, advanced);
            ucWalletSettings1.InitUserControl(commissionName, columnNames, walletConfiguration, language, advanced);
        }

        /// <summary>
        /// Both tabs are asked, so both take over the values shown (see the ConfigChanged of each
        /// control), even when the first one already reports a change.
        /// </summary>
        public bool ConfigChanged()
        {
            bool pictureChanged = ucOnlinePicture1.ConfigChanged();
            bool walletChanged = ucWalletSettings1.ConfigChanged();
            return pictureChanged || walletChanged;
        }

        /// <summary>
        /// Only a tab whose configuration changed is saved to the cloud service; resetToOld is
        /// handed on, so that tab then keeps its configuration as it was loaded. The picture tab
        /// goes first, and a failure stops before the wallet tab.
        /// </summary>
        public async Task<bool> SaveConfigAsync(bool resetToOld = false)
        {
            if (ucOnlinePicture1.ConfigChanged())
            {
                if (!await ucOnlinePicture1.SaveConfigAsync(resetToOld))
                    return false;
            }
            if (ucWalletSettings1.ConfigChanged())
            {
                if (!await ucWalletSettings1.SaveConfigAsync(resetToOld))
                    return false;
            }
            return true;
        }

        public OnlinePictureConfiguration GetPictureConfig()
        {
            return ucOnlinePicture1.pictureConfig;
        }

        public WalletConfiguration GetWalletConfig()
        {
            return ucWalletSettings1.walletConfig;
        }
    }
}
