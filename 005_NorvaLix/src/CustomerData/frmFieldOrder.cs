using NorvaLix.src.Database;
using NorvaLix.src.Language;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NorvaLix.src.CustomerData
{
    /// <summary>
    /// Lets the user move the shown columns up and down. On OK, savedShownOrder holds the same
    /// field objects in the new order.
    /// </summary>
    public partial class frmFieldOrder : Form
    {
        public List<object> savedShownOrder = new List<object>();

        private List<object> shownOrder;

        public frmFieldOrder(List<object> shownElements)
        {
            InitializeComponent();
            this.Icon = frmMainApp.softwareBrand.GetIcon();
            this.Text = LocaleWrapper.GetMsg(localeComponent.arrangeVisibleFields);
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);

            // A copy, so the caller's list stays as it is when the dialog is cancelled.
            shownOrder = new List<object>(shownElements);
            FillList(0);
        }

        /// <summary>
        /// Same captions as the grid headers: a customer column's alias or name, a system field's
        /// localized name.
        /// </summary>
        private static string GetDisplayName(object element)
        {
            if (element is CustomerField)
            {
                CustomerField field = (CustomerField)element;
                return string.IsNullOrEmpty(field.configuration.nameAlias) ? field.name : field.configuration.nameAlias;
            }
            if (element is SystemField)
            {
                return ((SystemField)element).localeName;
            }
            return Convert.ToString(element);
        }

        private void FillList(int selectedIndex)
        {
            lbFields.BeginUpdate();
            lbFields.Items.Clear();
            foreach (object element in shownOrder)
            {
                lbFields.Items.Add(GetDisplayName(element));
            }
            if (selectedIndex >= 0 && selectedIndex < lbFields.Items.Count)
            {
                lbFields.SelectedIndex = selectedIndex;
            }
            lbFields.EndUpdate();
        }

        private void MoveSelected(int step)
        {
            int index = lbFields.SelectedIndex;
            int target = index + step;
            if (index < 0 || target < 0 || target >= shownOrder.Count)
            {
                return;
            }
            object element = shownOrder[index];
            shownOrder.RemoveAt(index);
            shownOrder.Insert(target, element);
            FillList(target);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            savedShownOrder = shownOrder;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
