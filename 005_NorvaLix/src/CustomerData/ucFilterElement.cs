/*
 * Builds and reads back one expandable filter row for a customer, system or protocol column.
 * FillFilterElements takes a DbFilterElement and fills flowFilterElements with checkboxes, text
 * boxes and date pickers that suit the column kind. It pre-checks them from the element's saved
 * filterType, condition and values. CheckedChanged handlers keep the choices consistent while the
 * user clicks, and SaveSelection later walks the same controls, finding each by its Tag, and
 * writes the result back into filterElement. The heights of all added controls are summed in
 * boxSum, so the arrow panel or a double click on the label can grow the row to show them or
 * shrink it back to collapsedHeight.
 */
using NorvaLix.Properties;
using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaLix.src.CustomerData
{
    public partial class ucFilterElement : UserControl
    {
        #region private data

        /// <summary>
        /// Whether the row currently shows its controls. It starts false, which matches the
        /// downward arrow set in the constructor.
        /// </summary>
        private bool expand = false;
        /// <summary>
        /// Height in pixels used while collapsed. The expanded height is this value plus boxSum.
        /// </summary>
        private int collapsedHeight = 33;
        /// <summary>
        /// Running total of the heights of the controls added to flowFilterElements, plus a fixed
        /// 30 for each date layout. FillFilterElements resets it to 0 before building, so it always
        /// describes the current layout.
        /// </summary>
        private int boxSum = 0;
        /// <summary>
        /// Card types handed to FillFilterElements. Besides building the card type checkboxes,
        /// SaveSelection uses this list to turn checked names back into ids. FillFilterElements
        /// replaces it on every call, with null when the caller passes no list.
        /// </summary>
        private List<IDO360_CardType> cardtypes = new List<IDO360_CardType>();

        #endregion private data

        #region public data

        /// <summary>
        /// The filter this row edits. FillFilterElements reads it to pre-check controls, and
        /// SaveSelection and ResetSelection write the user's choice into it, so callers read the
        /// result from this field.
        /// </summary>
        public DbFilterElement filterElement;

        #endregion public data

        #region Locale Strings

        /// <summary>
        /// Localized captions that also serve as checkbox and picker tags. Every handler and lookup
        /// identifies a choice by comparing a Tag with one of these strings, so a control's caption
        /// text and its tag must stay identical.
        /// </summary>
        string nullValue = LocaleWrapper.GetMsg(localeComponent.Without);
        string notNullValue = LocaleWrapper.GetMsg(localeComponent.With);
        string sDateSpec = LocaleWrapper.GetMsg(localeComponent.SpecificDate);
        string sDateFrom = LocaleWrapper.GetMsg(localeComponent.From);
        string sDateTo = LocaleWrapper.GetMsg(localeComponent.To);

        #endregion Locale Strings

        #region Constructors

        public ucFilterElement()
        {
            InitializeComponent();
            // Shows the downward arrow to match the collapsed state that expand starts in.
            // pnArrows_Click swaps this image for the other icon on expand and back on collapse.
            pnArrows.BackgroundImage = (Image)SVGImporter.GetBitmap(Resources.downwards_arrow_key_icon, ColorCodes.Disabled, 0, 0);
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Toggles between collapsed and expanded. Each direction swaps the arrow icon, sets the
        /// height to collapsedHeight or collapsedHeight plus boxSum, and forces a repaint. A double
        /// click on the column label reaches this handler as well.
        /// </summary>
        private void pnArrows_Click(object sender, EventArgs e)
        {
            if (expand)
            {
                expand = false;
                pnArrows.BackgroundImage = (Image)SVGImporter.GetBitmap(Resources.downwards_arrow_key_icon, ColorCodes.Disabled, 0, 0);
                // This must run after expand is cleared, because CheckForSelection recolors the
                // label only while collapsed. Called earlier, it would leave the label black even
                // when a box is checked.
                CheckForSelection();
                this.Height = collapsedHeight;
                this.Update();
            }
            else
            {
                expand = true;
                pnArrows.BackgroundImage = (Image)SVGImporter.GetBitmap(Resources.expand_arrow_icon, ColorCodes.Disabled, 0, 0);
                // While expanded the label stays black whatever is selected; the Primary highlight
                // is only applied by CheckForSelection after collapsing.
                lbColumnName.ForeColor = ColorCodes.Black;
                // Example, assuming 24-pixel checkboxes: a customer date column adds 5 × 24 + 3 ×
                // 25 + 30 = 225 to boxSum, so the expanded height is 225 + 33 = 258.
                this.Height = boxSum + collapsedHeight;
                this.Update();
            }
        }

        /// <summary>
        /// Handler on every 'without' checkbox. Once it becomes checked, every other checkbox in
        /// the panel is unchecked, so a NULL condition cannot be combined with a value, a date or
        /// the 'with' choice. Unchecking it changes nothing else.
        /// </summary>
        private void useNullValueChanged(object sender, EventArgs e)
        {
            CheckBox sel = (CheckBox)sender;
            if (sel.Checked)
            {
                foreach (Control uCtrl in flowFilterElements.Controls)
                {
                    if (uCtrl is CheckBox)
                    {
                        CheckBox cb = (CheckBox)uCtrl;
                        string tag = cb.Tag as string;
                        // Tags are compared as text with the localized string. Unchecking another
                        // box raises that box's own CheckedChanged. For the 'with' box this runs
                        // notUseNullValueChanged, which then disables the text box again.
                        if (!tag.Equals(nullValue))
                        {
                            cb.Checked = false;
                            this.Update();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler on every 'with' checkbox. When it becomes checked, it unchecks every other
        /// checkbox just as the 'without' handler does. In both directions it then copies its own
        /// state onto the panel's text boxes.
        /// </summary>
        private void notUseNullValueChanged(object sender, EventArgs e)
        {
            CheckBox sel = (CheckBox)sender;
            if (sel.Checked)
            {
                foreach (Control uCtrl in flowFilterElements.Controls)
                {
                    if (uCtrl is CheckBox)
                    {
                        CheckBox cb = (CheckBox)uCtrl;
                        string tag = cb.Tag as string;
                        if (!tag.Equals(notNullValue))
                        {
                            cb.Checked = false;
                            this.Update();
                        }
                    }
                }
            }
            // This runs on check and on uncheck alike, so the free-text value can only be typed
            // while 'with' is checked. Example: unchecking 'with' disables the box but keeps its
            // text. SaveSelection then does not read that text, because the result is either NULL
            // (if 'without' is checked) or NONE (if nothing is checked).
            foreach (Control uCtrl in flowFilterElements.Controls)
            {
                if (uCtrl is TextBox)
                {
                    uCtrl.Enabled = sel.Checked;
                }
            }
        }

        /// <summary>
        /// Handler for the protocol lists of users, actions and card layouts, whose checkbox tags
        /// are integer ids. Checking one box unchecks all others, which gives single selection.
        /// Example: with boxes tagged 4 and 9, checking 9 sets box 4 to false. That uncheck
        /// re-enters this handler with Checked false and goes no further.
        /// </summary>
        private void useSingleSelect(object sender, EventArgs e)
        {
            CheckBox sel = (CheckBox)sender;
            if (sel.Checked)
            {
                foreach (Control uCtrl in flowFilterElements.Controls)
                {
                    if (uCtrl is CheckBox)
                    {
                        CheckBox cb = (CheckBox)uCtrl;
                        // Both tags are unboxed to int, so this handler only fits panels where
                        // every checkbox carries an int tag.
                        if ((int)cb.Tag != (int)sel.Tag)
                        {
                            cb.Checked = false;
                            this.Update();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler for the card type checkboxes of a sys_cardTypeId column, whose tags are card
        /// type names. Checking one unchecks the 'without' and 'with' boxes and every card type
        /// with a different name. After a click only the clicked card type remains checked. Several
        /// can be checked together only when they arrive pre-checked from a saved filter.
        /// </summary>
        private void useSeletedCardtype(object sender, EventArgs e)
        {
            CheckBox sel = (CheckBox)sender;
            if (sel.Checked)
            {
                foreach (Control uCtrl in flowFilterElements.Controls)
                {
                    if (uCtrl is CheckBox)
                    {
                        CheckBox cb = (CheckBox)uCtrl;
                        string tag = cb.Tag as string;
                        // The two condition boxes are cleared here by their localized tags. The
                        // name comparison below then clears every remaining box whose tag differs
                        // from the clicked one.
                        if (tag.Equals(nullValue) || tag.Equals(notNullValue))
                        {
                            cb.Checked = false;
                            this.Update();
                        }
                        if (!tag.Equals(sel.Tag as string))
                        {
                            cb.Checked = false;
                            this.Update();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler shared by the specific-date, from and to checkboxes. Checking 'specific date'
        /// unchecks every other box. Checking 'from' or 'to' unchecks every box except those two,
        /// so a from-to range survives while the specific date and the without/with choices are
        /// cleared. Unchecking a box does nothing here.
        /// </summary>
        private void dateTimeChanged(object sender, EventArgs e)
        {
            CheckBox sel = (CheckBox)sender;
            if (sel.Checked)
            {
                string tag = sel.Tag as string;
                if (tag.Equals(sDateSpec))
                {
                    foreach (Control uCtrl in flowFilterElements.Controls)
                    {
                        if (uCtrl is CheckBox)
                        {
                            CheckBox cb = (CheckBox)uCtrl;
                            string t = cb.Tag as string;
                            if (!t.Equals(tag))
                            {
                                cb.Checked = false;
                                this.Update();
                            }
                        }
                    }
                }
                else
                {
                    // Example: with 'from' already checked, checking 'to' keeps both checked and
                    // clears the rest. SaveSelection reads that state as DATETIME_FROM_TO with
                    // both dates taken from their pickers.
                    foreach (Control uCtrl in flowFilterElements.Controls)
                    {
                        if (uCtrl is CheckBox)
                        {
                            CheckBox cb = (CheckBox)uCtrl;
                            string t = cb.Tag as string;
                            if (!t.Equals(sDateTo) && !t.Equals(sDateFrom))
                            {
                                cb.Checked = false;
                                this.Update();
                            }
                        }
                    }
                }
            }
        }

        #endregion Events

        #region Private Methods

        /// <summary>
        /// Returns the int tag of the first checked checkbox in panel order, or 0 when none is
        /// checked. It is used for the single-select protocol lists, where useSingleSelect leaves
        /// only the clicked box checked, so the first match is the selection.
        /// </summary>
        private int GetSelectedValue()
        {
            int selectedValue = 0;
            foreach (Control uCtrl in flowFilterElements.Controls)
            {
                if (uCtrl is CheckBox)
                {
                    CheckBox cb = (CheckBox)uCtrl;
                    if (cb.Checked)
                    {
                        selectedValue = (int)cb.Tag;
                        break;
                    }
                }
            }

            return selectedValue;
        }

        /// <summary>
        /// Fills filterElement from a protocol panel. A date protocol column offers only specific
        /// date, from and to, so the checks run in priority order: specific date first, then both
        /// bounds, then 'from' alone. Every other protocol column stores the single selected id in
        /// protocolValue with condition VALUE.
        /// </summary>
        private void SaveProtocolFilter()
        {
            if (filterElement.customerColumn.type == DB_DataType.DB_DATE)
            {
                if (isSelected(sDateSpec))
                {
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_SPECIFIC;
                    // The date is read from the picker whose Tag equals the same localized string
                    // as the checked box.
                    filterElement.specificDate = GetDatetimeValue(this.sDateSpec);
                }
                else if (isSelected(sDateFrom) && isSelected(sDateTo))
                {
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_FROM_TO;
                    filterElement.dateFrom = GetDatetimeValue(this.sDateFrom);
                    filterElement.dateTo = GetDatetimeValue(this.sDateTo);
                }
                else if (isSelected(sDateFrom))
                {
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_FROM;
                    filterElement.dateFrom = GetDatetimeValue(this.sDateFrom);
                }
                else
                {
                    // Only 'to' is left at this point. FilterSet has already ensured some box is
                    // checked, and the protocol date layout has no without/with boxes.
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_TO;
                    filterElement.dateTo = GetDatetimeValue(this.sDateTo);
                }
            }
            else
            {
                filterElement.filterType = DbFilterElementType.OTHER;
                filterElement.condition = DbFilterCondition.VALUE;
                filterElement.protocolValue = GetSelectedValue();
            }
        }

        #endregion Private Methods

        #region Utils

        /// <summary>
        /// Writes the user's choices back into filterElement, so a later FillFilterElements can
        /// restore them. The column kind is tested in a fixed order: protocol filter, card type
        /// system field, date column (customer or system), then everything else. Within each kind,
        /// the checked tagged boxes decide the condition: without first, then with, then the value
        /// choices. Fields that the chosen branch does not set keep their earlier values.
        /// </summary>
        public void SaveSelection()
        {
            //Datenbank filterElement wird mit Selection vom User belegt.
            if (!FilterSet())
            {
                // Nothing checked means no filter: only filterType is reset, and the other fields
                // keep what they held. This also covers FieldTemplateID, FieldValidFrom and
                // FieldRevisionStatusID, whose fill builds no checkboxes at all.
                filterElement.filterType = DbFilterElementType.NONE;
                return;
            }
            // Protocol filters are handled first, whatever type their column has.
            if (filterElement.isProtocolFilter)
            {
                SaveProtocolFilter();
            }
            else if (filterElement.systemColumn != null && filterElement.systemColumn.systemField == ESystemField.sys_cardTypeId)
            {
                // Card type filters are stored by id, although their checkboxes are tagged with
                // names. The cardtypes list passed to FillFilterElements maps each checked name
                // back to its id.
                filterElement.filterType = DbFilterElementType.CARDTYPE;
                if (isSelected(this.nullValue))
                {
                    filterElement.condition = DbFilterCondition.NULL;
                }
                else if (isSelected(this.notNullValue))
                {
                    filterElement.condition = DbFilterCondition.NOT_NULL;
                }
                else
                {
                    filterElement.condition = DbFilterCondition.VALUE;
                    // A fresh list replaces any earlier ids. Example: with card types A (id 3) and
                    // B (id 7) and only B checked, cardTypeIds becomes [7]. If two card types
                    // share a name, isSelected answers for the first box with that tag, so both
                    // ids are added when that box is checked.
                    filterElement.cardTypeIds = new List<int>();
                    foreach (IDO360_CardType ct in this.cardtypes)
                    {
                        if (isSelected(ct.name))
                        {
                            filterElement.cardTypeIds.Add(ct.cardTypeId);
                        }
                    }
                }
            }
            else if ((filterElement.customerColumn != null && filterElement.customerColumn.type == DB_DataType.DB_DATE)
                || (filterElement.systemColumn != null && filterElement.systemColumn.type == DB_DataType.DB_DATE))
            {
                // Date columns test without and with first and store them as DATETIME_BASIC.
                // Otherwise the date choices follow the same priority as SaveProtocolFilter, so a
                // specific date wins over a range if both are checked together from a restored
                // filter.
                if (isSelected(this.nullValue))
                {
                    filterElement.condition = DbFilterCondition.NULL;
                    filterElement.filterType = DbFilterElementType.DATETIME_BASIC;
                }
                else if (isSelected(this.notNullValue))
                {
                    filterElement.condition = DbFilterCondition.NOT_NULL;
                    filterElement.filterType = DbFilterElementType.DATETIME_BASIC;
                }
                else if (isSelected(this.sDateSpec))
                {
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_SPECIFIC;
                    filterElement.specificDate = GetDatetimeValue(this.sDateSpec);
                }
                else if (isSelected(this.sDateFrom) && isSelected(this.sDateTo))
                {
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_FROM_TO;
                    filterElement.dateFrom = GetDatetimeValue(this.sDateFrom);
                    filterElement.dateTo = GetDatetimeValue(this.sDateTo);
                }
                else if (isSelected(this.sDateFrom))
                {
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_FROM;
                    filterElement.dateFrom = GetDatetimeValue(this.sDateFrom);
                }
                else
                {
                    // Reached when only 'to' is checked. FilterSet guarantees that some box is
                    // checked, and every other date-layout box was ruled out above.
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_TO;
                    filterElement.dateTo = GetDatetimeValue(this.sDateTo);
                }
            }
            else
            {
                // Plain columns: 'without' gives NULL. Any other checked state gives NOT_NULL
                // together with the text of the first text box in the panel.
                filterElement.filterType = DbFilterElementType.OTHER;
                if (isSelected(this.nullValue))
                {
                    filterElement.condition = DbFilterCondition.NULL;
                }
                else
                {
                    filterElement.condition = DbFilterCondition.NOT_NULL;
                    foreach (Control uCtrl in flowFilterElements.Controls)
                    {
                        if (uCtrl is TextBox)
                        {
                            // Single quotes are doubled here and halved again when
                            // FillFilterElements restores the text; for example it's is stored as
                            // it''s. FieldID and FieldCustomerID have no text box, so the loop
                            // finds nothing and notNullValue keeps whatever it held.
                            filterElement.notNullValue = ((TextBox)uCtrl).Text.Replace("'", "''");
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears every checkbox and text box, then marks the element as no filter. Unchecking
        /// fires the CheckedChanged handlers, which only act on a newly checked box, apart from the
        /// 'with' handler disabling the text box. Date pickers keep their values.
        /// </summary>
        public void ResetSelection()
        {
            foreach (Control uCtrl in flowFilterElements.Controls)
            {
                if (uCtrl is CheckBox)
                {
                    CheckBox cb = (CheckBox)uCtrl;
                    cb.Checked = false;
                    this.Update();
                }
                else if (uCtrl is TextBox)
                {
                    ((TextBox)uCtrl).Text = "";
                    this.Update();
                }
            }
            // Nothing is checked any more, so this turns the label black if the row is collapsed.
            CheckForSelection();
            filterElement.filterType = DbFilterElementType.NONE;
        }

        /// <summary>
        /// Returns true as soon as one checkbox is checked. Text boxes and date pickers alone never
        /// count as a filter.
        /// </summary>
        private bool FilterSet()
        {
            bool isSet = false;
            foreach (Control uCtrl in flowFilterElements.Controls)
            {
                if (uCtrl is CheckBox)
                {
                    CheckBox cb = (CheckBox)uCtrl;
                    if (cb.Checked)
                    {
                        isSet = true;
                        break;
                    }
                }
            }
            return isSet;
        }

        /// <summary>
        /// Highlights the column label in the Primary color when any checkbox is checked, and sets
        /// it black otherwise. It does this only while collapsed, so an expanded row keeps the
        /// black set on expand. It is called after each fill, on collapse and after a reset.
        /// </summary>
        public void CheckForSelection()
        {
            bool isSet = false;
            foreach (Control uCtrl in flowFilterElements.Controls)
            {
                if (uCtrl is CheckBox)
                {
                    CheckBox cb = (CheckBox)uCtrl;
                    if (cb.Checked)
                    {
                        isSet = true;
                        break;
                    }
                }
            }
            if (isSet)
            {
                if (!expand)
                {
                    lbColumnName.ForeColor = ColorCodes.Primary;
                }
            }
            else
            {
                if (!expand)
                {
                    lbColumnName.ForeColor = ColorCodes.Black;
                }
            }
        }

        /// <summary>
        /// Finds the date picker whose Tag matches the given localized string, which is the same
        /// text as its checkbox, and returns that picker's value. If no picker matches, the current
        /// time is returned instead.
        /// </summary>
        private DateTime GetDatetimeValue(string tag)
        {
            //Looping through each item in the collection
            DateTime selectedValue = DateTime.Now;
            foreach (Control uCtrl in flowFilterElements.Controls)
            {
                if (uCtrl is ucDatetimePicker)
                {
                    ucDatetimePicker dateTimePicker = (ucDatetimePicker)uCtrl;
                    string pickerTag = dateTimePicker.Tag as string;
                    if (pickerTag.Equals(tag))
                    {
                        selectedValue = dateTimePicker.GetDatetimeFromPicker();
                        break;
                    }
                }
            }

            return selectedValue;
        }

        /// <summary>
        /// Reports the checked state of the first checkbox whose string tag equals the given text,
        /// and false when no box has that tag. The localized captions and card type names act as
        /// the keys for every choice.
        /// </summary>
        private bool isSelected(string name)
        {
            bool selected = false;
            foreach (Control uCtrl in flowFilterElements.Controls)
            {
                if (uCtrl is CheckBox)
                {
                    CheckBox cb = (CheckBox)uCtrl;
                    string tag = cb.Tag as string;
                    if (tag.Equals(name))
                    {
                        selected = cb.Checked;
                        break;
                    }
                }
            }

            return selected;
        }

        #endregion Utils

        #region Fill filterElements

        /// <summary>
        /// Builds the controls for a protocol filter according to the customer column's name.
        /// USER_ID, ACTION_ID and CARDTYPE_ID get single-select lists loaded through a
        /// DatabaseWrapper, and ACTION_TIME gets the three date choices. Any other name adds no
        /// controls. Heights are added to boxSum, which FillFilterElements has just reset.
        /// </summary>
        private void FillProtocolElement()
        {
            // The configuration and the database lists are loaded on every fill.
            IDO360_DBConfig cData = ConfigWrapper.GetConfigData(false);
            DatabaseWrapper dbWrapper = new DatabaseWrapper(cData.systemDBConfig);

            int height = 0;
            Font itemFont = new Font("Arial", 9.75F, FontStyle.Regular);
            Padding itemMargin = new Padding(8, 0, 0, 0);
            switch (filterElement.customerColumn.name)
            {
                case "USER_ID":
                    {
                        foreach (IDO360_User user in dbWrapper.GetUsers())
                        {
                            CheckBox cb = new CheckBox();
                            cb.AutoSize = false;
                            cb.Font = itemFont;
                            cb.Margin = itemMargin;
                            cb.Width = 200;
                            cb.Text = user.userName;
                            cb.Tag = user.userId;
                            // Pre-checks the entry whose id equals the saved protocolValue, so a
                            // saved selection reappears. A protocolValue of 0 checks nothing
                            // unless some id is 0.
                            if (filterElement.protocolValue == user.userId)
                            {
                                cb.Checked = true;
                            }
                            // The handler is attached after the initial Checked value is set, so
                            // pre-checking does not run the single-select logic.
                            cb.CheckedChanged += new System.EventHandler(this.useSingleSelect);
                            // With AutoSize off and only the width changed, the box's height is
                            // added to boxSum for the expanded height.
                            height = cb.Height;
                            boxSum += height;
                            flowFilterElements.Controls.Add(cb);
                        }
                    }
                    break;

                case "ACTION_ID":
                    {
                        // Each key/value pair becomes one box: the value is the caption, and the
                        // key is the int tag that is compared with protocolValue.
                        foreach (KeyValuePair<int, string> item in dbWrapper.GetUserActions())
                        {
                            int key = item.Key;
                            string value = item.Value;
                            CheckBox cb = new CheckBox();
                            cb.AutoSize = false;
                            cb.Font = itemFont;
                            cb.Margin = itemMargin;
                            cb.Width = 200;
                            cb.Text = value;
                            cb.Tag = key;
                            if (filterElement.protocolValue == key)
                            {
                                cb.Checked = true;
                            }
                            cb.CheckedChanged += new System.EventHandler(this.useSingleSelect);
                            height = cb.Height;
                            boxSum += height;
                            flowFilterElements.Controls.Add(cb);
                        }
                    }
                    break;

                // Date protocol column. Unlike the customer date layout it has no without/with
                // boxes, only specific date, from and to, each followed by a picker with the same
                // tag.
                case "ACTION_TIME":
                    {
                        //abolut
                        CheckBox cbSpec = new CheckBox();
                        cbSpec.AutoSize = false;
                        cbSpec.Font = itemFont;
                        cbSpec.Margin = itemMargin;
                        cbSpec.Width = 200;
                        cbSpec.Text = this.sDateSpec;
                        cbSpec.Tag = this.sDateSpec;
                        // Checked states are restored from the saved filterType. DATETIME_SPECIFIC
                        // checks this box, and the from/to boxes below are also checked for
                        // DATETIME_FROM_TO.
                        if (filterElement.filterType == DbFilterElementType.DATETIME_SPECIFIC)
                        {
                            cbSpec.Checked = true;
                        }
                        cbSpec.CheckedChanged += new System.EventHandler(this.dateTimeChanged);
                        height = cbSpec.Height;
                        boxSum += height;
                        flowFilterElements.Controls.Add(cbSpec);

                        // The picker shares the checkbox's localized tag, which is how
                        // GetDatetimeValue finds it. Its fixed height of 25 is what boxSum
                        // receives.
                        ucDatetimePicker dateTimePicker = new ucDatetimePicker();
                        dateTimePicker.Tag = this.sDateSpec;
                        dateTimePicker.Height = 25;
                        dateTimePicker.Margin = new Padding(8, 2, 2, 2);
                        height = dateTimePicker.Height;
                        boxSum += height;
                        // The saved date is shown only when the saved type matches; otherwise the
                        // picker keeps its own starting value.
                        if (filterElement.filterType == DbFilterElementType.DATETIME_SPECIFIC)
                        {
                            dateTimePicker.SetDateTimePicker(filterElement.specificDate);
                        }
                        flowFilterElements.Controls.Add(dateTimePicker);

                        //relativ
                        CheckBox cbFrom = new CheckBox();
                        cbFrom.AutoSize = false;
                        cbFrom.Font = itemFont;
                        cbFrom.Margin = itemMargin;
                        cbFrom.Width = 200;
                        cbFrom.Text = this.sDateFrom;
                        cbFrom.Tag = this.sDateFrom;
                        if (filterElement.filterType == DbFilterElementType.DATETIME_FROM || filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            cbFrom.Checked = true;
                        }
                        cbFrom.CheckedChanged += new System.EventHandler(this.dateTimeChanged);
                        height = cbFrom.Height;
                        boxSum += height;
                        flowFilterElements.Controls.Add(cbFrom);

                        ucDatetimePicker dtpFrom = new ucDatetimePicker();
                        dtpFrom.Tag = this.sDateFrom;
                        dtpFrom.Height = 25;
                        dtpFrom.Margin = new Padding(8, 2, 2, 2);
                        height = dtpFrom.Height;
                        boxSum += height;
                        if (filterElement.filterType == DbFilterElementType.DATETIME_FROM || filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            dtpFrom.SetDateTimePicker(filterElement.dateFrom);
                        }
                        flowFilterElements.Controls.Add(dtpFrom);

                        CheckBox cbTo = new CheckBox();
                        cbTo.AutoSize = false;
                        cbTo.Font = itemFont;
                        cbTo.Margin = itemMargin;
                        cbTo.Width = 200;
                        cbTo.Text = this.sDateTo;
                        cbTo.Tag = this.sDateTo;
                        if (filterElement.filterType == DbFilterElementType.DATETIME_TO || filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            cbTo.Checked = true;
                        }
                        cbTo.CheckedChanged += new System.EventHandler(this.dateTimeChanged);
                        height = cbTo.Height;
                        boxSum += height;
                        flowFilterElements.Controls.Add(cbTo);

                        ucDatetimePicker dtpTo = new ucDatetimePicker();
                        dtpTo.Tag = this.sDateTo;
                        dtpTo.Height = 25;
                        dtpTo.Margin = new Padding(8, 2, 2, 2);
                        height = dtpTo.Height;
                        boxSum += height;
                        if (filterElement.filterType == DbFilterElementType.DATETIME_TO || filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            dtpTo.SetDateTimePicker(filterElement.dateTo);
                        }
                        // An extra 30 pixels is added once per date layout, on top of the measured
                        // controls.
                        boxSum += 30;
                        flowFilterElements.Controls.Add(dtpTo);
                    }
                    break;

                // Card layouts here use the numeric id as the tag and single selection, unlike the
                // name-tagged card type list built for the sys_cardTypeId system field.
                case "CARDTYPE_ID":
                    {
                        foreach (IDO360_CardType cardtype in dbWrapper.GetLayouts(true, false, false))
                        {
                            CheckBox cb = new CheckBox();
                            cb.AutoSize = false;
                            cb.Font = itemFont;
                            cb.Margin = itemMargin;
                            cb.Width = 200;
                            cb.Text = cardtype.name;
                            cb.Tag = cardtype.cardTypeId;
                            if (filterElement.protocolValue == cardtype.cardTypeId)
                            {
                                cb.Checked = true;
                            }
                            cb.CheckedChanged += new System.EventHandler(this.useSingleSelect);
                            height = cb.Height;
                            boxSum += height;
                            flowFilterElements.Controls.Add(cb);
                        }
                    }
                    break;

                // Other protocol columns get no controls, so FilterSet stays false and
                // SaveSelection stores NONE.
                default:
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the panel for the given filter and restores its saved choices. The caption is
        /// the customer column's locale name, or its raw name when that is empty, or else the
        /// system column's locale name, so one of the two columns must be set. A cardtypes list is
        /// needed when the system field is sys_cardTypeId, because that branch iterates it.
        /// </summary>
        public void FillFilterElements(DbFilterElement filter, List<IDO360_CardType> cardtypes = null)
        {
            // Kept for SaveSelection, which maps checked card type names back to ids through this
            // list.
            this.cardtypes = cardtypes;
            NorvaLix.src.Configuration.IDO360_DBConfig cData = ConfigWrapper.GetConfigData(false);

            // Stored before anything is built, because every fill branch reads the saved
            // filterType, condition and values from it.
            filterElement = filter;
            if (filter.customerColumn != null)
            {
                lbColumnName.Text = string.IsNullOrEmpty(filter.customerColumn.localeName) ? filter.customerColumn.name : filter.customerColumn.localeName;
            }
            else
            {
                lbColumnName.Text = filter.systemColumn.localeName;
            }

            // Old controls are removed and boxSum restarts at 0, so a second call rebuilds instead
            // of appending, and the expanded height fits the new layout.
            flowFilterElements.Controls.Clear();
            flowFilterElements.SuspendLayout();
            boxSum = 0;
            Font itemFont = new Font("Arial", 9.75F, FontStyle.Regular);
            Padding itemMargin = new Padding(8, 0, 0, 0);
            int height = 0;

            if (filter.isProtocolFilter)
            {
                FillProtocolElement();
                CheckForSelection();
                flowFilterElements.ResumeLayout(false);
                flowFilterElements.PerformLayout();
            }
            else
            {
                // System columns are laid out by their systemField; customer columns, in the else
                // branch, by their data type.
                if (filterElement.systemColumn != null)
                {
                    switch (filterElement.systemColumn.systemField)
                    {
                        // These three fields get no controls, so FilterSet is false for them and
                        // SaveSelection stores NONE.
                        case ESystemField.FieldTemplateID:
                        case ESystemField.FieldValidFrom:
                        case ESystemField.FieldRevisionStatusID:
                            break;

                        // Card type field: a without box and a with box, then one box per card
                        // type, tagged with its name.
                        case ESystemField.sys_cardTypeId:

                            CheckBox cbNUll = new CheckBox();
                            cbNUll.Font = itemFont;
                            cbNUll.Margin = itemMargin;
                            cbNUll.AutoSize = false;
                            cbNUll.Width = 200;
                            cbNUll.Text = this.nullValue;
                            cbNUll.Tag = this.nullValue;
                            // Each box is restored only when the saved filterType is CARDTYPE with
                            // the matching condition: NULL for 'without', NOT_NULL for 'with',
                            // VALUE for the card types.
                            if (filterElement.filterType == DbFilterElementType.CARDTYPE && filterElement.condition == DbFilterCondition.NULL)
                            {
                                cbNUll.Checked = true;
                            }
                            cbNUll.CheckedChanged += new System.EventHandler(this.useNullValueChanged);
                            height = cbNUll.Height;
                            boxSum += height;
                            flowFilterElements.Controls.Add(cbNUll);
                            CheckBox cbNNull = new CheckBox();
                            cbNNull.Font = itemFont;
                            cbNNull.Margin = itemMargin;
                            cbNNull.AutoSize = false;
                            cbNNull.Width = 200;
                            cbNNull.Text = this.notNullValue;
                            cbNNull.Tag = this.notNullValue;
                            if (filterElement.filterType == DbFilterElementType.CARDTYPE && filterElement.condition == DbFilterCondition.NOT_NULL)
                            {
                                cbNNull.Checked = true;
                            }
                            cbNNull.CheckedChanged += new System.EventHandler(this.notUseNullValueChanged);
                            height = cbNNull.Height;
                            boxSum += height;
                            flowFilterElements.Controls.Add(cbNNull);

                            foreach (IDO360_CardType cardtype in cardtypes)
                            {
                                CheckBox cb = new CheckBox();
                                cb.AutoSize = false;
                                cb.Font = itemFont;
                                cb.Margin = itemMargin;
                                cb.Width = 200;
                                cb.Text = cardtype.name;
                                cb.Tag = cardtype.name;
                                // Example: cardTypeIds [3, 7] with card types 3, 5 and 7
                                // pre-checks the first and third card type boxes, so several can
                                // start checked this way.
                                if (filterElement.filterType == DbFilterElementType.CARDTYPE && filterElement.condition == DbFilterCondition.VALUE)
                                {
                                    bool ch = false;
                                    foreach (int val in filterElement.cardTypeIds)
                                    {
                                        if (val == cardtype.cardTypeId)
                                        {
                                            ch = true;
                                            break;
                                        }
                                    }
                                    if (ch)
                                    {
                                        cb.Checked = true;
                                    }
                                }
                                cb.CheckedChanged += new System.EventHandler(this.useSeletedCardtype);
                                height = cb.Height;
                                boxSum += height;
                                flowFilterElements.Controls.Add(cb);
                            }
                            // Recolors the label for any restored selection, then lays out the
                            // added boxes in one pass.
                            CheckForSelection();
                            flowFilterElements.ResumeLayout(false);
                            flowFilterElements.PerformLayout();
                            break;

                        // Date system fields use the same layout as customer date columns:
                        // without, with, specific date with a picker, from with a picker, and to
                        // with a picker.
                        case ESystemField.sys_expiryDate:
                        case ESystemField.FieldVoidDate:
                        case ESystemField.sys_printDateTime:
                        case ESystemField.FieldDispatchDate:
                            CheckBox cbNUllDate = new CheckBox();
                            cbNUllDate.AutoSize = false;
                            cbNUllDate.Font = itemFont;
                            cbNUllDate.Margin = itemMargin;
                            cbNUllDate.Width = 200;
                            cbNUllDate.Text = this.nullValue;
                            cbNUllDate.Tag = this.nullValue;
                            // Without and with are restored only from DATETIME_BASIC, which
                            // SaveSelection writes for NULL and NOT_NULL on date columns.
                            if (filterElement.filterType == DbFilterElementType.DATETIME_BASIC && filterElement.condition == DbFilterCondition.NULL)
                            {
                                cbNUllDate.Checked = true;
                            }
                            cbNUllDate.CheckedChanged += new System.EventHandler(this.useNullValueChanged);
                            height = cbNUllDate.Height;
                            boxSum += height;
                            flowFilterElements.Controls.Add(cbNUllDate);
                            CheckBox cbNNullDate = new CheckBox();
                            cbNNullDate.AutoSize = false;
                            cbNNullDate.Font = itemFont;
                            cbNNullDate.Margin = itemMargin;
                            cbNNullDate.Width = 200;
                            cbNNullDate.Text = this.notNullValue;
                            cbNNullDate.Tag = this.notNullValue;
                            if (filterElement.filterType == DbFilterElementType.DATETIME_BASIC && filterElement.condition == DbFilterCondition.NOT_NULL)
                            {
                                cbNNullDate.Checked = true;
                            }
                            cbNNullDate.CheckedChanged += new System.EventHandler(this.notUseNullValueChanged);
                            height = cbNNullDate.Height;
                            boxSum += height;
                            flowFilterElements.Controls.Add(cbNNullDate);

                            CheckBox cbRTDate = new CheckBox();
                            cbRTDate.AutoSize = false;
                            cbRTDate.Font = itemFont;
                            cbRTDate.Margin = itemMargin;
                            cbRTDate.Width = 200;
                            cbRTDate.Text = this.sDateSpec;
                            cbRTDate.Tag = this.sDateSpec;
                            if (filterElement.filterType == DbFilterElementType.DATETIME_SPECIFIC)
                            {
                                cbRTDate.Checked = true;
                            }
                            cbRTDate.CheckedChanged += new System.EventHandler(this.dateTimeChanged);
                            height = cbRTDate.Height;
                            boxSum += height;
                            flowFilterElements.Controls.Add(cbRTDate);

                            ucDatetimePicker dtpRTDate = new ucDatetimePicker();
                            dtpRTDate.Tag = this.sDateSpec;
                            dtpRTDate.Height = 25;
                            // Pickers in this layout use a left margin of 9, where the protocol
                            // date layout uses 8.
                            dtpRTDate.Margin = new Padding(9, 2, 2, 2);
                            height = dtpRTDate.Height;
                            boxSum += height;
                            if (filterElement.filterType == DbFilterElementType.DATETIME_SPECIFIC)
                            {
                                dtpRTDate.SetDateTimePicker(filterElement.specificDate);
                            }
                            flowFilterElements.Controls.Add(dtpRTDate);

                            //relativ
                            CheckBox cbFrom = new CheckBox();
                            cbFrom.AutoSize = false;
                            cbFrom.Font = itemFont;
                            cbFrom.Margin = itemMargin;
                            cbFrom.Width = 200;
                            cbFrom.Text = this.sDateFrom;
                            cbFrom.Tag = this.sDateFrom;
                            if (filterElement.filterType == DbFilterElementType.DATETIME_FROM || filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                            {
                                cbFrom.Checked = true;
                            }
                            cbFrom.CheckedChanged += new System.EventHandler(this.dateTimeChanged);
                            height = cbFrom.Height;
                            boxSum += height;
                            flowFilterElements.Controls.Add(cbFrom);

                            ucDatetimePicker dtpFrom = new ucDatetimePicker();
                            dtpFrom.Tag = this.sDateFrom;
                            dtpFrom.Height = 25;
                            dtpFrom.Margin = new Padding(9, 2, 2, 2);
                            height = dtpFrom.Height;
                            boxSum += height;
                            if (filterElement.filterType == DbFilterElementType.DATETIME_FROM || filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                            {
                                dtpFrom.SetDateTimePicker(filterElement.dateFrom);
                            }
                            flowFilterElements.Controls.Add(dtpFrom);

                            CheckBox cbTo = new CheckBox();
                            cbTo.AutoSize = false;
                            cbTo.Font = itemFont;
                            cbTo.Margin = itemMargin;
                            cbTo.Width = 200;
                            cbTo.Text = this.sDateTo;
                            cbTo.Tag = this.sDateTo;
                            if (filterElement.filterType == DbFilterElementType.DATETIME_TO || filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                            {
                                cbTo.Checked = true;
                            }
                            cbTo.CheckedChanged += new System.EventHandler(this.dateTimeChanged);
                            height = cbTo.Height;
                            boxSum += height;
                            flowFilterElements.Controls.Add(cbTo);

                            ucDatetimePicker dtpTo = new ucDatetimePicker();
                            dtpTo.Tag = this.sDateTo;
                            dtpTo.Height = 25;
                            dtpTo.Margin = new Padding(9, 2, 2, 2);
                            height = dtpTo.Height;
                            boxSum += height;
                            if (filterElement.filterType == DbFilterElementType.DATETIME_TO || filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                            {
                                dtpTo.SetDateTimePicker(filterElement.dateTo);
                            }
                            // Same fixed 30-pixel addition as in the other date layouts.
                            boxSum += 30;
                            flowFilterElements.Controls.Add(dtpTo);
                            CheckForSelection();
                            flowFilterElements.ResumeLayout(false);
                            flowFilterElements.PerformLayout();
                            break;

                        // Every other system field gets a without box and a with box, plus a
                        // free-text box for the 'with' value except for FieldID and
                        // FieldCustomerID.
                        default:
                            CheckBox cbNUllDefault = new CheckBox();
                            cbNUllDefault.AutoSize = false;
                            cbNUllDefault.Font = itemFont;
                            cbNUllDefault.Margin = itemMargin;
                            cbNUllDefault.Width = 200;
                            cbNUllDefault.Text = this.nullValue;
                            cbNUllDefault.Tag = this.nullValue;
                            if (filterElement.filterType == DbFilterElementType.OTHER && filterElement.condition == DbFilterCondition.NULL)
                            {
                                cbNUllDefault.Checked = true;
                            }
                            cbNUllDefault.CheckedChanged += new System.EventHandler(this.useNullValueChanged);
                            height = cbNUllDefault.Height;
                            boxSum += height;
                            flowFilterElements.Controls.Add(cbNUllDefault);
                            CheckBox cbNNullDefault = new CheckBox();
                            cbNNullDefault.AutoSize = false;
                            cbNNullDefault.Font = itemFont;
                            cbNNullDefault.Margin = itemMargin;
                            cbNNullDefault.Width = 200;
                            cbNNullDefault.Text = this.notNullValue;
                            cbNNullDefault.Tag = this.notNullValue;
                            if (filterElement.filterType == DbFilterElementType.OTHER && filterElement.condition == DbFilterCondition.NOT_NULL)
                            {
                                cbNNullDefault.Checked = true;
                            }
                            cbNNullDefault.CheckedChanged += new System.EventHandler(this.notUseNullValueChanged);
                            height = cbNNullDefault.Height;
                            boxSum += height;
                            flowFilterElements.Controls.Add(cbNNullDefault);
                            if (filterElement.systemColumn.systemField != ESystemField.FieldID
                                && filterElement.systemColumn.systemField != ESystemField.FieldCustomerID)
                            {
                                TextBox tbNNullDefault = new TextBox();
                                tbNNullDefault.Font = itemFont;
                                // The text box starts enabled only if 'with' was restored as
                                // checked; notUseNullValueChanged keeps the two in step
                                // afterwards.
                                tbNNullDefault.Enabled = cbNNullDefault.Checked;
                                tbNNullDefault.Margin = itemMargin;
                                tbNNullDefault.Width = 200;
                                tbNNullDefault.Text = "";
                                tbNNullDefault.Tag = this.notNullValue;
                                if (filterElement.filterType == DbFilterElementType.OTHER && filterElement.condition == DbFilterCondition.NOT_NULL)
                                {
                                    // Reverses the quote doubling done by SaveSelection; for
                                    // example it''s becomes it's again.
                                    tbNNullDefault.Text = filterElement.notNullValue?.Replace("''", "'");
                                }
                                height = tbNNullDefault.Height;
                                boxSum += height;
                                flowFilterElements.Controls.Add(tbNNullDefault);
                            }
                            CheckForSelection();
                            flowFilterElements.ResumeLayout(false);
                            flowFilterElements.PerformLayout();
                            break;
                    }
                }
                else
                {//handelsüblicher Customer-Column Type
                    // Customer date column: the same five-checkbox, three-picker layout as the
                    // date system fields, restored from the same saved types.
                    if (filterElement.customerColumn.type == DB_DataType.DB_DATE)
                    {
                        CheckBox cbNUllDate = new CheckBox();
                        cbNUllDate.AutoSize = false;
                        cbNUllDate.Font = itemFont;
                        cbNUllDate.Margin = itemMargin;
                        cbNUllDate.Width = 200;
                        cbNUllDate.Text = this.nullValue;
                        cbNUllDate.Tag = this.nullValue;
                        if (filterElement.filterType == DbFilterElementType.DATETIME_BASIC && filterElement.condition == DbFilterCondition.NULL)
                        {
                            cbNUllDate.Checked = true;
                        }
                        cbNUllDate.CheckedChanged += new System.EventHandler(this.useNullValueChanged);
                        height = cbNUllDate.Height;
                        boxSum += height;
                        flowFilterElements.Controls.Add(cbNUllDate);
                        CheckBox cbNNullDate = new CheckBox();
                        cbNNullDate.AutoSize = false;
                        cbNNullDate.Font = itemFont;
                        cbNNullDate.Margin = itemMargin;
                        cbNNullDate.Width = 200;
                        cbNNullDate.Text = this.notNullValue;
                        cbNNullDate.Tag = this.notNullValue;
                        if (filterElement.filterType == DbFilterElementType.DATETIME_BASIC && filterElement.condition == DbFilterCondition.NOT_NULL)
                        {
                            cbNNullDate.Checked = true;
                        }
                        cbNNullDate.CheckedChanged += new System.EventHandler(this.notUseNullValueChanged);
                        height = cbNNullDate.Height;
                        boxSum += height;
                        flowFilterElements.Controls.Add(cbNNullDate);

                        CheckBox cbRTDate = new CheckBox();
                        cbRTDate.AutoSize = false;
                        cbRTDate.Font = itemFont;
                        cbRTDate.Margin = itemMargin;
                        cbRTDate.Width = 200;
                        cbRTDate.Text = this.sDateSpec;
                        cbRTDate.Tag = this.sDateSpec;
                        if (filterElement.filterType == DbFilterElementType.DATETIME_SPECIFIC)
                        {
                            cbRTDate.Checked = true;
                        }
                        cbRTDate.CheckedChanged += new System.EventHandler(this.dateTimeChanged);
                        height = cbRTDate.Height;
                        boxSum += height;
                        flowFilterElements.Controls.Add(cbRTDate);

                        ucDatetimePicker dtpRTDate = new ucDatetimePicker();
                        dtpRTDate.Tag = this.sDateSpec;
                        dtpRTDate.Height = 25;
                        dtpRTDate.Margin = new Padding(9, 2, 2, 2);
                        height = dtpRTDate.Height;
                        boxSum += height;
                        if (filterElement.filterType == DbFilterElementType.DATETIME_SPECIFIC)
                        {
                            dtpRTDate.SetDateTimePicker(filterElement.specificDate);
                        }
                        flowFilterElements.Controls.Add(dtpRTDate);

                        //relativ
                        CheckBox cbFrom = new CheckBox();
                        cbFrom.AutoSize = false;
                        cbFrom.Font = itemFont;
                        cbFrom.Margin = itemMargin;
                        cbFrom.Width = 200;
                        cbFrom.Text = this.sDateFrom;
                        cbFrom.Tag = this.sDateFrom;
                        if (filterElement.filterType == DbFilterElementType.DATETIME_FROM || filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            cbFrom.Checked = true;
                        }
                        cbFrom.CheckedChanged += new System.EventHandler(this.dateTimeChanged);
                        height = cbFrom.Height;
                        boxSum += height;
                        flowFilterElements.Controls.Add(cbFrom);

                        ucDatetimePicker dtpFrom = new ucDatetimePicker();
                        dtpFrom.Tag = this.sDateFrom;
                        dtpFrom.Height = 25;
                        dtpFrom.Margin = new Padding(9, 2, 2, 2);
                        height = dtpFrom.Height;
                        boxSum += height;
                        if (filterElement.filterType == DbFilterElementType.DATETIME_FROM || filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            dtpFrom.SetDateTimePicker(filterElement.dateFrom);
                        }
                        flowFilterElements.Controls.Add(dtpFrom);

                        CheckBox cbTo = new CheckBox();
                        cbTo.AutoSize = false;
                        cbTo.Font = itemFont;
                        cbTo.Margin = itemMargin;
                        cbTo.Width = 200;
                        cbTo.Text = this.sDateTo;
                        cbTo.Tag = this.sDateTo;
                        if (filterElement.filterType == DbFilterElementType.DATETIME_TO || filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            cbTo.Checked = true;
                        }
                        cbTo.CheckedChanged += new System.EventHandler(this.dateTimeChanged);
                        height = cbTo.Height;
                        boxSum += height;
                        flowFilterElements.Controls.Add(cbTo);

                        ucDatetimePicker dtpTo = new ucDatetimePicker();
                        dtpTo.Tag = this.sDateTo;
                        dtpTo.Height = 25;
                        dtpTo.Margin = new Padding(9, 2, 2, 2);
                        height = dtpTo.Height;
                        boxSum += height;
                        if (filterElement.filterType == DbFilterElementType.DATETIME_TO || filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            dtpTo.SetDateTimePicker(filterElement.dateTo);
                        }
                        boxSum += 30;
                        flowFilterElements.Controls.Add(dtpTo);
                        CheckForSelection();
                        flowFilterElements.ResumeLayout(false);
                        flowFilterElements.PerformLayout();
                    }
                    else
                    {
                        // Any other customer column: a without box, a with box and always a
                        // free-text box, restored from a saved OTHER filter.
                        CheckBox cbNUll = new CheckBox();
                        cbNUll.AutoSize = false;
                        cbNUll.Font = itemFont;
                        cbNUll.Margin = itemMargin;
                        cbNUll.Width = 200;
                        cbNUll.Text = this.nullValue;
                        cbNUll.Tag = this.nullValue;
                        if (filterElement.filterType == DbFilterElementType.OTHER && filterElement.condition == DbFilterCondition.NULL)
                        {
                            cbNUll.Checked = true;
                        }
                        cbNUll.CheckedChanged += new System.EventHandler(this.useNullValueChanged);
                        height = cbNUll.Height;
                        boxSum += height;
                        flowFilterElements.Controls.Add(cbNUll);
                        CheckBox cbNNull = new CheckBox();
                        cbNNull.Font = itemFont;
                        cbNNull.Margin = itemMargin;
                        cbNNull.Width = 200;
                        cbNNull.Text = this.notNullValue;
                        cbNNull.Tag = this.notNullValue;
                        if (filterElement.filterType == DbFilterElementType.OTHER && filterElement.condition == DbFilterCondition.NOT_NULL)
                        {
                            cbNNull.Checked = true;
                        }
                        cbNNull.CheckedChanged += new System.EventHandler(this.notUseNullValueChanged);
                        height = cbNNull.Height;
                        boxSum += height;
                        flowFilterElements.Controls.Add(cbNNull);

                        TextBox tbNNull = new TextBox();
                        tbNNull.Font = itemFont;
                        // Enabled only while 'with' is checked, the same rule that
                        // notUseNullValueChanged enforces later.
                        tbNNull.Enabled = cbNNull.Checked;
                        tbNNull.Margin = itemMargin;
                        tbNNull.Width = 200;
                        tbNNull.Text = "";
                        tbNNull.Tag = this.notNullValue;
                        if (filterElement.filterType == DbFilterElementType.OTHER && filterElement.condition == DbFilterCondition.NOT_NULL)
                        {
                            // Undoes the quote doubling, so the user sees the text as originally
                            // typed.
                            tbNNull.Text = filterElement.notNullValue?.Replace("''", "'");
                        }
                        height = tbNNull.Height;
                        boxSum += height;
                        flowFilterElements.Controls.Add(tbNNull);
                        CheckForSelection();
                        flowFilterElements.ResumeLayout(false);
                        flowFilterElements.PerformLayout();
                    }
                }
            }
        }

        #endregion Fill FilterElements

        /// <summary>
        /// A double click on the column label toggles expansion in the same way as clicking the
        /// arrow panel.
        /// </summary>
        private void lbColumnName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            pnArrows_Click(this, new EventArgs()); //Damit das Zusatzelement durch Doppelklick auf den Namen auf- und zugeklappt werden kann.
        }
    }
}
