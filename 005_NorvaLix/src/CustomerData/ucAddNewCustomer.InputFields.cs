/*
 * Builds, reads and checks the editable customer field controls of the add-customer form. The
 * layout chosen in cbLayoutNames names the columns that InitLayoutData places in flowCarddata
 * through AddDetailControls. InitPrioFields then puts every other displayed field into
 * flowPrioFields, so it has to run after the card-data area is built. SaveCustomerColValues walks
 * both panels and writes each enabled control's value back into savedCustomerData.
 * RequiredFieldsMissing checks the same controls and the picture tabs, and the layout getters
 * resolve the selected combobox name against the cached layouts list, where item 0 means no
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.CustomElements;

using DRAROTIA.Core.Models;
using DRAROTIA.Core.Enums;

namespace NorvaLix.src.CustomerData
{
    public partial class ucAddNewCustomer : UserControl
    {
        /// <summary>
        /// Copies the current input of every enabled control in both field panels into
        /// savedCustomerData. Card-data values go through InsertCarddataValues, and
        /// InsertNewFieldToSavedCustomerData is called when that returns false. Prio-field values
        /// update the matching existing entry directly, converting bool and date text along the
        /// way.
        /// </summary>
        private void SaveCustomerColValues(bool overrideCurrentPage = false)
        {
            // With the default argument the call does nothing unless this page is the current one;
            // RemoveSpareData relies on that default.
            if (!overrideCurrentPage && !IsCurrentPage()) return;

            foreach (var control in this.flowCarddata.Controls)
            {
                // Disabled controls are skipped, so fields built as read-only (primary key, ID
                // columns, blocked columns, a read-only customer table, most system fields) never
                // overwrite the stored values.
                if (((Control)control).Enabled)
                {
                    object fieldmeta = ((Control)control).Tag;
                    string val = "";
                    if (control is ucCombobox)
                    {
                        // A combobox shows display text, and for customer fields the dropdown
                        // configuration maps that text to the value stored in the database; a
                        // combobox tagged with anything else keeps the raw text.
                        val = ((ucCombobox)control).GetSelectedText();
                        if (((Control)control).Tag is CustomerField)
                        {
                            CustomerField custField = (CustomerField)((Control)control).Tag;
                            val = DatabaseWrapper.GetDatabaseValue(val, custField.configuration);
                        }
                    }
                    else if (control is ucTextbox)
                    {
                        val = ((ucTextbox)control).GetText();
                    }
                    // The Tag set when the control was built identifies which saved entry the
                    // value belongs to.
                    if (!(InsertCarddataValues(fieldmeta, val)))
                        InsertNewFieldToSavedCustomerData(fieldmeta, val);
                }
            }

            foreach (var control in this.flowPrioFields.Controls)
            {
                if (((Control)control).Enabled)
                {
                    object fieldmeta = ((Control)control).Tag;
                    string val = "";
                    if (control is ucCombobox)
                    {
                        val = ((ucCombobox)control).GetSelectedText();
                        if (((Control)control).Tag is CustomerField)
                        {
                            CustomerField custField = (CustomerField)((Control)control).Tag;
                            val = DatabaseWrapper.GetDatabaseValue(val, custField.configuration);
                        }
                    }
                    else if (control is ucTextbox)
                    {
                        val = ((ucTextbox)control).GetText();
                    }

                    // Searches from the end and stops at the first match, so with duplicate
                    // entries the last one is updated. A prio field with no matching entry is not
                    // added, unlike in the card-data loop above.
                    for (int i = (savedCustomerData.Count - 1); i >= 0; --i)
                    {
                        if (savedCustomerData[i] is CustomerDBData && fieldmeta is CustomerField &&
                            ((CustomerDBData)savedCustomerData[i]).column.name.Equals(((CustomerField)fieldmeta).name))
                        {
                            // An empty input clears the stored value to null instead of storing an
                            // empty string.
                            if (String.IsNullOrEmpty(val))
                            {
                                ((CustomerDBData)savedCustomerData[i]).value = null;
                                break;
                            }
                            else
                            {
                                if (((CustomerField)fieldmeta).type.Equals(DB_DataType.Bool))
                                {
                                    // Equals is case-sensitive, so only the exact texts "1" and
                                    // "True" give true; any other non-empty text, e.g. "0" or
                                    // "yes", gives false.
                                    if (val.Equals("1") || val.Equals("True"))
                                    {
                                        ((CustomerDBData)savedCustomerData[i]).value = true;
                                    }
                                    else
                                    {
                                        ((CustomerDBData)savedCustomerData[i]).value = false;
                                    }
                                }
                                else if (((CustomerField)fieldmeta).type.Equals(DB_DataType.DateTime))
                                {
                                    try
                                    {
                                        // DateTime.Parse follows the current culture; if parsing
                                        // throws, the raw text is stored, so the value can end up
                                        // as a string instead of a DateTime.
                                        DateTime tmp = DateTime.Parse(val);
                                        ((CustomerDBData)savedCustomerData[i]).value = tmp;
                                    }
                                    catch (Exception ex)
                                    {
                                        ((CustomerDBData)savedCustomerData[i]).value = val;
                                    }
                                }
                                else
                                {
                                    ((CustomerDBData)savedCustomerData[i]).value = val;
                                }
                                // Leaves the search once the matching customer entry has been
                                // written.
                                break;
                            }
                        }
                        else if (savedCustomerData[i] is SystemDBData && fieldmeta is SystemField &&
                            ((SystemDBData)savedCustomerData[i]).column.systemField == ((SystemField)fieldmeta).systemField)
                        {
                            // Only mail, card ID and expiry date are written, the same three
                            // system fields that are enabled when the controls are built. For any
                            // other matching system field nothing is written and the search goes
                            // on.
                            if (((SystemDBData)savedCustomerData[i]).column.systemField ==
                                ESystemField.sys_mail || ((SystemDBData)savedCustomerData[i]).column.systemField ==
                                ESystemField.sys_cardId || ((SystemDBData)savedCustomerData[i]).column.systemField == ESystemField.sys_expiryDate)
                            {
                                // Both value and displayValue are set so the stored data and its
                                // shown text stay in step; empty input clears both.
                                if (String.IsNullOrEmpty(val))
                                {
                                    ((SystemDBData)savedCustomerData[i]).value = null;
                                    ((SystemDBData)savedCustomerData[i]).displayValue = "";
                                }
                                else
                                {
                                    ((SystemDBData)savedCustomerData[i]).value = val;
                                    ((SystemDBData)savedCustomerData[i]).displayValue = val;
                                }
                                // For the expiry date the text stored just above is replaced by a
                                // parsed DateTime when parsing works, while displayValue keeps the
                                // text as typed.
                                if (((SystemDBData)savedCustomerData[i]).column.systemField == ESystemField.sys_expiryDate && !String.IsNullOrEmpty(val))
                                {
                                    try
                                    {
                                        DateTime tmp = DateTime.Parse(val);
                                        ((SystemDBData)savedCustomerData[i]).value = tmp;
                                    }
                                    catch (Exception ex)
                                    {
                                        ((SystemDBData)savedCustomerData[i]).value = val;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void ClearCarddataValues()
        {

        }

        private void ClearPriodataValues()
        {

        }

        /// <summary>
        /// Reports whether the selected layout differs from currentSelectedLayout and stores the
        /// new selection when it does. The first call while ControlInit is set always returns true
        /// and clears the flag. Otherwise a switch between no layout and a layout returns true,
        /// both null returns false, and two layouts are compared by cardTypeId. For example, a
        /// change from id 3 to id 5 returns true and stores the new one.
        /// </summary>
        private bool LayoutChanged()
        {
            IDO360_CardType selectedLayout = GetSelectedLayout();
            if (ControlInit)
            {
                currentSelectedLayout = selectedLayout;
                ControlInit = false;
                return true;
            }
            else
            {
                if (currentSelectedLayout != null && selectedLayout == null)
                {
                    currentSelectedLayout = selectedLayout;
                    return true;
                }
                else if (currentSelectedLayout == null && selectedLayout != null)
                {
                    currentSelectedLayout = selectedLayout;
                    return true;
                }
                else if (selectedLayout == null && currentSelectedLayout == null)
                {
                    return false;
                }
                else
                {
                    // Compares ids, not references, so a layout with the same id counts as
                    // unchanged even if it is a different object, and the stored reference is then
                    // kept.
                    if (selectedLayout.cardTypeId != currentSelectedLayout.cardTypeId)
                    {
                        currentSelectedLayout = selectedLayout;
                        return true;
                    }
                    else
                        return false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the card-data panel from the column names of the selected layout and sizes its
        /// container to fit the new controls. The panel is hidden and its layout suspended during
        /// the rebuild, so it is drawn once at the end.
        /// </summary>
        private void InitLayoutData()
        {
            List<string> layoutDBColumns = GetLayoutDBColumns();

            // Signature visibility is derived from the same column list that drives the field
            // controls.
            SetSignatureVisible(HasSignature(layoutDBColumns));

            flowCarddata.SuspendLayout();
            flowCarddata.Visible = false;
            flowCarddata.Controls.Clear();

            // With no layout columns the whole card-data container is hidden and no controls are
            // created.
            if (layoutDBColumns.Count == 0)
            {
                pnCardDataContainer.Visible = false;
            }
            else
            {
                int elementsHeight = 0;
                foreach (string elem in layoutDBColumns)
                {
                    // Each column is looked up in displayedFields first and then in allFields. A
                    // column that matches neither list, or that has no visible control type, adds
                    // no control and no height.
                    if (!AddDetailControls(displayedFields, elem, ref elementsHeight))
                    {
                        AddDetailControls(allFields, elem, ref elementsHeight);
                    }
                }
                //add a small gap to the bottom of the page to prevent the area from being displayed slightly cut off at the bottom
                elementsHeight += 20;

                // The container height is the header height plus the summed control heights plus
                // the 20-pixel gap; e.g. a 30-pixel header and three 40-pixel controls give 30 +
                // 120 + 20 = 170.
                pnCardDataContainer.Height = pnCarddataHeader.Height + elementsHeight;
                pnCardDataContainer.Visible = true;
            }

            flowCarddata.Visible = true;
            // ResumeLayout(false) skips the pending layout pass, so PerformLayout applies the
            // layout exactly once with all controls present.
            flowCarddata.ResumeLayout(false);
            flowCarddata.PerformLayout();
        }

        /// <summary>
        /// Looks through iterateObj for the first field matching the column name elem, builds a
        /// textbox or combobox for it, adds it to flowCarddata and adds its height to
        /// elementsHeight. Returns true only when a control was added. If the matching field is not
        /// visible, the loop stops and false is returned, so InitLayoutData then tries allFields.
        /// </summary>
        private bool AddDetailControls(List<Object> iterateObj, string elem, ref int elementsHeight)
        {
            bool found = false;
            foreach (var field in iterateObj)
            {
                if (field is SystemField)
                {
                    SystemField sysField = (SystemField)field;
                    // System fields match by the name of their enum value. Change timestamp,
                    // picture data and change note never get a control in this area.
                    if (!(sysField.systemField == ESystemField.ChangeTimestamp || sysField.systemField == ESystemField.sys_pictureData || sysField.systemField == ESystemField.ChangeNote) && sysField.systemField.ToString().Equals(elem))
                    {
                        if (!DatabaseWrapper.CheckVisibleEnabled(sysField.systemField.ToString(), sysField.configuration.isVisible)) break;

                        ucTextbox newUcTextbox = new ucTextbox();
                        newUcTextbox.SetHint(sysField.localeName, DatabaseWrapper.CheckColumnRequired(GetSelectedLayoutID(), sysField.configuration));
                        newUcTextbox.SetText("");
                        newUcTextbox.Width = 250;
                        Padding margin = new Padding(0, 15, 20, 0);
                        newUcTextbox.Margin = margin;
                        newUcTextbox.Tag = sysField;
                        newUcTextbox.InitCustomerControl(this);
                        newUcTextbox.Enter += new EventHandler(Box_Enter);
                        // Mail, card ID and expiry date are the only system fields that can be
                        // edited; all other system fields are shown disabled.
                        if (sysField.systemField == ESystemField.sys_mail || sysField.systemField == ESystemField.sys_cardId || sysField.systemField == ESystemField.sys_expiryDate)
                        {
                            newUcTextbox.Enabled = true;
                        }
                        else
                        {
                            newUcTextbox.Enabled = false;
                        }
                        this.flowCarddata.Controls.Add(newUcTextbox);
                        elementsHeight += newUcTextbox.Height;
                        found = true;
                        break;
                    }
                }
                else
                {
                    // Every entry that is not a SystemField is cast to CustomerField, so
                    // iterateObj must hold only these two types or the cast throws.
                    CustomerField custField = (CustomerField)field;
                    if (custField.name.Equals(elem))
                    {
                        if (!DatabaseWrapper.CheckVisibleEnabled(custField.name, custField.configuration.isVisible)) break;

                        // Only these data types get a control. A matching field of any other type
                        // is passed over without a break, and the search goes on to later entries.
                        if (custField.type == DB_DataType.String || custField.type == DB_DataType.WString || custField.type == DB_DataType.Int ||
                            custField.type == DB_DataType.Float || custField.type == DB_DataType.Double ||
                            custField.type == DB_DataType.Bool || custField.type == DB_DataType.DateTime ||
                            custField.type == DB_DataType.ID)
                        {
                            // A configured dropdown mode gives a combobox of the configured
                            // values; with the mode disabled, a plain textbox is used.
                            if (custField.configuration.AdvancedDropdownConfig.Mode != DropdownMode.DISABLED)
                            {
                                ucCombobox newUcCombobox = new ucCombobox();
                                // The hint shows the configured alias when one is set and the
                                // column name otherwise, and it is marked required per the
                                // selected layout.
                                newUcCombobox.SetHint(String.IsNullOrEmpty(custField.configuration.nameAlias) ? custField.name : custField.configuration.nameAlias, DatabaseWrapper.CheckColumnRequired(GetSelectedLayoutID(), custField.configuration));
                                newUcCombobox.SetStyle(ComboBoxStyle.DropDown);
                                newUcCombobox.SetEditCombo();
                                List<string> elements = new List<string>();
                                // The leading empty item is selected by InitCombobox(elements, 0),
                                // so a new customer starts with no dropdown value.
                                elements.Add("");
                                foreach (string displayedValue in custField.configuration.AdvancedDropdownConfig.DisplayedValues)
                                {
                                    elements.Add(displayedValue);
                                }
                                newUcCombobox.InitCombobox(elements, 0);
                                // The style is first set to DropDown so the item list can be
                                // filled, then switched to DropDownList when free input is not
                                // allowed, which limits the user to the listed values.
                                if (!custField.configuration.AdvancedDropdownConfig.UserInputAllowed)
                                {
                                    newUcCombobox.SetStyle(ComboBoxStyle.DropDownList);
                                }
                                newUcCombobox.Width = 250;
                                Padding margin = new Padding(0, 15, 20, 0);
                                newUcCombobox.Margin = margin;
                                newUcCombobox.Tag = custField;
                                newUcCombobox.InitCustomerControl(this);
                                newUcCombobox.Enter += new EventHandler(Box_Enter);
                                // Enabling is decided in order: a read-only customer table
                                // disables everything, then the primary-key column and ID-typed
                                // columns are disabled, and only then does the user-group check
                                // decide.
                                if (frmMainApp.GetSysConfig().customerTableReadOnly)
                                {
                                    newUcCombobox.Enabled = false;
                                }
                                else if (custField.name.Equals(sysConfig.customerPrimaryKey) || custField.type == DB_DataType.ID)
                                {
                                    newUcCombobox.Enabled = false;
                                }
                                else
                                {
                                    newUcCombobox.Enabled = CheckUserGroupEnabled(custField.name, custField.configuration.isBlocked, custField.configuration.UIReadonly);
                                }
                                this.flowCarddata.Controls.Add(newUcCombobox);
                                elementsHeight += newUcCombobox.Height;
                                found = true;
                                break;
                            }
                            else
                            {
                                ucTextbox newUcTextbox = new ucTextbox();
                                newUcTextbox.SetHint(String.IsNullOrEmpty(custField.configuration.nameAlias) ? custField.name : custField.configuration.nameAlias, DatabaseWrapper.CheckColumnRequired(GetSelectedLayoutID(), custField.configuration));
                                newUcTextbox.SetText("");
                                newUcTextbox.Width = 250;
                                Padding margin = new Padding(0, 15, 20, 0);
                                newUcTextbox.Margin = margin;
                                newUcTextbox.Tag = custField;
                                newUcTextbox.InitCustomerControl(this);
                                newUcTextbox.Enter += new EventHandler(Box_Enter);
                                if (frmMainApp.GetSysConfig().customerTableReadOnly)
                                {
                                    newUcTextbox.Enabled = false;
                                }
                                else if (custField.name.Equals(sysConfig.customerPrimaryKey) || custField.type == DB_DataType.ID)
                                {
                                    newUcTextbox.Enabled = false;
                                }
                                else
                                {
                                    newUcTextbox.Enabled = CheckUserGroupEnabled(custField.name, custField.configuration.isBlocked, custField.configuration.UIReadonly);
                                }
                                this.flowCarddata.Controls.Add(newUcTextbox);
                                elementsHeight += newUcTextbox.Height;
                                found = true;
                                break;
                            }
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Forwards to DatabaseWrapper.CheckColumnEnabled with a fixed third argument of true; the
        /// result decides whether a customer field control is editable.
        /// </summary>
        public bool CheckUserGroupEnabled(string name, bool isBlockedGlobal, bool UIBlocked)
        {
            return DatabaseWrapper.CheckColumnEnabled(name, isBlockedGlobal, true, UIBlocked);
        }

        /// <summary>
        /// Fills flowPrioFields with a control for every displayed field that is not already in
        /// flowCarddata, using the same control rules as AddDetailControls. It reads the Tags of
        /// the card-data controls, so it must run after InitLayoutData. Unlike AddDetailControls it
        /// does not check visibility, and it excludes only change timestamp and picture data, so
        /// change note can appear here.
        /// </summary>
        public void InitPrioFields()
        {
            flowPrioFields.Visible = false;
            pnPrioFieldsContainer.SuspendLayout();
            List<Object> fieldsOnCard = new List<Object>();
            foreach (var control in this.flowCarddata.Controls)
            {
                object fieldmeta = ((Control)control).Tag;
                fieldsOnCard.Add(fieldmeta);
            }

            flowPrioFields.Controls.Clear();
            foreach (var field in displayedFields)
            {
                bool isPrioData = false;
                foreach (var carddataField in fieldsOnCard)
                {
                    // Fields on the card are matched by systemFieldName for system fields and by
                    // name for customer fields; a system field never matches a customer field.
                    if (field is SystemField && carddataField is SystemField &&
                        ((SystemField)field).systemFieldName.Equals(((SystemField)carddataField).systemFieldName))
                    {
                        isPrioData = true;
                        break;
                    }
                    else if (field is CustomerField && carddataField is CustomerField
                        && ((CustomerField)field).name.Equals(((CustomerField)carddataField).name))
                    {
                        isPrioData = true;
                        break;
                    }
                }

                if (!isPrioData)
                {
                    if (field is SystemField)
                    {
                        SystemField systemField = (SystemField)field;
                        if (systemField.systemField != ESystemField.ChangeTimestamp && systemField.systemField != ESystemField.sys_pictureData)
                        {
                            ucTextbox newUcTextbox = new ucTextbox();
                            newUcTextbox.SetHint(systemField.localeName, DatabaseWrapper.CheckColumnRequired(GetSelectedLayoutID(), systemField.configuration));
                            newUcTextbox.SetText("");
                            newUcTextbox.Width = 250;
                            Padding margin = new Padding(0, 15, 20, 0);
                            newUcTextbox.Margin = margin;
                            newUcTextbox.Tag = systemField;
                            newUcTextbox.InitCustomerControl(this);
                            newUcTextbox.Enter += new EventHandler(Box_Enter);
                            if (systemField.systemField == ESystemField.sys_mail || systemField.systemField == ESystemField.sys_cardId || systemField.systemField == ESystemField.sys_expiryDate)
                            {
                                newUcTextbox.Enabled = true;
                            }
                            else
                            {
                                newUcTextbox.Enabled = false;
                            }
                            flowPrioFields.Controls.Add(newUcTextbox);
                        }
                    }
                    else
                    {
                        CustomerField custField = (CustomerField)field;
                        if (custField.type == DB_DataType.String || custField.type == DB_DataType.WString || custField.type == DB_DataType.Int ||
                            custField.type == DB_DataType.Float || custField.type == DB_DataType.Double ||
                            custField.type == DB_DataType.Bool || custField.type == DB_DataType.DateTime ||
                            custField.type == DB_DataType.ID)
                        {
                            if (custField.configuration.AdvancedDropdownConfig.Mode != DropdownMode.DISABLED)
                            {
                                ucCombobox newUcCombobox = new ucCombobox();
                                newUcCombobox.SetHint(String.IsNullOrEmpty(custField.configuration.nameAlias) ? custField.name : custField.configuration.nameAlias, DatabaseWrapper.CheckColumnRequired(GetSelectedLayoutID(), custField.configuration));
                                newUcCombobox.SetStyle(ComboBoxStyle.DropDown);
                                newUcCombobox.SetEditCombo();
                                List<string> elements = new List<string>();
                                elements.Add("");
                                foreach (string displayedValue in custField.configuration.AdvancedDropdownConfig.DisplayedValues)
                                {
                                    elements.Add(displayedValue);
                                }
                                newUcCombobox.InitCombobox(elements, 0);
                                if (!custField.configuration.AdvancedDropdownConfig.UserInputAllowed)
                                {
                                    newUcCombobox.SetStyle(ComboBoxStyle.DropDownList);
                                }
                                newUcCombobox.Width = 250;
                                Padding margin = new Padding(0, 15, 20, 0);
                                newUcCombobox.Margin = margin;
                                newUcCombobox.Tag = custField;
                                newUcCombobox.InitCustomerControl(this);
                                newUcCombobox.Enter += new EventHandler(Box_Enter);
                                if (frmMainApp.GetSysConfig().customerTableReadOnly)
                                {
                                    newUcCombobox.Enabled = false;
                                }
                                else if (custField.name.Equals(sysConfig.customerPrimaryKey) || custField.type == DB_DataType.ID)
                                {
                                    newUcCombobox.Enabled = false;
                                }
                                else
                                {
                                    newUcCombobox.Enabled = CheckUserGroupEnabled(custField.name, custField.configuration.isBlocked, custField.configuration.UIReadonly); ;
                                }
                                flowPrioFields.Controls.Add(newUcCombobox);
                            }
                            else
                            {
                                ucTextbox newUcTextbox = new ucTextbox();
                                newUcTextbox.SetHint(String.IsNullOrEmpty(custField.configuration.nameAlias) ? custField.name : custField.configuration.nameAlias, DatabaseWrapper.CheckColumnRequired(GetSelectedLayoutID(), custField.configuration));
                                newUcTextbox.SetText("");
                                newUcTextbox.Width = 250;
                                Padding margin = new Padding(0, 15, 20, 0);
                                newUcTextbox.Margin = margin;
                                newUcTextbox.Tag = custField;
                                newUcTextbox.InitCustomerControl(this);
                                newUcTextbox.Enter += new EventHandler(Box_Enter);
                                if (frmMainApp.GetSysConfig().customerTableReadOnly)
                                {
                                    newUcTextbox.Enabled = false;
                                }
                                else if (custField.name.Equals(sysConfig.customerPrimaryKey) || custField.type == DB_DataType.ID)
                                {
                                    newUcTextbox.Enabled = false;
                                }
                                else
                                {
                                    newUcTextbox.Enabled = CheckUserGroupEnabled(custField.name, custField.configuration.isBlocked, custField.configuration.UIReadonly);
                                }
                                flowPrioFields.Controls.Add(newUcTextbox);
                            }
                        }
                    }
                }
            }
            // The prio container is shown and brought to the front only when at least one field
            // was added.
            if (flowPrioFields.Controls.Count > 0)
            {
                pnPrioFieldsContainer.Visible = true;
                pnPrioFieldsContainer.BringToFront();
            }
            else
            {
                pnPrioFieldsContainer.Visible = false;
            }
            pnPrioFieldsContainer.ResumeLayout(false);
            pnPrioFieldsContainer.PerformLayout();
            flowPrioFields.Visible = true;
        }

        private void InitSpareData()
        {
        }

        /// <summary>
        /// Saves the current input and then removes every customer-field control from
        /// flowPrioFields whose name is not in prioFields. Because SaveCustomerColValues is called
        /// without override, the values are saved only when this page is current. The panels are
        /// then shown or hidden depending on whether any controls remain.
        /// </summary>
        private void RemoveSpareData()
        {
            SaveCustomerColValues();
            // Iterates backwards so that RemoveAt does not shift controls that have not been
            // visited yet.
            for (int i = this.flowPrioFields.Controls.Count - 1; i >= 0; i--)
            {
                // Only customer fields are filtered by name; system fields in this area stay.
                if (!(this.flowPrioFields.Controls[i].Tag is CustomerField)) continue;
                CustomerField custField = (CustomerField)this.flowPrioFields.Controls[i].Tag;
                bool found = false;
                foreach (string elem in prioFields)
                {
                    if (elem.Equals(custField.name))
                    {
                        found = true;
                        break;
                    }
                }
                // An empty prioFields list removes nothing, so then all prio fields stay.
                if (!found && prioFields.Count > 0)
                {
                    this.flowPrioFields.Controls.RemoveAt(i);
                }
            }

            if (this.flowPrioFields.Controls.Count > 0)
            {
                // Each Update call repaints right away, so every visibility change shows before
                // the next one.
                this.flowPrioFields.Visible = true;
                this.Update();
                this.pnPrioData.Visible = true;
                this.Update();
            }
            else
            {
                this.pnPrioData.Visible = false;
                this.Update();
                this.flowPrioFields.Visible = false;
                this.Update();
            }
        }

        /// <summary>
        /// Entering any field built in this file enables saving and marks the form as being edited.
        /// </summary>
        private void Box_Enter(object sender, EventArgs e)
        {
            SetBtnSaveActive();
        }

        /// <summary>
        /// Passing false disables the save panel and clears the edit flag; the default enables
        /// both.
        /// </summary>
        private void SetBtnSaveActive(bool active = true)
        {
            pnSave.Enabled = active;
            isInEdit = active;
            this.Update();
        }

        /// <summary>
        /// Any change of the selected index redraws the layout preview.
        /// </summary>
        public void IndexChanged()
        {
            Console.WriteLine("Display Layout from index changed");
            DisplayLayoutPreview();
        }

        /// <summary>
        /// Redraws the layout preview in the same way as IndexChanged.
        /// </summary>
        public void CustomTextChanged()
        {
            Console.WriteLine("Display Layout from index changed");
            DisplayLayoutPreview();
        }

        /// <summary>
        /// Loads the layouts into two separate lists sorted by name and fills cbLayoutNames.
        /// sUseNoLayout is put at index 0, so the index checks in GetSelectedLayoutId and
        /// GetSelectedLayout treat index 0 as no layout. Lookups go by name against layouts, so
        /// equal layout names resolve to the first one in sorted order.
        /// </summary>
        private void InitLayoutsCombobox()
        {
            layouts = systemDB.GetLayouts(true, false, false).OrderBy(x => x.name).ToList();
            allLayouts = systemDB.GetLayouts(true, false, false).OrderBy(x => x.name).ToList();
            cbLayoutNames.Items.Clear();

            cbLayoutNames.Items.Add(sUseNoLayout);
            foreach (var layout in layouts)
            {
                cbLayoutNames.Items.Add(layout.name);
            }
            pnAddLayout.Focus();
        }

        private void pnAddLayout_MouseEnter(object sender, EventArgs e)
        {
            // Widens the add-layout panel while the mouse is over it; MouseLeave sets it back to
            // 20.
            pnAddLayout.Width = 22;
        }

        private void pnAddLayout_MouseHover(object sender, EventArgs e)
        {
            pnAddLayout.Width = 22;
        }

        private void pnAddLayout_MouseLeave(object sender, EventArgs e)
        {
            pnAddLayout.Width = 20;
        }

        private void pnAddLayout_Click(object sender, EventArgs e)
        {
        }

        public void FilterClickedForSelection(int id)
        {
            //implemented layout filter, needed for reloading the layout list
            //not used in the customer area
        }

        public void FilterClickedForDelete(int id)
        {
            //implemented layout filter, needed for reloading the layout list
            //not used in the customer area
        }

        /// <summary>
        /// Returns the cardTypeId of the layout whose name is selected, or 0 for the no-layout
        /// item, for an unknown name, or when any exception occurs. With nothing selected,
        /// SelectedItem is null and ToString throws, and the catch turns that into 0.
        /// </summary>
        public int GetSelectedLayoutID()
        {
            int layoutId = 0;
            try
            {
                string layoutName = cbLayoutNames.SelectedItem.ToString();
                if (layoutName.Equals(sUseNoLayout))
                {
                    return layoutId;
                }
                foreach (var layout in layouts)
                {
                    if (layout.name.Equals(layoutName))
                    {
                        layoutId = layout.cardTypeId;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return layoutId;
        }

        /// <summary>
        /// Gives the same id as GetSelectedLayoutID but decides on no layout by SelectedIndex
        /// instead of the placeholder text: index 0 or -1 gives 0, and an unmatched name also gives
        /// 0.
        /// </summary>
        public int GetSelectedLayoutId()
        {
            int result = 0;

            if (cbLayoutNames.SelectedIndex > 0)
            {
                foreach (var layout in layouts)
                {
                    if (cbLayoutNames.SelectedItem.ToString().Equals(layout.name))
                    {
                        result = layout.cardTypeId;
                        break;
                    }
                }
            }
            else
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Returns the layout object for the selected name, or null for the no-layout item, for no
        /// selection or for an unmatched name; LayoutChanged compares its result.
        /// </summary>
        private IDO360_CardType GetSelectedLayout()
        {
            IDO360_CardType result = null;
            if (cbLayoutNames.SelectedIndex > 0)
            {
                foreach (var layout in layouts)
                {
                    if (cbLayoutNames.SelectedItem.ToString().Equals(layout.name))
                    {
                        result = layout;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Checks whether cardId lies in the allowed number range, with inclusive bounds. Card type
        /// 0 uses the global auto-number range when global auto-numbering is on and accepts any id
        /// otherwise. A layout with its own auto-numbering uses its numFrom to numTo range, and
        /// other layouts fall back to the global rule. For example, with a global range of 1000 to
        /// 1999, id 1500 gives true and 2500 gives false. An id that matches no loaded layout gives
        /// false.
        /// </summary>
        private bool CardIdInRange(System.Numerics.BigInteger cardId, int newCardType)
        {
            bool result = false;
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();

            if (newCardType == 0)
            {
                if (sysConfig.globalAutoNum)
                {
                    if (cardId >= sysConfig.autoNumFrom && cardId <= sysConfig.autoNumTo)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                foreach (var layout in layouts)
                {
                    if (layout.cardTypeId == newCardType)
                    {
                        if (layout.autoNum)
                        {
                            if (cardId >= layout.numFrom && cardId <= layout.numTo)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            if (sysConfig.globalAutoNum)
                            {
                                if (cardId >= sysConfig.autoNumFrom && cardId <= sysConfig.autoNumTo)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true at the first missing required input and false when nothing is missing. It
        /// checks enabled card-data controls, then enabled prio controls, then the main picture,
        /// then the attachment picture tabs. A missing text field only gets focus, and missingInfo
        /// stays unchanged; missingInfo is filled with a message only for missing images.
        /// </summary>
        public bool RequiredFieldsMissing(ref string missingInfo)
        {
            bool result = false;

            foreach (var control in this.flowCarddata.Controls)
            {
                if (((Control)control).Enabled)
                {
                    string val = "";
                    bool required = false;
                    if (control is ucCombobox)
                    {
                        ucCombobox ucc = (ucCombobox)control;
                        required = ucc.isRequired;
                        val = ucc.GetSelectedText();
                    }
                    else if (control is ucTextbox)
                    {
                        ucTextbox btx = (ucTextbox)control;
                        required = btx.isRequired;
                        val = btx.GetText();
                    }
                    // Disabled controls are never reported, even when marked required, because the
                    // user cannot fill them.
                    if (required && String.IsNullOrEmpty(val))
                    {
                        ((Control)control).Focus();
                        return true;
                    }
                }
            }

            foreach (var control in this.flowPrioFields.Controls)
            {
                if (((Control)control).Enabled)
                {
                    string val = "";
                    bool required = false;
                    if (control is ucCombobox)
                    {
                        ucCombobox ucc = (ucCombobox)control;
                        required = ucc.isRequired;
                        val = ucc.GetSelectedText();
                    }
                    else if (control is ucTextbox)
                    {
                        ucTextbox btx = (ucTextbox)control;
                        required = btx.isRequired;
                        val = btx.GetText();
                    }
                    if (required && String.IsNullOrEmpty(val))
                    {
                        ((Control)control).Focus();
                        return true;
                    }
                }
            }

            // Only the first picture-data entry is checked. It counts as missing when the column
            // is required for the selected layout and the placeholder image is still in use, and
            // then the first tab is selected to show it.
            foreach (var elem in savedCustomerData)
            {
                if (elem is SystemDBData && ((SystemDBData)elem).column.systemField == ESystemField.sys_pictureData)
                {
                    if (DatabaseWrapper.CheckColumnRequired(GetSelectedLayoutID(), ((SystemDBData)elem).column.configuration) && usingPlaceholderImage)
                    {
                        missingInfo = LocaleWrapper.GetMsg(localeComponent.Err_RequiredImageMissing);
                        tabControl1.SelectedIndex = 0;
                        return true;
                    }
                    else
                        break;
                }
            }

            // Tab 0 is skipped. Each later tab whose Name equals a required customer column is
            // checked for an image.
            for (int i = 1; i < this.tabControl1.TabPages.Count; ++i)
            {
                string attachmentName = this.tabControl1.TabPages[i].Name;
                foreach (var elem in savedCustomerData)
                {
                    if (elem is CustomerDBData && attachmentName.Equals(((CustomerDBData)elem).column.name) && DatabaseWrapper.CheckColumnRequired(GetSelectedLayoutID(), ((CustomerDBData)elem).column.configuration))
                    {
                        try
                        {
                            // Expects a PictureBox as the first child of the tab's first control.
                            // If the cast or an index fails, the catch breaks out and the tab is
                            // not reported as missing.
                            if (((PictureBox)this.tabControl1.TabPages[i].Controls[0].Controls[0]).Image == null)
                            {
                                // The message gets the tab text added so the user can see which
                                // image is missing, and that tab is selected.
                                missingInfo = LocaleWrapper.GetMsg(localeComponent.Err_RequiredImageMissing) + ": " + tabControl1.TabPages[i].Text;
                                tabControl1.SelectedIndex = i;
                                return true;
                            }
                            break;
                        }
                        catch (Exception ex)
                        {
                            break;
                        }
                    }
                }
            }
            return result;
        }
    }
}
