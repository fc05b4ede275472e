using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using DRAROTIA.Core.Models;

namespace NorvaLix.src.Settings
{
    /// <summary>
    /// Picks the card types for which a field is required. The field is a CustomerField or a
    /// SystemField; on OK its configuration.requiredCardtypes is replaced by the ticked card type
    /// ids.
    /// </summary>
    public partial class frmCardtypesList : Form
    {
        private ColumnConfiguration configuration;

        public frmCardtypesList(object field, List<IDO360_CardType> cards)
        {
            InitializeComponent();
            Icon = frmMainApp.softwareBrand.GetIcon();
            Text = LocaleWrapper.GetMsg(localeComponent.Txt_RequiredField);
            lbInfo.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Cardtypes);
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);

            if (field is CustomerField)
            {
                configuration = ((CustomerField)field).configuration;
                lbField.Text = ((CustomerField)field).name;
            }
            else
            {
                configuration = ((SystemField)field).configuration;
                lbField.Text = ((SystemField)field).localeName;
            }

            foreach (IDO360_CardType card in cards)
            {
                clbCardtypes.Items.Add(new CardtypeItem(card), configuration.requiredCardtypes.Contains(card.cardTypeId));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            configuration.requiredCardtypes.Clear();
            foreach (object item in clbCardtypes.CheckedItems)
            {
                configuration.requiredCardtypes.Add(((CardtypeItem)item).card.cardTypeId);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// List entry that shows the card type name and carries the card type.
        /// </summary>
        private class CardtypeItem
        {
            public IDO360_CardType card;

            public CardtypeItem(IDO360_CardType card)
            {
                this.card = card;
            }

            public override string ToString()
            {
                return card.name;
            }
        }
    }
}
