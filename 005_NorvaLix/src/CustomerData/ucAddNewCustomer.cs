/*
 * Builds and fills a customer entry control backed by a customer database and a system database.
 * InitCustomerTableData loads columns, column settings, visible columns and the user's saved field
 * order into displayedFields, then appends one empty CustomerDBData or SystemDBData entry per
 * displayed field to savedCustomerData. InitUserControl resets everything for create mode, reloads
 * or reuses displayedFields, and builds the gallery tabs from savedCustomerData, so those entries
 * must exist before InitTabPages runs. FillControlsWithValues makes a given value list the new
 * savedCustomerData and copies its values into the textboxes, comboboxes, main picture, signature
 * and gallery tabs. InsertCarddataValues and InsertNewFieldToSavedCustomerData write typed input
 * back into savedCustomerData.
 */
using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAROTIA.Core.Models;
using DRAROTIA.Core.Enums;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Size = System.Drawing.Size;

namespace NorvaLix.src.CustomerData
{
    public partial class ucAddNewCustomer : UserControl
    {
        /// <summary>
        /// Rebuilds the gallery tabs: one tab per enabled image column in savedCustomerData,
        /// excluding the column that the system picture field maps to, because that image is
        /// already shown on the first tab.
        /// </summary>
        private void InitTabPages()
        {
            //removes all tabpages except for first one
            for (int i = tabControl1.TabPages.Count - 1; i > 0; i--)
                    tabControl1.TabPages.RemoveAt(i);

            // Stays empty if savedCustomerData has no sys_pictureData entry; then the name filter
            // below only excludes columns whose name equals the empty string.
            string sysPictureColumnName = "";

            //Gets wallet picture related db column name
            foreach (object o in savedCustomerData)
            {
                // The first matching entry wins; its mapToColumn names the customer column that
                // stores the picture.
                if (o is SystemDBData && ((SystemDBData)o).column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_pictureData)
                {
                    sysPictureColumnName = ((SystemDBData)o).column.configuration.mapToColumn;
                    break;
                }
            }

            //gets all image columns from db
            customerImages = new List<CustomerDBData>();
            foreach (object o in savedCustomerData)
            {
                // An image column becomes a tab only if it is not the picture column, is of type
                // Image, and passes CheckColumnEnabled with its blocked and UI read-only flags.
                if (o is CustomerDBData && !((CustomerDBData)o).column.name.Equals(sysPictureColumnName) && ((CustomerDBData)o).column.type == DRAROTIA.Core.Enums.DB_DataType.Image && DatabaseWrapper.CheckColumnEnabled(((CustomerDBData)o).column.name, ((CustomerDBData)o).column.configuration.isBlocked, true, ((CustomerDBData)o).column.configuration.UIReadonly))
                {
                    customerImages.Add((CustomerDBData)o);
                }
            }

            //creates a tabpage for every image column
            foreach (CustomerDBData dat in customerImages)
            {
                TabPage tPage = new TabPage();
                tPage.Paint += tabPage1_Paint;
                // The page Name is the raw column name; FillControlsWithValues finds the tab for a
                // gallery value by comparing this Name with the column name, so it must not be
                // changed to the alias.
                tPage.Name = dat.column.name;
                tPage.BackColor = Color.White;
                // The tab caption uses the alias when one is set and falls back to the column name
                // otherwise.
                tPage.Text = string.IsNullOrEmpty(dat.column.configuration.nameAlias) ? dat.column.name : dat.column.configuration.nameAlias;
                // Required is judged against the layout selected at the time this method runs, so
                // the asterisk reflects that layout only.
                if (DatabaseWrapper.CheckColumnRequired(GetSelectedLayoutID(), dat.column.configuration))
                    tPage.Text += " *";
                // The panel gives a white frame: 180x240 minus the 5 pixel padding on each side
                // leaves 170x230, the same size the picture box is given below.
                Panel panel = new Panel();
                panel.BackColor = Color.White;
                panel.Height = 240;
                panel.Width = 180;
                panel.Location = new Point(49, 13);
                panel.Dock = DockStyle.None;
                panel.Padding = new Padding(5, 5, 5, 5);
                panel.Paint += pnPicFrame_Paint;

                PictureBox pb = new PictureBox();
                pb.Width = 170;
                pb.Height = 230;
                pb.SizeMode = PictureBoxSizeMode.StretchImage;
                pb.Dock = DockStyle.Fill;
                // The nesting tab page, then panel, then picture box is relied on by
                // FillControlsWithValues, which reaches the picture box as
                // Controls[0].Controls[0].
                panel.Controls.Add(pb);
                tPage.Controls.Add(panel);

                tabControl1.TabPages.Add(tPage);
            }
            // Forces a repaint of the control after the tabs are added.
            this.Update();
        }

        private void FillControlsWithValues(List<object> customerData) //initializes controls with saved customer values
        {
            // In create mode the layout, prio fields and card ID state are rebuilt before any
            // value is written, so the loops below fill the new controls.
            if (mode == MODE.CREATE)
            {
                InitLayoutData();
                InitPrioFields();
                SetCardIdEnabledState();
            }

            savedCustomerData = customerData;

            // Each control's Tag tells which column it edits; a CustomerField tag is matched by
            // column name, and any other tag is treated as a SystemField and matched by system
            // field name.
            foreach (Control c in flowCarddata.Controls) //customer fields
            {
                if (c.Tag is CustomerField column) //normal db field
                {
                    // The primary key textbox shows the key of the selected dataset instead of a
                    // stored column value, and the rest of the loop body is skipped for it.
                    if (column.name.Equals(sysConfig.customerPrimaryKey) && currentSelectedDataset != null && c is ucTextbox)
                    {
                        ((ucTextbox)c).SetText(currentSelectedDataset.primaryKeyValue.ToString());
                        continue;
                    }

                    bool foundCol = false; //did column exist in savedCustomerData list
                    CustomerDBData customerDBData = new CustomerDBData();

                    // Linear search; the first entry with the same column name is used, and a
                    // field with no entry keeps whatever text its control already has.
                    foreach (object data in customerData)
                    {
                        if (data is CustomerDBData tempData && tempData.column.name.Equals(column.name))
                        {
                            customerDBData = tempData;
                            foundCol = true;
                            break;
                        }
                    }

                    if (foundCol)
                    {
                        string tempVal = "";

                        if (customerDBData.value != null)
                        {
                            // Date values are boxed DateTime objects when loaded from the
                            // database, but may be strings after failed parsing in the insert
                            // methods; the cast then throws and the catch falls back to ToString.
                            if (customerDBData.column.type == DRAROTIA.Core.Enums.DB_DataType.Date)
                            {
                                try
                                {
                                    DateTime dt = (DateTime)customerDBData.value;
                                    // DateTime.ToString uses the current culture, so the text
                                    // format follows the machine's regional settings.
                                    tempVal = dt.ToString();
                                }
                                catch (Exception)
                                {
                                    tempVal = customerDBData.value.ToString();
                                }
                            }
                            else
                                tempVal = customerDBData.value.ToString();
                        }

                        if (c is ucTextbox)
                        {
                            ((ucTextbox)c).SetText(tempVal);
                        }
                        else if (c is ucCombobox)
                        {
                            // The combobox list is the empty entry, then the configured displayed
                            // values, then the current value if it is not among them, so a stored
                            // value is shown even when the configuration no longer offers it.
                            ucCombobox cb = (ucCombobox)c;
                            List<string> l = new List<string>();
                            l.Add(""); //always adds empty string as first value

                            if (column.configuration.AdvancedDropdownConfig.DisplayedValues.Count > 0)
                            {
                                foreach (var item in column.configuration.AdvancedDropdownConfig.DisplayedValues)
                                    l.Add(item);
                            }

                            bool valueExists = false;
                            // The stored value is translated to its displayed form before the
                            // search; for example with displayed values A and B and a stored value
                            // shown as C, the list becomes "", A, B, C and C is selected.
                            string displayedValue = DatabaseWrapper.GetDisplayedValue(tempVal, column.configuration);

                            foreach (string item in l)
                            {
                                if (item.Equals(displayedValue))
                                {
                                    valueExists = true;
                                    break;
                                }
                            }

                            if (!valueExists)
                            {
                                l.Add(displayedValue);
                            }
                            cb.InitCombobox(l, displayedValue);
                        }
                    }
                }
                else //system fields
                {
                    // This cast throws if the Tag is neither a CustomerField nor a SystemField.
                    SystemField sysColumn = (SystemField)c.Tag;
                    bool foundCol = false;
                    SystemDBData systemDBData = new SystemDBData();

                    foreach (object data in customerData)
                    {
                        if (data is SystemDBData tempData && tempData.column.systemFieldName.Equals(sysColumn.systemFieldName))
                        {
                            foundCol = true;
                            systemDBData = tempData;
                            break;
                        }
                    }

                    if (foundCol)
                    {
                        string tempVal = "";

                        if (systemDBData.value != null)
                        {
                            // System fields show displayValue rather than value; the value is only
                            // used here to decide whether there is anything to show.
                            tempVal = systemDBData.displayValue;
                        }

                        // Only textboxes are filled for system fields; other control kinds keep
                        // their current content.
                        if (c is ucTextbox)
                        {
                            ((ucTextbox)c).SetText(tempVal);
                        }
                    }
                }
            }

            // The prio fields panel is filled by the same rules as the card data panel above.
            foreach (Control c in flowPrioFields.Controls) //prio fields
            {
                if (c.Tag is CustomerField)
                {
                    CustomerField column = (CustomerField)c.Tag;

                    // Same primary key rule as in the card data loop: the key of the selected
                    // dataset is shown and the field is skipped.
                    if (column.name.Equals(sysConfig.customerPrimaryKey) && currentSelectedDataset != null && c is ucTextbox)
                    {
                        ((ucTextbox)c).SetText(currentSelectedDataset.primaryKeyValue.ToString());
                        continue;
                    }

                    bool foundCol = false; //did column exist in savedCustomerData list
                    CustomerDBData customerDBData = new CustomerDBData();

                    foreach (object data in customerData)
                    {
                        if (data is CustomerDBData tempData && tempData.column.name.Equals(column.name))
                        {
                            customerDBData = tempData;
                            foundCol = true;
                            break;
                        }
                    }

                    if (foundCol)
                    {
                        string tempVal = "";

                        if (customerDBData.value != null)
                        {
                            if (customerDBData.column.type == DRAROTIA.Core.Enums.DB_DataType.Date)
                            {
                                try
                                {
                                    DateTime dt = (DateTime)customerDBData.value;
                                    tempVal = dt.ToString();
                                }
                                catch (Exception)
                                {
                                    tempVal = customerDBData.value.ToString();
                                }
                            }
                            else
                                tempVal = customerDBData.value.ToString();
                        }

                        if (c is ucTextbox)
                        {
                            ((ucTextbox)c).SetText(tempVal);
                        }
                        else if (c is ucCombobox)
                        {
                            ucCombobox cb = (ucCombobox)c;
                            List<string> l = new List<string>();
                            l.Add(""); //always adds empty string as first value

                            if (column.configuration.AdvancedDropdownConfig.DisplayedValues.Count > 0)
                            {
                                foreach (var item in column.configuration.AdvancedDropdownConfig.DisplayedValues)
                                    l.Add(item);
                            }

                            bool valueExists = false;
                            string displayedValue = DatabaseWrapper.GetDisplayedValue(tempVal, column.configuration);

                            foreach (string item in l)
                            {
                                if (item.Equals(displayedValue))
                                {
                                    valueExists = true;
                                    break;
                                }
                            }

                            if (!valueExists)
                            {
                                l.Add(displayedValue);
                            }
                            cb.InitCombobox(l, displayedValue);
                        }
                    }
                }
                else //system fields
                {
                    SystemField column = (SystemField)c.Tag;
                    bool foundCol = false;
                    SystemDBData systemDBData = new SystemDBData();

                    foreach (object data in customerData)
                    {
                        if (data is SystemDBData tempData && tempData.column.systemFieldName.Equals(column.systemFieldName))
                        {
                            foundCol = true;
                            systemDBData = tempData;
                            break;
                        }
                    }

                    if (foundCol)
                    {
                        string tempVal = "";

                        if (systemDBData.value != null)
                        {
                            tempVal = systemDBData.displayValue;
                        }

                        if (c is ucTextbox)
                        {
                            ((ucTextbox)c).SetText(tempVal);
                        }
                    }
                }
            }

            //edit first tabpage name to always be picture, independent of language as static picturebox cant be multilanguage
            //(written before gallery tabs)
            tab_SysImage.Text = LocaleWrapper.GetMsg(localeComponent.Picture);

            // Any exception while checking the required flag is swallowed, leaving the caption
            // without the asterisk.
            try
            {
                foreach (ColumnConfiguration col in columnConfigs) //checks if customer picture is required
                {
                    // The picture setting is found by comparing the configuration name with the
                    // enum name of sys_pictureData.
                    if (col.name.Equals(DRAROTIA.Core.Enums.ESystemField.sys_pictureData.ToString()))
                    {
                        if (DatabaseWrapper.CheckColumnRequired(GetSelectedLayoutID(), col))
                            tab_SysImage.Text += " *";

                        break;
                    }
                }
            }
            catch (Exception) { }

            // Records whether the list held a picture entry at all, so edit mode can fall back to
            // the placeholder when it did not.
            bool sysImageFound = false;
            foreach (object data in customerData) //System image
            {
                if (data is SystemDBData tempData && ((SystemDBData)data).column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_pictureData)
                {
                    sysImageFound = true;
                    if (((SystemDBData)data).value != null)
                    {
                        try
                        {
                            // The value must be a byte array holding an encoded image; anything
                            // else, including bytes that are not an image, ends in the catch and
                            // shows the placeholder.
                            byte[] imageData = (byte[])((SystemDBData)data).value;
                            Image image = null;
                            using (MemoryStream ms = new MemoryStream(imageData))
                            using (Image loaded = Image.FromStream(ms))
                            {
                                // The decoded image is copied into a new Bitmap so it no longer
                                // depends on the memory stream, which GDI+ would otherwise need to
                                // keep open for the image's lifetime.
                                image = new Bitmap(loaded);
                            }

                            pbCustomerPicture.Image = image;
                            // currentImgBytes gets its own copy of the bytes, so later changes to
                            // the array inside the data entry do not alter it.
                            currentImgBytes = new byte[imageData.Length];
                            Array.Copy(imageData, currentImgBytes, imageData.Length);
                            // usingPlaceholderImage marks that a real picture is shown; the catch
                            // and null branches set it back to true together with clearing
                            // currentImgBytes.
                            usingPlaceholderImage = false;
                        }
                        catch (Exception ex)
                        {
                            // On a decode failure the placeholder bitmap from SVGImporter is
                            // shown, and currentImgBytes is cleared so no picture bytes remain
                            // from this entry.
                            pbCustomerPicture.Image = SVGImporter.GetBitmap(Properties.Resources.person_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, pbCustomerPicture.Height);
                            currentImgBytes = null;
                            usingPlaceholderImage = true;
                        }
                        break;
                    }
                    else
                    {
                        pbCustomerPicture.Image = SVGImporter.GetBitmap(Properties.Resources.person_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, pbCustomerPicture.Height);
                        currentImgBytes = null;
                        usingPlaceholderImage = true;
                        break;
                    }
                }
            }
            // In create mode a missing entry leaves the picture as it was; in edit mode the
            // placeholder replaces any picture from a previous customer.
            if (!sysImageFound && mode == MODE.EDIT)
            {
                pbCustomerPicture.Image = SVGImporter.GetBitmap(Properties.Resources.person_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, pbCustomerPicture.Height);
                currentImgBytes = null;
                usingPlaceholderImage = true;
            }

            // The signature is decoded the same way as the picture, but failure or a null value
            // just clears the picture box.
            foreach (object data in customerData) //Signature
            {
                if (data is SystemDBData tempData && ((SystemDBData)data).column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_signature)
                {
                    if (((SystemDBData)data).value != null)
                    {
                        try
                        {
                            // Same stream-independent copy as for the customer picture; the
                            // signature has no byte copy or placeholder flag.
                            byte[] imageData = (byte[])((SystemDBData)data).value;
                            Image image = null;
                            using (MemoryStream ms = new MemoryStream(imageData))
                            using (Image loaded = Image.FromStream(ms))
                            {
                                image = new Bitmap(loaded);
                            }

                            pbSignature.Image = image;
                        }
                        catch (Exception ex)
                        {
                            pbSignature.Image = null;
                        }
                        break;
                    }
                    else
                    {
                        pbSignature.Image = null;
                        break;
                    }
                }
            }
            if (!sysImageFound && mode == MODE.EDIT)
            {
                pbSignature.Image = null;
            }

            //Gallery images
            foreach (object obj in savedCustomerData)
            {
                //gets all image columns
                if (obj is CustomerDBData dbCol && ((CustomerDBData)obj).column.type == DRAROTIA.Core.Enums.DB_DataType.Image)
                {
                    // Each image column is matched to its gallery tab by the page Name set in
                    // InitTabPages; the system picture column has no tab and is skipped by this
                    // search.
                    string columnName = ((CustomerDBData)obj).column.name;
                    foreach (TabPage tabPage in tabControl1.TabPages)
                    {
                        if (tabPage.Name.Equals(columnName))
                        {
                            // Relies on the tab page, panel, picture box nesting created in
                            // InitTabPages.
                            PictureBox pb = (PictureBox)tabPage.Controls[0].Controls[0]; //tabpage-> panel -> picturebox
                            // A null value or bytes that fail to decode leave the gallery picture
                            // empty instead of keeping the previous customer's image.
                            if (((CustomerDBData)obj).value != null)
                            {
                                try
                                {
                                    byte[] imageData = (byte[])((CustomerDBData)obj).value;
                                    Image image = null;
                                    using (MemoryStream ms = new MemoryStream(imageData))
                                    using (Image loaded = Image.FromStream(ms))
                                    {
                                        image = new Bitmap(loaded);
                                    }

                                    pb.Image = image;
                                }
                                catch (Exception ex)
                                {
                                    pb.Image = null;
                                }
                            }
                            else
                            {
                                pb.Image = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens fresh database connections and rebuilds every field list; exceptions after the
        /// connections are made are swallowed by the outer catch, so a failure leaves the lists
        /// only partly filled.
        /// </summary>
        private void InitCustomerTableData()
        {
            config = ConfigWrapper.GetConfigData();
            DisconnectDB();
            customerDB = new DatabaseWrapper(config.customerDBConfig);
            customerDB.Connect();
            systemDB = new DatabaseWrapper(config.systemDBConfig);
            systemDB.Connect();

            List<ScriptButtonConfig> scriptButtons = systemDB.GetScriptButtons();
            InitMagicButtons(scriptButtons);

            // allFields holds every customer column plus the system fields other than signature,
            // while displayedFields holds only what the form shows, in display order.
            displayedFields = new List<object>();
            allFields = new List<object>();

            currentCustomerFields = new List<CustomerField>();
            allCustomerFields = new List<CustomerField>();
            List<SystemField> currentSystemFields = new List<SystemField>();
            List<CustomerField> tempCustomerColumns = new List<CustomerField>();
            List<string> visibleColumns = new List<string>();
            
            try
            {
                visibleColumns = systemDB.GetVisibleColumns();
                tempCustomerColumns = customerDB.GetCustomerColumns(config.customerTable, false, "");
                currentSystemFields = systemDB.GetSystemFields();
                
                columnConfigs = systemDB.GetColumnConfigurations(); //gets column configs before matching columns, so matchColumns function can order column-list according to db settings
                DatabaseWrapper.MatchColumnConfigs(columnConfigs, ref tempCustomerColumns, ref currentSystemFields);

                //gets values of all columns for db dropdowns
                for (int i = 0; i < tempCustomerColumns.Count; i++)
                {
                    CustomerField column = tempCustomerColumns[i];
                    customerDB.GetDBDropdownValues(ref column);                    
                }

                //adds every column to allFields and allCustomerFields
                foreach (var item in tempCustomerColumns)
                {
                    allFields.Add(item);
                    allCustomerFields.Add(item);
                }

                foreach (var item in currentSystemFields)
                {
                    // The signature system field is never added to allFields or displayedFields;
                    // it is shown only through pbSignature.
                    if (item.systemField != DRAROTIA.Core.Enums.ESystemField.sys_signature)
                        allFields.Add(item);
                }

                //if there are no "visible-columns" defined, make all columns visible
                if (visibleColumns.Count == 0)
                {
                    currentCustomerFields = tempCustomerColumns;
                }
                //if there ARE defined "visible-columns", adds only the columns defined as visible to the currentCustomerFields list
                else
                {
                    // With a visible list, its order decides the order of currentCustomerFields,
                    // and names with no matching column are skipped; for example ["lastName",
                    // "sys_mail"] keeps only lastName among customer columns and only sys_mail
                    // among system fields.
                    foreach (string item in visibleColumns)
                    {
                        foreach (CustomerField item2 in tempCustomerColumns)
                            if (item.Equals(item2.name))
                            {
                                currentCustomerFields.Add(item2);
                                break;
                            }
                    }

                    //removes system fields that are not defined as visible
                    for (int i = currentSystemFields.Count - 1; i >= 0; i--)
                    {
                        bool isVisible = false;
                        foreach(string item in visibleColumns)
                        {
                            if (item.Equals(currentSystemFields[i].systemField.ToString()))
                            {
                                isVisible = true;
                                break;
                            }
                        }

                        if (!isVisible)
                            currentSystemFields.RemoveAt(i);
                    }
                }

                //adds all visible system fields to displayedFields
                foreach (var item in currentSystemFields)
                {
                    if (item.systemField != DRAROTIA.Core.Enums.ESystemField.sys_signature)
                        displayedFields.Add(item); //add all visible system fields to list
                }

                //Adds all columns
                foreach (CustomerField item in currentCustomerFields)
                {
                    displayedFields.Add(item);
                }

                //Add all image columns
                foreach (CustomerField item in tempCustomerColumns)
                {
                    if (item.type == DRAROTIA.Core.Enums.DB_DataType.Image)
                    {
                        try
                        {
                            bool colExists = false;
                            foreach (var item2 in displayedFields.Where(x => x is CustomerField))
                            {
                                if (item.name.Equals(((CustomerField)item2).name))
                                {
                                    colExists = true;
                                    break;
                                }
                            }

                            if (!colExists)
                                displayedFields.Add(item);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }

                try
                {
                    // The user's saved order is applied by name: saved entries are sorted by
                    // displayedIndex and each is replaced by the first displayed field with the
                    // same name, and saved names that match nothing are dropped.
                    UserCustomSettings settings = systemDB.GetUserCustomSettings(frmMainApp.GetCurrentUser().userId);
                    settings.savedOrder = settings.savedOrder.OrderBy(x => x.displayedIndex).ToList();
                    List<object> tempDisplayedList = new List<object>();
                    foreach (var elem in settings.savedOrder)
                    {
                        // A field's name for matching is the column name for customer fields and
                        // the enum name for system fields, the same rule used in the loop below.
                        var elem2 = displayedFields
                                 .Where(item => (item is CustomerField ? ((CustomerField)item).name : ((SystemField)item).systemField.ToString()).Equals(elem.columnName))
                                 .ToList()
                                 .FirstOrDefault();
                        if (elem2 != null)
                        {
                            tempDisplayedList.Add(elem2);
                        }
                    }

                    //adds all fields that didnt have a save value in the db
                    foreach (var item in displayedFields)
                    {
                        string itemName = (item is CustomerField) ? ((CustomerField)item).name : ((SystemField)item).systemField.ToString();
                        bool exists = false;
                        foreach (var item2 in tempDisplayedList)
                        {
                            string item2Name = (item2 is CustomerField) ? ((CustomerField)item2).name : ((SystemField)item2).systemField.ToString();
                            if (itemName.Equals(item2Name))
                            {
                                exists = true; 
                                break;
                            }
                        }
                        if(!exists)
                            tempDisplayedList.Add(item);
                    }

                    displayedFields = tempDisplayedList;
                }
                catch (Exception ex) { };

                // Seeds one empty value entry per displayed field, in display order, appending to
                // whatever savedCustomerData already holds.
                foreach (var item in displayedFields)
                {
                    if (item is CustomerField)
                    {
                        CustomerDBData tempData = new CustomerDBData();
                        tempData.column = (CustomerField)item;
                        savedCustomerData.Add(tempData);
                    }
                    else
                    {
                        SystemDBData tempData = new SystemDBData();
                        tempData.column = (SystemField)item;
                        savedCustomerData.Add(tempData);
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Switches the control to edit mode before loading table data; the mode must be set first
        /// because FillControlsWithValues checks it.
        /// </summary>
        public void initEditControl()
        {
            mode = MODE.EDIT;
            InitCustomerTableData();

            pnPicture.Visible = true;
            pnData.Visible = true;
            pnCardType.Visible = true;

            this.Update();
        }

        /// <summary>
        /// Resets the control for entering a new customer; fromPageInfo reuses the field lists from
        /// an earlier load instead of querying the databases again.
        /// </summary>
        public void InitUserControl(bool fromPageInfo = false)
        {
            PhotoEditedCalled = false;
            mode = MODE.CREATE;

            pnCardType.Visible = false;
            btnPrintData.Enabled = false;
            btnEncode.Enabled = false;
            pnSave.Enabled = false;
            // Inputs stay disabled until something marks the control as being edited.
            isInEdit = false;

            ResetAllInput();

            // A new, empty value list replaces the previous one, so nothing from an earlier
            // customer survives into the new entry.
            savedCustomerData = new List<object>();

            currentSelectedDataset = null;
            currentID = "";
            customerIDList = new List<string>();


            if (!fromPageInfo)
            {
                InitCustomerTableData(); //from database
            }
            else//when changing between pages
            {
                // The typed values need an empty entry for each displayed field, as the load
                // above adds them.
                foreach (var item in displayedFields)
                    savedCustomerData.Add(item is CustomerField ? (object)new CustomerDBData() { column = (CustomerField)item } : new SystemDBData() { column = (SystemField)item });
                // On a page change the layout, prio fields and card ID state are rebuilt here,
                // since InitCustomerTableData is skipped.
                InitLayoutData();
                InitPrioFields();
                SetCardIdEnabledState();
            }
            // The page navigation is hidden while a new customer is being entered, and the add new
            // action is shown instead.
            ucPageInfoDockLeft1.SetPageNavVisibility(false);
            ucPageInfoDockLeft1.SetAddNewVisible(true);

            //Empty image
            pbCustomerPicture.Tag = DRAROTIA.Core.Enums.RequiredCustomerFields.customerImage.ToString(); ;
            // The placeholder picture and cleared byte array mean no picture bytes belong to the
            // new customer yet.
            usingPlaceholderImage = true;
            pbCustomerPicture.Image = SVGImporter.GetBitmap(Properties.Resources.person_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, pbCustomerPicture.Height);
            pbSignature.Image = null;
            currentImgBytes = null;

            //Gallery tabs
            InitTabPages();

            // The layout combobox is filled before an index is selected below.
            InitLayoutsCombobox();
            SetGetCardIDVisibility();
            // With a default card type configured, its name is looked up by id and selected; if
            // the name is missing from the combobox, FindStringExact returns -1 and index 0 is
            // used.
            if (frmMainApp.GetSysConfig().useDefaultCardtype)
            {
                string name = "";
                foreach (IDO360_CardType item in layouts)
                {
                    if (item.cardTypeId == frmMainApp.GetSysConfig().defaultCardtypeId)
                    {
                        name = item.name;
                        break;
                    }
                }

                // An empty name means no layout has the default id, so the first entry is selected
                // instead.
                if (!string.IsNullOrEmpty(name))
                {
                    cbLayoutNames.SelectedIndex = cbLayoutNames.FindStringExact(name) == -1 ? 0 : cbLayoutNames.FindStringExact(name);
                    // After the default layout is selected, saving is disabled again and the
                    // control is marked as not being edited.
                    pnSave.Enabled = false;
                    isInEdit = false;
                }
                else
                    cbLayoutNames.SelectedIndex = 0;
            } 
            else
            {
                // Without a default card type the first entry is selected and a blank layout is
                // shown.
                cbLayoutNames.SelectedIndex = 0;
                DisplayBlankLayout();
            }
            pnPicture.Visible = true;
            pnData.Visible = true;
            pnCardType.Visible = true;
            // These buttons are assigned last, so they are disabled when the method returns,
            // whatever happened during layout selection.
            btnPrintData.Enabled = false;
            btnEncode.Enabled = false;
            btnOnlinePicture.Enabled = false;
            btnWallet.Enabled = false;
        }

        /// <summary>
        /// SaveCustomerColValues(false) runs before InitLayoutData and InitPrioFields; keep this
        /// order so the save reads the input controls that exist before the rebuild.
        /// </summary>
        private void InitInputFields()
        {
            SaveCustomerColValues(false);
            InitLayoutData();
            InitPrioFields();
        }

        /// <summary>
        /// Returns an empty string when the lookup throws, so callers get a name or empty text but
        /// never an exception.
        /// </summary>
        private string GetUserName(int id)
        {
            string userName = "";

            try
            {
                userName = systemDB.GetUserName(id);
            }
            catch (Exception)
            {
            }

            return userName;
        }

        /// <summary>
        /// Appends a new entry for a field that has none yet, converting the text the same way
        /// InsertCarddataValues does.
        /// </summary>
        private void InsertNewFieldToSavedCustomerData(object tempCol, string val)
        {
            if (tempCol is CustomerField)
            {
                CustomerDBData tempData = new CustomerDBData();
                tempData.column = (CustomerField)tempCol;

                // Empty or null text is stored as null rather than an empty string.
                if (string.IsNullOrEmpty(val))
                    tempData.value = null;
                else if (tempData.column.type == DRAROTIA.Core.Enums.DB_DataType.Boolean)
                {
                    // The check is case-sensitive: "1" and "True" give true, while any other text,
                    // including "true", gives false.
                    if (val.Equals("1") || val.Equals("True"))
                        tempData.value = true;
                    else
                        tempData.value = false;
                }
                else if (tempData.column.type == DRAROTIA.Core.Enums.DB_DataType.Date)
                {
                    try
                    {
                        // DateTime.Parse uses the current culture; text it cannot parse is kept as
                        // the raw string instead of failing.
                        DateTime dt = DateTime.Parse(val);
                        tempData.value = dt;
                    }
                    catch (Exception ex)
                    {
                        tempData.value = val;
                    }
                }
                else
                    tempData.value = val;

                savedCustomerData.Add(tempData);
            }
            else if (tempCol is SystemField)
            {
                SystemDBData tempData = new SystemDBData();
                tempData.column = (SystemField)tempCol;

                if (tempData.column.systemField == ((SystemField)tempCol).systemField)
                {
                    // Only the mail, card ID and expiry date system fields are stored; any other
                    // system field is silently not added.
                    if (tempData.column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_mail ||
                        tempData.column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_cardId ||
                        tempData.column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_expiryDate)
                    {
                        if (string.IsNullOrEmpty(val))
                        {
                            tempData.value = null;
                            tempData.displayValue = "";
                        }
                        else
                        {
                            tempData.value = val;
                            tempData.displayValue = val;
                        }

                        // For the expiry date a parsed DateTime replaces the string value, while
                        // displayValue keeps the typed text.
                        if (tempData.column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_expiryDate && !string.IsNullOrEmpty(val))
                        {
                            try
                            {
                                DateTime dt = DateTime.Parse(val);
                                tempData.value = dt;
                            }
                            catch (Exception ex)
                            {
                                tempData.value = val;
                            }
                        }

                        savedCustomerData.Add(tempData);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the existing entry for a field and returns true, or returns false when no
        /// matching entry is updated.
        /// </summary>
        private bool InsertCarddataValues(object tempCol, string val)
        {
            bool found = false;
            // Scans from the end, so when a column appears more than once, the last entry is the
            // one that gets updated.
            for (int j = savedCustomerData.Count - 1; j >= 0; j--)
            {
                if (savedCustomerData[j] is CustomerDBData && tempCol is CustomerField && ((CustomerDBData)savedCustomerData[j]).column.name.Equals(((CustomerField)tempCol).name))
                {
                    // Same conversions as in InsertNewFieldToSavedCustomerData: empty becomes
                    // null, booleans accept only "1" or "True", and unparsable dates stay as text.
                    if (string.IsNullOrEmpty(val))
                        ((CustomerDBData)savedCustomerData[j]).value = null;
                    else if (((CustomerField)tempCol).type == DRAROTIA.Core.Enums.DB_DataType.Boolean)
                    {
                        if (val.Equals("1") || val.Equals("True"))
                            ((CustomerDBData)savedCustomerData[j]).value = true;
                        else
                            ((CustomerDBData)savedCustomerData[j]).value = false;
                    }
                    else if (((CustomerField)tempCol).type == DRAROTIA.Core.Enums.DB_DataType.Date) {
                        try
                        {
                            DateTime dt = DateTime.Parse(val);
                            ((CustomerDBData)savedCustomerData[j]).value = dt;
                        }
                        catch (Exception ex)
                        {
                            ((CustomerDBData)savedCustomerData[j]).value = val;
                        }
                    }
                    else
                        ((CustomerDBData)savedCustomerData[j]).value = val;

                    found = true;
                    break;
                }
                else if (savedCustomerData[j] is SystemDBData && tempCol is SystemField && ((SystemDBData)savedCustomerData[j]).column.systemField == ((SystemField)tempCol).systemField)
                {
                    // A matching system field that is not mail, card ID or expiry date is not
                    // updated and does not set found; the scan goes on to earlier entries and,
                    // unless another matches, the method returns false.
                    if (((SystemDBData)savedCustomerData[j]).column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_mail ||
                       ((SystemDBData)savedCustomerData[j]).column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_cardId ||
                       ((SystemDBData)savedCustomerData[j]).column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_expiryDate)
                    {
                        if (string.IsNullOrEmpty(val))
                        {
                            ((SystemDBData)savedCustomerData[j]).value = null;
                            ((SystemDBData)savedCustomerData[j]).displayValue = "";
                        }
                        else
                        {
                            ((SystemDBData)savedCustomerData[j]).value = val;
                            ((SystemDBData)savedCustomerData[j]).displayValue = val;
                        }
                        // The expiry date gets a parsed DateTime as its value and keeps the raw
                        // text as displayValue, mirroring the insert method.
                        if (((SystemDBData)savedCustomerData[j]).column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_expiryDate && !string.IsNullOrEmpty(val))
                        {
                            try
                            {
                                DateTime dt = DateTime.Parse(val);
                                ((SystemDBData)savedCustomerData[j]).value = dt;
                            }
                            catch (Exception ex)
                            {
                                ((SystemDBData)savedCustomerData[j]).value = val;
                            }
                        }
                    
                        found = true;
                        break;
                    }
                }
            }
            // False tells the caller that no entry was updated, for example when the field has no
            // entry yet.
            return found;
        }
    }
}
