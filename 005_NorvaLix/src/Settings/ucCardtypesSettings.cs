/*
 * A settings page for card types and automatic numbering. It loads card types and the names of
 * customer columns and system fields on a background worker, fills its controls from the system
 * configuration held by frmMainApp, and tracks in one shared flag whether any control has differed
 * from that configuration. LoadConfiguration must run first: it stores the master form, sets the
 * localized texts and starts the load. A save, from the button or SaveSettings, copies control
 * values into the configuration, checks the default card type and the number texts, and hands the
 * object to a second worker. That worker checks the global range against card types' own ranges,
 * persists it and clears the flag; the master form is told only after a successful save.
 */
using DRAROTIA.Core.Models;
using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    public partial class ucCardtypesSettings : UserControl
    {

        /// <summary>
        /// Connection settings set by Load_DoWork; Save_DoWork reads its systemDBConfig, so the
        /// load worker must have run before a save.
        /// </summary>
        private IDO360_DBConfig config;
        /// <summary>
        /// Set by the change handlers, cleared only by a successful Save_DoWork, and set again when
        /// its range check fails; it is written from both the UI thread and the worker threads.
        /// </summary>
        private bool inEdit;
        /// <summary>
        /// Filled by Load_DoWork; used to list names in cbCardtypes and to map the selected name
        /// back to an id when saving.
        /// </summary>
        private List<IDO360_CardType> cardTypes = new List<IDO360_CardType>();
        private frmSettings master;
        /// <summary>
        /// Customer column names followed by system field names, offered as the target column for
        /// automatic numbering.
        /// </summary>
        private List<string> dbCols = new List<string>();

        public ucCardtypesSettings()
        {
            InitializeComponent();
        }

        public void LoadConfiguration(frmSettings master)
        {
            this.master = master;
            inEdit = false;
            lbInfo.Text = LocaleWrapper.GetMsg(localeComponent.Groups);
            lbCat.Text = LocaleWrapper.GetMsg(localeComponent.GroupsActive);
            cbCardtypes.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Cardtypes));
            lbNewData.Text = LocaleWrapper.GetMsg(localeComponent.OnNewData);
            lbUseDefault.Text = LocaleWrapper.GetMsg(localeComponent.Settings_UseDefaultCardtype);
            lbAutoNum.Text = LocaleWrapper.GetMsg(localeComponent.Settings_AutoNumGeneral);
            lbAutoNumMenu.Text = LocaleWrapper.GetMsg(localeComponent.AutoNum);
            lbAction.Text = LocaleWrapper.GetMsg(localeComponent.Settings_AutoNumOn);
            rbInsert.Text = LocaleWrapper.GetMsg(localeComponent.Settings_OnNewData);
            rbPrint.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print);
            rbCode.Text = LocaleWrapper.GetMsg(localeComponent.Code);
            chbCodingRetry.Text = LocaleWrapper.GetMsg(localeComponent.Txt_RetryOption);
            rbOnProduction.Text = LocaleWrapper.GetMsg(localeComponent.rbOnProduction);
            lbReAutoNum.Text = LocaleWrapper.GetMsg(localeComponent.lbReAutoNum);
            chbReAutoNum.Text = LocaleWrapper.GetMsg(localeComponent.chbReAutoNum);
            chbDisableAutoNumInKiosk.Text = LocaleWrapper.GetMsg(localeComponent.chbDisableAutoNumInKiosk);
            ucFrom.SetHint(LocaleWrapper.GetMsg(localeComponent.From));
            ucTo.SetHint(LocaleWrapper.GetMsg(localeComponent.To));
            ucDbField.SetHint(LocaleWrapper.GetMsg(localeComponent.Field));
            chbDuplicate.Text = LocaleWrapper.GetMsg(localeComponent.AllowDuplicates);

            if (frmMainApp.GetSysConfig().useCategory)
            {
                chbUseCat.Checked = true;
            }
            else
            {
                chbUseCat.Checked = false;
            }

            // The database reads run off the UI thread; Load_RunWorkerCompleted fills the controls
            // on the UI thread once Load_DoWork has finished.
            BackgroundWorker loadWorker = new BackgroundWorker();
            loadWorker.DoWork += Load_DoWork;
            loadWorker.RunWorkerCompleted += Load_RunWorkerCompleted;
            loadWorker.RunWorkerAsync();

        }

        private void Load_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in Load_DoWork arrives here; its message is shown and the
            // controls stay unfilled.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }

            string currentCardtype = "";
            // The preselected name is that of the first card whose id equals defaultCardtypeId; if
            // none matches, currentCardtype stays empty.
            if (frmMainApp.GetSysConfig().useDefaultCardtype)
            {
                foreach(IDO360_CardType cardType in cardTypes)
                {
                    if(cardType.cardTypeId == frmMainApp.GetSysConfig().defaultCardtypeId)
                    {
                        currentCardtype = cardType.name;
                        break;
                    }
                }

                List<string> cardTypeNames = new List<string>();
                foreach(IDO360_CardType cardType in cardTypes)
                {
                    cardTypeNames.Add(cardType.name);
                }

                cbCardtypes.InitCombobox(cardTypeNames, currentCardtype);
                cbUseStandardCardtype.Checked = true;
            } else
            {
                // A leading empty entry is added and index 0 selected, so the combo starts blank;
                // cards A and B give the list "", A, B.
                List<string> cardTypeNames = new List<string>();
                cardTypeNames.Add("");
                foreach (IDO360_CardType cardType in cardTypes)
                {
                    cardTypeNames.Add(cardType.name);
                }

                cbCardtypes.InitCombobox(cardTypeNames, 0);
                cbUseStandardCardtype.Checked = false;
            }

            string storedAutoNumCol = frmMainApp.GetSysConfig().autoNumCol;
            // A null or empty stored column falls back to the name of the PERSID enum member.
            ucDbField.InitCombobox(dbCols, string.IsNullOrEmpty(storedAutoNumCol) ? DRAROTIA.Core.Enums.RequiredCustomerFields.PERSID.ToString() : storedAutoNumCol);

            ucFrom.SetText(frmMainApp.GetSysConfig().autoNumFrom.ToString());
            ucTo.SetText(frmMainApp.GetSysConfig().autoNumTo.ToString());

            swAutoNum.Checked = frmMainApp.GetSysConfig().globalAutoNum;

            // A trigger with no matching case leaves the radio buttons as the designer set them.
            switch (frmMainApp.GetSysConfig().autoNumTrigger) {
                case AutoNumTrigger.INSERT: {
                        rbInsert.Checked = true;
                        break;
                    }
                case AutoNumTrigger.PRINT: {
                        rbPrint.Checked = true;
                        break;
                    }
                case AutoNumTrigger.CODE: {
                        rbCode.Checked = true;
                        break;
                    }
                case AutoNumTrigger.ON_PRODUCTION: {
                        rbOnProduction.Checked = true;
                        break;
                    }
            }

            // Each handler is called directly after its assignment so its comparison runs even
            // when the assignment left Checked unchanged and raised no event.
            chbReAutoNum.Checked = frmMainApp.GetSysConfig().extendedAutoNumSettings.ReAutoNum;
            chbReAutoNum_CheckedChanged(this, new EventArgs());
            chbDisableAutoNumInKiosk.Checked = frmMainApp.GetSysConfig().extendedAutoNumSettings.DisableAutoNumInKiosk;
            chbDisableAutoNumInKiosk_CheckedChanged(this, new EventArgs());
            chbDuplicate.Checked = frmMainApp.GetSysConfig().allowDuplicates;
            chbAllowDuplicates_CheckedChanged(this, new EventArgs());
            chbCodingRetry.Checked = frmMainApp.GetSysConfig().retryFails;
            chbRetry_CheckedChanged(this, new EventArgs());

            // A handler only sets inEdit when its control differs from the stored configuration,
            // so inEdit stays false here, since every control now matches it.
            cbUseStandardCardtype_CheckedChanged(this, new EventArgs());
            // Enables pnAutoNum to match the switch.
            swAutoNum_CheckStateChanged(this, new EventArgs());
        }

        private void Load_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only fields are written here, never controls; cardTypes and dbCols are read in the
            // completion handler.
            config = ConfigWrapper.GetConfigData();
            DatabaseWrapper sysDbWrapper = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper cusDbWrapper = new DatabaseWrapper(config.customerDBConfig);

            cardTypes = sysDbWrapper.GetLayouts();
            List<CustomerField> cols = cusDbWrapper.GetCustomerColumns(config.customerTable);
            List<SystemField> sysFields = sysDbWrapper.GetSystemFields();

            // A new list replaces the old one, so a repeated load does not append names twice.
            dbCols = new List<string>();
            foreach (CustomerField customerField in cols)
            {
                dbCols.Add(customerField.name);
            }

            // System fields follow the customer columns; names present in both appear twice.
            foreach(SystemField systemField in sysFields)
            {
                dbCols.Add(systemField.systemFieldName);
            }
        }

        /// <summary>
        /// True once a control has differed from the stored configuration since the load or the
        /// last save.
        /// </summary>
        public bool isInEdit()
        {
            return inEdit;
        }

        /// <summary>
        /// Runs the same path as the save button, so the same checks and messages apply, and it
        /// returns before the worker has saved anything.
        /// </summary>
        public void SaveSettings()
        {
            btnSave_Click(this, new EventArgs());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SystemConfiguration config = frmMainApp.GetSysConfig();
            config.useCategory = chbUseCat.Checked;
            config.useDefaultCardtype = cbUseStandardCardtype.Checked;

            // Stays 0 when no default card type is used, or when no card name equals the selected
            // text.
            int cardtypeId = 0;

            if (config.useDefaultCardtype)
            {
                // A blank selection, such as the leading empty entry, stops the save and focuses
                // the combo.
                string selected = cbCardtypes.GetText();
                if (string.IsNullOrEmpty(selected)) {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    cbCardtypes.Focus();
                    return;
                }
                // The comparison is case-sensitive and the first card with an equal name wins.
                foreach(IDO360_CardType cardType in cardTypes)
                {
                    if (cardType.name.Equals(selected))
                    {
                        cardtypeId = cardType.cardTypeId;
                        break;
                    }
                }
            }

            config.defaultCardtypeId = cardtypeId;
            config.globalAutoNum = swAutoNum.Checked;
            config.autoNumCol = ucDbField.GetText();
            // Empty or non-numeric text is rejected before saving.
            BigInteger autoNumFrom, autoNumTo;
            // BigInteger holds ranges beyond 64 bits. From "10" and To "abc" are rejected, and
            // focus goes to ucFrom even when only To failed; the order of the two bounds is
            // checked only in NumRangeValid.
            if (!BigInteger.TryParse(ucFrom.GetText(), out autoNumFrom) || !BigInteger.TryParse(ucTo.GetText(), out autoNumTo))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                ucFrom.Focus();
                return;
            }
            config.autoNumFrom = autoNumFrom;
            config.autoNumTo = autoNumTo;

            // Checked in this order, so if several were set the last would win; if none is set the
            // trigger keeps its previous value.
            if (rbInsert.Checked) config.autoNumTrigger = AutoNumTrigger.INSERT;
            if (rbPrint.Checked) config.autoNumTrigger = AutoNumTrigger.PRINT;
            if (rbCode.Checked) config.autoNumTrigger = AutoNumTrigger.CODE;
            if (rbOnProduction.Checked) config.autoNumTrigger = AutoNumTrigger.ON_PRODUCTION;

            config.extendedAutoNumSettings.ReAutoNum = chbReAutoNum.Checked;
            config.extendedAutoNumSettings.DisableAutoNumInKiosk = chbDisableAutoNumInKiosk.Checked;

            config.allowDuplicates = chbDuplicate.Checked;
            config.retryFails = chbCodingRetry.Checked;
            
            BackgroundWorker saveWorker = new BackgroundWorker();
            saveWorker.DoWork += Save_DoWork;
            saveWorker.RunWorkerCompleted += Save_RunWorkerCompleted;
            // The configuration object is passed as the argument and read back from e.Argument in
            // Save_DoWork.
            saveWorker.RunWorkerAsync(config);
        }

        private void Save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception in Save_DoWork is shown here, and the master form is not notified.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            // False means the range check in Save_DoWork failed.
            if (!(bool)e.Result)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_NumRangeConflict));
                return;
            }
            master.CardtypeSaved();
        }

        private void Save_DoWork(object sender, DoWorkEventArgs e)
        {
            SystemConfiguration config = (SystemConfiguration)e.Argument;
            // The local config is the SystemConfiguration, which hides the field; this.config
            // reaches the connection settings loaded earlier.
            DatabaseWrapper sysDbWrapper = new DatabaseWrapper(this.config.systemDBConfig);
            if (config.globalAutoNum)
            {
                // Card types are read again at save time, so the check uses the ranges currently
                // stored in the database.
                List<IDO360_CardType> cards = sysDbWrapper.GetLayouts(true, false, false);
                if (!NumRangeValid(cards, config.autoNumFrom, config.autoNumTo))
                {
                    e.Result = false;
                    // The page stays marked as edited, so the rejected values still count as
                    // unsaved.
                    inEdit = true;
                    return;
                }
            }
            // The configuration is persisted, then published to frmMainApp, then announced as
            // changed, and only then is inEdit cleared.
            sysDbWrapper.SaveSystemConfig(config);
            frmMainApp.SetSysConfig(config);
            frmMainApp.SettingsChanged(NorvaLix.src.DataStructures.UserAction.CARDTYPE_SETTINGS, false);
            inEdit = false;
            e.Result = true;
        }

        /// <summary>
        /// Ranges are inclusive and a valid global range needs from &lt; to, so 5–5 is rejected. It
        /// conflicts with an auto-numbered card when from lies in the card's range, when to lies in
        /// it, or when the global range encloses it. With 100–200 against a card at 150–300, 200
        /// lies in 150–300, so it fails; against 201–300 it passes. Cards with autoNum off are
        /// ignored and an empty list passes.
        /// </summary>
        private bool NumRangeValid(List<IDO360_CardType> cards, BigInteger from, BigInteger to)
        {
            bool valid = true;
            if (from >= to)
            {
                return false;
            }

            foreach (IDO360_CardType card in cards)
            {
                if (card.autoNum)
                {
                    if (from >= card.numFrom && from <= card.numTo) return false;
                    if (to >= card.numFrom && to <= card.numTo) return false;
                    if (from <= card.numFrom && to >= card.numTo) return false;
                }
            }

            return valid;
        }

        private void chbUseCat_CheckedChanged(object sender, EventArgs e)
        {

            // The button is usable only while categories are on.
            button1.Enabled = chbUseCat.Checked;

            // inEdit is only ever set here, never cleared, so toggling back to the stored value
            // leaves the page edited.
            if(frmMainApp.GetSysConfig().useCategory && !chbUseCat.Checked)
            {
                inEdit = true;
            } else if(!frmMainApp.GetSysConfig().useCategory && chbUseCat.Checked)
            {
                inEdit = true;
            }
        }

        private void cbCardtypes_Enter(object sender, EventArgs e)
        {
            // Entering the combo counts as an edit whether or not the selection changes.
            inEdit = true;
        }

        private void cbUseStandardCardtype_CheckedChanged(object sender, EventArgs e)
        {
            // A default card type can be picked only while the option is on.
            cbCardtypes.Enabled = cbUseStandardCardtype.Checked;

            if (frmMainApp.GetSysConfig().useDefaultCardtype && !cbUseStandardCardtype.Checked)
            {
                inEdit = true;
            }
            else if (!frmMainApp.GetSysConfig().useDefaultCardtype && cbUseStandardCardtype.Checked)
            {
                inEdit = true;
            }
        }

        private void cbUseStandardCardtype_Paint(object sender, PaintEventArgs e)
        {
            // Draws the checkbox as a pill switch. With Height 21 the diameter is 20; the left arc
            // covers the left half of a circle at x 0 and the right arc the right half of one at
            // Width - 22, and CloseFigure joins them.
            CheckBox cb = sender as CheckBox;
            int diameter = cb.Height - 1;

            // custom sizes for left and right circles
            Rectangle leftCircle = new Rectangle(0, 0, diameter, diameter);
            Rectangle rightCircle = new Rectangle(cb.Width - diameter - 2, 0, diameter, diameter);

            // custom drawing of swich control
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.StartFigure();
            graphicsPath.AddArc(leftCircle, 90, 180);
            graphicsPath.AddArc(rightCircle, 270, 180);
            graphicsPath.CloseFigure();

            // A 16 px knob for Height 21, drawn 2 px from the top; it sits at the right end when
            // checked and at x 2 when not.
            int dotSize = cb.Height - 5;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing with the parent's background wipes whatever was painted before.
            e.Graphics.Clear(cb.Parent.BackColor);
            if (cb.Checked)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), graphicsPath);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(cb.Width - cb.Height + 1, 2, dotSize, dotSize));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), graphicsPath);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, dotSize, dotSize));
            }
        }

        private void pnCardtypeInfo_Paint(object sender, PaintEventArgs e)
        {
            var Ctl = sender as Control;
            // Used as the arc's width and height, so each rounded corner has a 5 px radius.
            int corner_radius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, corner_radius, corner_radius, 180, 90);
            // The - 2 offsets keep the right and bottom edges of the 1 px pen inside the panel.
            path.AddArc(Ctl.Width - corner_radius - 2, 0, corner_radius, corner_radius, 270, 90);
            path.AddArc(Ctl.Width - corner_radius - 2, Ctl.Height - corner_radius - 2, corner_radius, corner_radius, 0, 90);
            path.AddArc(0, Ctl.Height - corner_radius - 2, corner_radius, corner_radius, 90, 90);
            // AddArc joins each arc to the previous one with a straight line; this last line draws
            // the left edge back up to y 5.
            path.AddLine(0, Ctl.Height - corner_radius, 0, corner_radius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path); // border
        }


        private void swAutoNum_CheckStateChanged(object sender, EventArgs e)
        {
            // The numbering fields are usable only while global automatic numbering is on.
            pnAutoNum.Enabled = swAutoNum.Checked;

            if (frmMainApp.GetSysConfig().globalAutoNum != swAutoNum.Checked)
            {
                inEdit = true;
            }
        }

        private void ucFrom_Enter(object sender, EventArgs e)
        {
            string fromText = ucFrom.GetText();

            // Empty or unparsable text counts as 0; with a stored start of 1000, an empty field
            // marks the page edited.
            BigInteger from = 0;

            if (!string.IsNullOrEmpty(fromText))
            {
                BigInteger.TryParse(fromText, out from);
            }

            // The comparison runs when focus enters the field, not after typing, so it sees the
            // text left from earlier edits.
            if (frmMainApp.GetSysConfig().autoNumFrom != from)
            {
                inEdit = true;
            }
        }

        /// <summary>
        /// Same rule as ucFrom_Enter for the upper bound, but checked when the mouse enters the
        /// control.
        /// </summary>
        private void ucTo_MouseEnter(object sender, EventArgs e)
        {
            string toText = ucTo.GetText();

            BigInteger to = 0;

            if (!string.IsNullOrEmpty(toText))
            {
                BigInteger.TryParse(toText, out to);
            }

            if (frmMainApp.GetSysConfig().autoNumTo != to)
            {
                inEdit = true;
            }
        }

        private void ucDbField_Enter(object sender, EventArgs e)
        {
            string dbField = ucDbField.GetText();
            // Ordinal, case-sensitive comparison of the stored column with the current text.
            if (!frmMainApp.GetSysConfig().autoNumCol.Equals(dbField))
            {
                inEdit = true;
            }
        }

        /// <summary>
        /// Radio buttons raise CheckedChanged for both the button that is cleared and the one that
        /// is set; either marks the page edited when the trigger differs from the stored one. Insert
        /// disables the renumbering panel; the other three triggers enable it.
        /// </summary>
        private void rbInsert_CheckedChanged(object sender, EventArgs e)
        {
            // Stored PRINT, user picks Insert: this gives false == true, and rbPrint's handler
            // gives true == false, so either sets inEdit.
            inEdit |= !((frmMainApp.GetSysConfig().autoNumTrigger == AutoNumTrigger.INSERT) == rbInsert.Checked);
            if (rbInsert.Checked) pnReAutoNum.Enabled = false;

        }

        private void rbPrint_CheckedChanged(object sender, EventArgs e)
        {
            
            inEdit |= !((frmMainApp.GetSysConfig().autoNumTrigger == AutoNumTrigger.PRINT) == rbPrint.Checked);
            if(rbPrint.Checked) pnReAutoNum.Enabled = true;
        }

        private void rbCode_CheckedChanged(object sender, EventArgs e)
        {
            
            inEdit |= !((frmMainApp.GetSysConfig().autoNumTrigger == AutoNumTrigger.CODE) == rbCode.Checked); 
            if(rbCode.Checked) pnReAutoNum.Enabled = true;
        }

        private void rbOnProduction_CheckedChanged(object sender, EventArgs e)
        {
            
            inEdit |= !((frmMainApp.GetSysConfig().autoNumTrigger == AutoNumTrigger.ON_PRODUCTION) == rbOnProduction.Checked);
            if(rbOnProduction.Checked) pnReAutoNum.Enabled = true;
        }

        private void chbAllowDuplicates_CheckedChanged(object sender, EventArgs e)
        {
            // The same comparison pattern; once set, inEdit stays true until a successful save.
            inEdit |= !(frmMainApp.GetSysConfig().allowDuplicates == chbDuplicate.Checked);

        }

        private void chbRetry_CheckedChanged(object sender, EventArgs e)
        {
            // Marks the page edited when the retry checkbox differs from the stored retryFails.
            inEdit |= !(frmMainApp.GetSysConfig().retryFails == chbCodingRetry.Checked);
        }

        private void btnHelpAction_Click(object sender, EventArgs e)
        {
            // Each help button shows a localized explanation text.
            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.btnHelpAction));
        }

        private void btnHelpAutoNum_Click(object sender, EventArgs e)
        {
            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.btnHelpAutoNum));
        }

        private void btnHelpReAutoNum_Click(object sender, EventArgs e)
        {
            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.btnHelpReAutoNum));
        }

        private void chbReAutoNum_CheckedChanged(object sender, EventArgs e)
        {
            // Compared with the extended setting, which Save_DoWork persists along with the rest
            // of the configuration.
            inEdit |= !(chbReAutoNum.Checked == frmMainApp.GetSysConfig().extendedAutoNumSettings.ReAutoNum);
        }

        private void chbDisableAutoNumInKiosk_CheckedChanged(object sender, EventArgs e)
        {
            // Marks the page edited when the kiosk option differs from the stored extended
            // setting.
            inEdit |= !(chbDisableAutoNumInKiosk.Checked == frmMainApp.GetSysConfig().extendedAutoNumSettings.DisableAutoNumInKiosk);
        }
    }
}
