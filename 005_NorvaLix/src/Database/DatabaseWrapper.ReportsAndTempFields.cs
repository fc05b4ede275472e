/*
 * Moves values between the system-field entries and the customer columns of a customer record. It
 * also applies the current user's role rules for visibility, blocking and required fields,
 * converts dropdown values between stored and displayed text, and reads and writes print reports
 * and temp fields through `this.database`. Most instance methods open the connection, run their
 * SQL and close it again. GetDBDropdownValues and GetTempFieldsForLayout open it only when it is
 * not already open. MapCustomerIDs, HasPrintedDate and the private temp-field helpers never open
 * it, so the caller must have done so. Many methods catch every exception and return a default, so
 * a failure often shows up only as a false, empty or unchanged result.
 */
using DRAROTIA.Core;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using DRAROTIA.Core.SystemFields;
using NorvaLix.src.Configuration;
using NorvaLix.src.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorvaLix.src.Database
{
    public partial class DatabaseWrapper
    {
        /// <summary>
        /// Copies the value of each sys_cardId system entry that has a mapping into the customer
        /// column whose name equals its mapToColumn. Date and time columns receive the raw object
        /// and every other type receives its ToString text, with null kept as null. Any exception,
        /// even one raised while walking the lists, is swallowed, so values already copied stay in
        /// place and the rest are skipped.
        /// </summary>
        public static void MapCardId(ref CCustomerData data)
        {
            try
            {
                foreach (SystemDBData systemDBData in from x in data.systemDataList
                                                      where x.column.systemField == ESystemField.sys_cardId
                                                      select x)
                {
                    // The ternary turns a null mapToColumn into "", so this condition passes only
                    // when the mapping name is neither null nor empty.
                    if (!(string.IsNullOrEmpty(systemDBData.column.configuration.mapToColumn) ? "" : systemDBData.column.configuration.mapToColumn).Equals(""))
                    {
                        foreach (CustomerDBData customerDBData in data.customerDataList)
                        {
                            if (customerDBData.column.name.Equals(systemDBData.column.configuration.mapToColumn))
                            {
                                try
                                {
                                    // Date and time columns keep the original object so its type
                                    // survives. Other types get text, so a boxed int 12345 becomes
                                    // "12345".
                                    if (customerDBData.column.type == DB_DataType.COLUMN_TYPE_DATE || customerDBData.column.type == DB_DataType.COLUMN_TYPE_TIME)
                                    {
                                        customerDBData.value = systemDBData.value;
                                    }
                                    else
                                    {
                                        customerDBData.value = ((systemDBData.value == null) ? null : systemDBData.value.ToString());
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                // Only the first customer column with the matching name is
                                // written; any later column with the same name keeps its value.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Walks every system entry that has a mapping and picks the copy rule by its field. Most
        /// groups push the system value or its display text into the mapped customer column.
        /// FORMAT, LANGUAGE and SCHEMA go the other way and pull the customer column's text into
        /// the system entry. Fields with no case are left alone. Unlike MapCardId, this method has
        /// no outer try, so an exception raised while walking the lists reaches the caller.
        /// </summary>
        public static void MapCustomerToSystemAtUpdate(ref CCustomerData data)
        {
            foreach (SystemDBData systemDBData in data.systemDataList)
            {
                // Same null-or-empty mapping test as in MapCardId: entries without a mapping
                // column are skipped entirely.
                if (!(string.IsNullOrEmpty(systemDBData.column.configuration.mapToColumn) ? "" : systemDBData.column.configuration.mapToColumn).Equals(""))
                {
                    switch (systemDBData.column.systemField)
                    {
                        // Card id and printer entries use the MapCardId rule: date and time
                        // columns get the raw value, other columns get ToString text or null.
                        case ESystemField.sys_cardId:
                        case ESystemField.SYSTEM_FIELD_PRINTER:
                            foreach (CustomerDBData customerDBData in data.customerDataList)
                            {
                                if (customerDBData.column.name.Equals(systemDBData.column.configuration.mapToColumn))
                                {
                                    try
                                    {
                                        if (customerDBData.column.type == DB_DataType.COLUMN_TYPE_DATE || customerDBData.column.type == DB_DataType.COLUMN_TYPE_TIME)
                                        {
                                            customerDBData.value = systemDBData.value;
                                        }
                                        else
                                        {
                                            customerDBData.value = ((systemDBData.value == null) ? null : systemDBData.value.ToString());
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    break;
                                }
                            }
                            // This break leaves the switch. The break inside the loop above only
                            // stops the column search.
                            break;
                        case ESystemField.sys_cardTypeId:
                            foreach (CustomerDBData customerDBData in data.customerDataList)
                            {
                                if (customerDBData.column.name.Equals(systemDBData.column.configuration.mapToColumn))
                                {
                                    // Date, time and choice columns store the numeric
                                    // data.cardtype itself. Other column types store the display
                                    // text, or null when cardtype is 0. For example, cardtype 3 in
                                    // a text column stores the entry's displayValue, while
                                    // cardtype 0 stores null.
                                    if (customerDBData.column.type == DB_DataType.COLUMN_TYPE_DATE || customerDBData.column.type == DB_DataType.COLUMN_TYPE_TIME || customerDBData.column.type == DB_DataType.COLUMN_TYPE_CHOICE)
                                    {
                                        customerDBData.value = data.cardtype;
                                        break;
                                    }
                                    customerDBData.value = ((data.cardtype == 0) ? null : systemDBData.displayValue);
                                    break;
                                }
                            }
                            break;
                        // Save-tag and bon-card entries write the raw value to a checkbox column,
                        // and the display text to any other column type unless the raw value is
                        // null.
                        case ESystemField.SYSTEM_FIELD_SAVE_TAG:
                        case ESystemField.SYSTEM_FIELD_BON_CARD:
                            foreach (CustomerDBData customerDBData in data.customerDataList)
                            {
                                if (customerDBData.column.name.Equals(systemDBData.column.configuration.mapToColumn))
                                {
                                    if (customerDBData.column.type == DB_DataType.COLUMN_TYPE_CHECKBOX)
                                    {
                                        customerDBData.value = systemDBData.value;
                                        break;
                                    }
                                    customerDBData.value = ((systemDBData.value == null) ? null : systemDBData.displayValue);
                                    break;
                                }
                            }
                            break;
                        // The four date entries store the raw value only in date columns. Other
                        // column types get displayValue even when the raw value is null, which
                        // differs from the neighbouring cases.
                        case ESystemField.SYSTEM_FIELD_PRODUCTION_DATE:
                        case ESystemField.sys_printDateTime:
                        case ESystemField.SYSTEM_FIELD_ISSUE_DATE:
                        case ESystemField.sys_expiryDate:
                            foreach (CustomerDBData customerDBData in data.customerDataList)
                            {
                                if (customerDBData.column.name.Equals(systemDBData.column.configuration.mapToColumn))
                                {
                                    if (customerDBData.column.type == DB_DataType.COLUMN_TYPE_DATE)
                                    {
                                        customerDBData.value = systemDBData.value;
                                        break;
                                    }
                                    customerDBData.value = systemDBData.displayValue;
                                    break;
                                }
                            }
                            break;
                        // An image column receives the raw value object unchanged. Any other
                        // column type gets the display text, or null when the raw value is null.
                        case ESystemField.sys_pictureData:
                        case ESystemField.sys_signature:
                        case ESystemField.SYSTEM_FIELD_COUNTRY:
                        case ESystemField.SYSTEM_FIELD_CUSTOMER_COUNTRY:
                        case ESystemField.SYSTEM_FIELD_CVV:
                        case ESystemField.SYSTEM_FIELD_KD_INVOICE:
                            foreach (CustomerDBData customerDBData in data.customerDataList)
                            {
                                if (customerDBData.column.name.Equals(systemDBData.column.configuration.mapToColumn))
                                {
                                    if (customerDBData.column.type == DB_DataType.COLUMN_TYPE_IMAGE)
                                    {
                                        customerDBData.value = systemDBData.value;
                                        break;
                                    }
                                    customerDBData.value = ((systemDBData.value == null) ? null : systemDBData.displayValue);
                                    break;
                                }
                            }
                            break;
                        // Reverse direction. The customer column is the source and the system
                        // entry is the target.
                        case ESystemField.SYSTEM_FIELD_FORMAT:
                        case ESystemField.SYSTEM_FIELD_LANGUAGE:
                        case ESystemField.SYSTEM_FIELD_SCHEMA:
                            foreach (CustomerDBData customerDBData in data.customerDataList)
                            {
                                if (customerDBData.column.name.Equals(systemDBData.column.configuration.mapToColumn))
                                {
                                    try
                                    {
                                        // A customer value that is not a string, or is an empty
                                        // string, becomes "" for display and null for the value.
                                        // For example, "abc" sets both to "abc", while "" or a
                                        // boxed number sets displayValue to "" and value to null.
                                        systemDBData.displayValue = (string.IsNullOrEmpty(customerDBData.value as string) ? "" : (customerDBData.value as string));
                                        try
                                        {
                                            systemDBData.value = ((string.IsNullOrEmpty(systemDBData.displayValue) ? null : systemDBData.displayValue));
                                        }
                                        catch (Exception)
                                        {
                                            systemDBData.value = null;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    break;
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the mapToColumn of the first system entry whose field matches. The result is ""
        /// when no entry matches, and null when the matching entry's mapping is null.
        /// </summary>
        public static string GetMappingColumnName(CCustomerData data, ESystemField field)
        {
            string result = "";
            foreach (SystemDBData systemDBData in data.systemDataList)
            {
                if (systemDBData.column.systemField == field)
                {
                    result = systemDBData.column.configuration.mapToColumn;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the card-type display text, or the raw value for date columns, into the mapped
        /// customer column. Unlike the sys_cardTypeId case in MapCustomerToSystemAtUpdate, there is
        /// no special case for choice columns or cardtype 0. The method returns true if at least
        /// one column was written. Every sys_cardTypeId entry is processed, not only the first.
        /// </summary>
        public static bool MapCardtypeToCustomer(ref CCustomerData data)
        {
            bool result = false;
            foreach (SystemDBData systemDBData in data.systemDataList)
            {
                if (!(string.IsNullOrEmpty(systemDBData.column.configuration.mapToColumn) ? "" : systemDBData.column.configuration.mapToColumn).Equals("") && systemDBData.column.systemField == ESystemField.sys_cardTypeId)
                {
                    foreach (CustomerDBData customerDBData in data.customerDataList)
                    {
                        if (customerDBData.column.name.Equals(systemDBData.column.configuration.mapToColumn))
                        {
                            if (customerDBData.column.type == DB_DataType.COLUMN_TYPE_DATE)
                            {
                                customerDBData.value = systemDBData.value;
                            }
                            else
                            {
                                customerDBData.value = systemDBData.displayValue;
                            }
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes every row of the protocol table under the schema prefix. On an exception it
        /// still disconnects, logs an error entry and returns false.
        /// </summary>
        public bool ClearProtocolTable()
        {
            bool result;
            try
            {
                string query = string.Format("DELETE FROM {0}{1};", this.GetSchemaName(), DB_Tables.PROTOCOL);
                this.database.Connect();
                this.database.ExecuteSQLQuery(query);
                this.database.Disconnect();
                result = true;
            }
            catch (Exception)
            {
                this.database.Disconnect();
                ErrorLog.CreateEntry("Database", "Clearing Protocol failed", LogType.ERROR);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Only fields in DBVALUES dropdown mode are filled. The values read from the database are
        /// merged into DropDownValues, matched by databaseValue, so existing entries and their
        /// display texts are kept. The displayed text of every entry is then appended to
        /// DisplayedValues, which is not cleared here, and that list is sorted.
        /// </summary>
        public void GetDBDropdownValues(ref CustomerField field)
        {
            if (field.configuration.AdvancedDropdownConfig.Mode != DropdownMode.DBVALUES)
            {
                return;
            }
            // Remembers whether this call opened the connection, so that it closes only a
            // connection it opened itself and leaves a caller's open connection alone.
            bool openedHere = false;
            if (!this.database.isConnected())
            {
                openedHere = true;
                this.database.Connect();
            }
            List<string> dbdropdownValues = this.database.GetDBDropdownValues(ref field);
            if (openedHere)
            {
                this.database.Disconnect();
            }
            try
            {
                foreach (string dbvalue in dbdropdownValues)
                {
                    bool alreadyListed = false;
                    // A value already present with the same databaseValue is skipped, so a
                    // database value is never added twice within one call.
                    foreach (DropDownValue dropDownValue in field.configuration.AdvancedDropdownConfig.DropDownValues)
                    {
                        if (dropDownValue.databaseValue.Equals(dbvalue))
                        {
                            alreadyListed = true;
                            break;
                        }
                    }
                    if (!alreadyListed)
                    {
                        field.configuration.AdvancedDropdownConfig.DropDownValues.Add(new DropDownValue
                        {
                            databaseValue = dbvalue
                        });
                    }
                }
                using (List<DropDownValue>.Enumerator enumerator2 = field.configuration.AdvancedDropdownConfig.DropDownValues.GetEnumerator())
                {
                    while (enumerator2.MoveNext())
                    {
                        DropDownValue val = enumerator2.Current;
                        // Entries with an empty databaseValue produce no displayed text. Otherwise
                        // the displayed text falls back to the database value, so an entry with
                        // databaseValue "A" and no displayedValue is listed as "A".
                        if (!string.IsNullOrEmpty(val.databaseValue))
                        {
                            if (!string.IsNullOrEmpty(val.displayedValue))
                            {
                                field.configuration.AdvancedDropdownConfig.DisplayedValues.Add(val.displayedValue);
                            }
                            else
                            {
                                field.configuration.AdvancedDropdownConfig.DisplayedValues.Add(val.databaseValue);
                            }
                        }
                    }
                }
                if (field.configuration.AdvancedDropdownConfig.DisplayedValues.Count > 0)
                {
                    // OrderBy uses the default string comparer and builds a new list, which
                    // replaces the old DisplayedValues list object.
                    field.configuration.AdvancedDropdownConfig.DisplayedValues = field.configuration.AdvancedDropdownConfig.DisplayedValues.OrderBy((string x) => x).ToList<string>();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Finds the first sys_cardTypeId field with a non-empty mapping, stores its column name in
        /// `column` and returns true. When there is none, `column` is left as passed in and the
        /// result is false.
        /// </summary>
        public static bool UseCustomerCardtypeValue(List<SystemField> systemFields, ref string column)
        {
            bool result = false;
            foreach (SystemField systemField in systemFields)
            {
                if (systemField.systemField == ESystemField.sys_cardTypeId && !(string.IsNullOrEmpty(systemField.configuration.mapToColumn) ? "" : systemField.configuration.mapToColumn).Equals(""))
                {
                    result = true;
                    column = systemField.configuration.mapToColumn;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Resolves a card type given either as a numeric id or as a name, and returns 0 when
        /// nothing matches. Text that parses as an int is looked up only by id, so "5" returns 5
        /// only if some card type has id 5, otherwise 0, and is never tried as a name. Other text
        /// must equal a card type's name exactly, including case.
        /// </summary>
        public static int GetCardtypeFromString(List<IDO360_CardType> cards, string cardType)
        {
            int result = 0;
            try
            {
                int num = 0;
                if (!int.TryParse(cardType, out num))
                {
                    foreach (IDO360_CardType idocardType in cards)
                    {
                        if (idocardType.name.Equals(cardType))
                        {
                            result = idocardType.cardTypeId;
                            break;
                        }
                    }
                }
                else
                {
                    foreach (IDO360_CardType idocardType2 in cards)
                    {
                        if (idocardType2.cardTypeId == num)
                        {
                            result = idocardType2.cardTypeId;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // If the lookup throws, for example because a card type has a null name, the name
                // search is repeated here. An exception in this repeat is not caught.
                foreach (IDO360_CardType idocardType3 in cards)
                {
                    if (idocardType3.name.Equals(cardType))
                    {
                        result = idocardType3.cardTypeId;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns an extra WHERE condition with a leading " AND " when the isBcom flag of the
        /// extra-table configuration is set, and "" otherwise, so it can be appended directly after
        /// an existing condition.
        /// </summary>
        public static string GetObsaviaString()
        {
            string result = "";
            if (frmMainApp.GetSysConfig().extraTableConfig.isBcom)
            {
                result = " AND record_status ='A'";
            }
            return result;
        }

        /// <summary>
        /// Same condition as GetObsaviaString but without " AND ", for use as the first or only
        /// condition.
        /// </summary>
        public static string GetObsaviaStatement()
        {
            string result = "";
            if (frmMainApp.GetSysConfig().extraTableConfig.isBcom)
            {
                result = "record_status ='A'";
            }
            return result;
        }

        /// <summary>
        /// Reads the schema name from the system configuration's extra-table section, not from
        /// dBConfiguration as the private GetSchemaName does, and it does not special-case Access.
        /// </summary>
        public static string GetShemaName()
        {
            return frmMainApp.GetSysConfig().extraTableConfig.schemaName;
        }

        /// <summary>
        /// Inserts one customer-data row per ID, pairing the active table id with that ID. A null
        /// ID is stored as an empty string. The method neither connects nor disconnects, so the
        /// connection must already be open.
        /// </summary>
        public void MapCustomerIDs(List<string> IDs)
        {
            int activeTableID = frmMainApp.GetSysConfig().activeTableID;
            string text = "";
            foreach (string text2 in IDs)
            {
                text = string.Format("insert into {0} ({1}, {2}) ", DB_Tables.CUSTOMER_DATA, CustomerTableReference.CUSTOMER_MAPPING_ID, CustomerTableReference.CUSTOMER_TABLE_ID) + string.Format("values ({0},'{1}');", activeTableID, DatabaseWrapper.EscStr(text2 ?? ""));
                this.database.ExecuteSQLQuery(text);
            }
        }

        /// <summary>
        /// Looks up the report id by exact name. The report counts as existing only when
        /// SingleSelect returns exactly one value and that value is not null.
        /// </summary>
        private bool ReportExists(string name)
        {
            bool result = false;
            string text = string.Format("SELECT {0} FROM {1} ", TableReport.REPORT_ID, DB_Tables.REPORT) + string.Format("WHERE {0}='{1}';", TableReport.REPORT_NAME, DatabaseWrapper.EscStr(name));
            this.database.Connect();
            List<object> list = this.database.SingleSelect(text);
            this.database.Disconnect();
            if (list.Count == 1 && list[0] != null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Refuses to save, returning false, when a report with the same name already exists. This
        /// keeps report names unique among reports saved through this method. Otherwise the store
        /// call is made and the result is true.
        /// </summary>
        public bool SaveNewPrintReport(string content, string name)
        {
            bool result = true;
            if (this.ReportExists(name))
            {
                return false;
            }
            this.database.Connect();
            this.database.SaveNewPrintReport(content, name);
            this.database.Disconnect();
            return result;
        }

        public void UpdatePrintReport(PrintReport report)
        {
            this.database.Connect();
            this.database.UpdatePrintReport(report);
            this.database.Disconnect();
        }

        /// <summary>
        /// Returns the stored content of the report with this id, or "" when the select does not
        /// yield exactly one value or the content is null.
        /// </summary>
        public string GetReportFile(int id)
        {
            string result = "";
            string text = string.Format("SELECT {0} FROM {1} ", TableReport.REPORT_CONTENT, DB_Tables.REPORT) + string.Format("WHERE {0}={1};", TableReport.REPORT_ID, id);
            this.database.Connect();
            List<object> list = this.database.SingleSelect(text);
            if (list.Count == 1)
            {
                result = ((list[0] == null) ? "" : (list[0] as string));
            }
            this.database.Disconnect();
            return result;
        }

        /// <summary>
        /// Reads content and extra configuration in that column order and expects SingleSelect to
        /// return both. The configuration JSON becomes ReportOptions, and a null configuration
        /// gives default options. Through Newtonsoft, properties missing from the JSON keep their
        /// initializer defaults.
        /// </summary>
        public PrintReport GetPrintReport(int id)
        {
            PrintReport printReport = new PrintReport();
            string text = string.Format("SELECT {0},{1} FROM {2} WHERE {3}={4};", new object[]
            {
                TableReport.REPORT_CONTENT,
                TableReport.REPORT_EXTRA_CONFIG,
                DB_Tables.REPORT,
                TableReport.REPORT_ID,
                id
            });
            this.database.Connect();
            List<object> list = this.database.SingleSelect(text);
            this.database.Disconnect();
            // A null content column becomes "", matching the constructor default of PrintReport.
            printReport.content = ((list[0] == null) ? "" : (list[0] as string));
            if (list[1] != null)
            {
                printReport.options = JsonConvert.DeserializeObject<ReportOptions>(list[1] as string);
            }
            else
            {
                printReport.options = new ReportOptions();
            }
            return printReport;
        }

        /// <summary>
        /// Lists every report with id, name and options only. Content is not selected, so each
        /// report keeps the constructor's "" content; GetPrintReport fetches it.
        /// </summary>
        public List<PrintReport> GetPrintReports()
        {
            List<PrintReport> list = new List<PrintReport>();
            string text = string.Format("SELECT {0},{1},{2} FROM {3};", new object[]
            {
                TableReport.REPORT_ID,
                TableReport.REPORT_NAME,
                TableReport.REPORT_EXTRA_CONFIG,
                DB_Tables.REPORT
            });
            this.database.Connect();
            List<List<object>> list2 = this.database.Select(text);
            this.database.Disconnect();
            foreach (List<object> list3 in list2)
            {
                PrintReport printReport = new PrintReport();
                // The cast requires the id column to arrive boxed as an int, otherwise it throws
                // and the whole list fails.
                printReport.id = (int)list3[0];
                printReport.name = (list3[1] as string);
                try
                {
                    // If the JSON cannot be parsed, the exception is swallowed and the report
                    // keeps the ReportOptions created by its property initializer.
                    if (list3[2] != null)
                    {
                        printReport.options = JsonConvert.DeserializeObject<ReportOptions>(list3[2] as string);
                    }
                    else
                    {
                        printReport.options = new ReportOptions();
                    }
                }
                catch (Exception)
                {
                }
                list.Add(printReport);
            }
            return list;
        }

        /// <summary>
        /// Deletes the report row with this id. Deleting an id that does not exist simply affects
        /// no rows.
        /// </summary>
        public void DeletePrintReport(int id)
        {
            string query = string.Format("DELETE FROM {0} WHERE {1}={2};", DB_Tables.REPORT, TableReport.REPORT_ID, id);
            this.database.Connect();
            this.database.ExecuteSQLQuery(query);
            this.database.Disconnect();
        }

        /// <summary>
        /// True when the customer row for the active table and this id has a non-null printed time.
        /// A missing row gives false. The connection must already be open.
        /// </summary>
        public bool HasPrintedDate(string id)
        {
            bool result = false;
            string text = string.Format("SELECT {0} ", RequiredCustomerFields.PRINTED_TIME) + string.Format("FROM {0} WHERE ", DB_Tables.CUSTOMER_DATA) + string.Format("({0}={1} ", CustomerTableReference.CUSTOMER_MAPPING_ID, frmMainApp.GetSysConfig().activeTableID) + string.Format("AND {0}='{1}');", CustomerTableReference.CUSTOMER_TABLE_ID, DatabaseWrapper.EscStr(id ?? ""));
            List<object> list = this.database.SingleSelect(text);
            if (list.Count == 1 && list[0] != null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Splits a semicolon-separated connection text into four parts and decrypts the fourth.
        /// For example, "h;p;u;x" gives h, p, u and Decrypt(x). Parts after the fourth are ignored.
        /// A null text, fewer than four parts or a failed decryption all lead to the fixed fallback
        /// list.
        /// </summary>
        public static List<string> GetUniC10Strings(string connection)
        {
            List<string> list = new List<string>();
            try
            {
                string[] array = connection.Split(new char[]
                {
                    ';'
                });
                list.Add(array[0]);
                list.Add(array[1]);
                list.Add(array[2]);
                list.Add(EncryptHelper.Decrypt(array[3]));
            }
            catch (Exception)
            {
                // A new list is built so that values added before the failure are discarded and
                // the result always has four entries.
                list = new List<string>();
                list.Add("");
                list.Add("3306");
                list.Add("root");
                list.Add("PASSWORD_PLACEHOLDER");
            }
            return list;
        }

        /// <summary>
        /// When the user's role overrides global visibility, the column is visible only if its name
        /// is in visibleFields, and the global flag is ignored. Otherwise the global flag decides.
        /// Any exception, such as a missing current user, yields false, which hides the column.
        /// </summary>
        public static bool CheckVisibleEnabled(string columnName, bool isVisibleGlobal)
        {
            bool result = false;
            try
            {
                IDO360_User currentUser = frmMainApp.GetCurrentUser();
                if (currentUser.userRole.overrideGlobalVisibleSettings)
                {
                    foreach (string visibleField in currentUser.userRole.visibleFields)
                    {
                        if (visibleField.Equals(columnName))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    result = isVisibleGlobal;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Keeps only the columns whose name appears in visibleFields, with case-sensitive
        /// matching. The loop runs from the end so that RemoveAt never shifts an index still to be
        /// visited. If an exception occurs, the list stays partly filtered.
        /// </summary>
        public static void RemoveInvisibleColumns(ref List<CustomerField> customerColums, List<string> visibleFields)
        {
            try
            {
                for (int i = customerColums.Count - 1; i >= 0; i--)
                {
                    bool flag = false;
                    using (List<string>.Enumerator enumerator = visibleFields.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            if (enumerator.Current.Equals(customerColums[i].name))
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (!flag)
                    {
                        customerColums.RemoveAt(i);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same filtering as for customer columns, but a system field is matched by its enum member
        /// name from ToString, so visibleFields must hold those names.
        /// </summary>
        public static void RemoveInvisibleSystemFields(ref List<SystemField> systemFields, List<string> visibleFields)
        {
            try
            {
                for (int i = systemFields.Count - 1; i >= 0; i--)
                {
                    bool flag = false;
                    using (List<string>.Enumerator enumerator = visibleFields.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            if (enumerator.Current.Equals(systemFields[i].systemField.ToString()))
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (!flag)
                    {
                        systemFields.RemoveAt(i);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns false when the column must be blocked. For the UI check, a role with
        /// overrideGlobalSettings is judged only by blockedFields. Otherwise, without
        /// overrideGlobalUISettings, the column is enabled only if it is neither globally blocked
        /// nor globally read-only. With overrideGlobalUISettings, only blockedUIFields decide and
        /// both global flags are ignored. Outside the UI check, an overriding role uses
        /// blockedFields and any other role uses isBlockedGlobal. An exception leaves the default
        /// true.
        /// </summary>
        public static bool CheckColumnEnabled(string name, bool isBlockedGlobal, bool CheckForUI = false, bool UIReadonlyGlobal = false)
        {
            bool result = true;
            try
            {
                IDO360_User currentUser = frmMainApp.GetCurrentUser();
                if (CheckForUI)
                {
                    if (currentUser.userRole.overrideGlobalSettings)
                    {
                        if (currentUser.userRole.blockedFields.Contains(name))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!currentUser.userRole.overrideGlobalUISettings)
                        {
                            // Example: isBlockedGlobal false with UIReadonlyGlobal true gives
                            // false, so a globally read-only column is disabled in the UI but
                            // stays enabled for the non-UI check.
                            return !(isBlockedGlobal || UIReadonlyGlobal);
                        }
                        if (currentUser.userRole.blockedUIFields.Contains(name))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (currentUser.userRole.overrideGlobalSettings)
                    {
                        if (currentUser.userRole.blockedFields.Contains(name))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return !isBlockedGlobal;
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// A cardtype of 0 uses the plain isRequired flag. With isRequiredCardtype set, the column
        /// is required only for the listed card types and isRequired is ignored. For example, with
        /// the list [2, 4], card type 4 gives true and 3 gives false. Without that flag, isRequired
        /// decides. An exception gives false.
        /// </summary>
        public static bool CheckColumnRequired(int cardtype, ColumnConfiguration config)
        {
            bool result = false;
            try
            {
                if (cardtype == 0)
                {
                    return config.isRequired;
                }
                if (config.isRequiredCardtype)
                {
                    using (List<int>.Enumerator enumerator = config.requiredCardtypes.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            if (cardtype == enumerator.Current)
                            {
                                return true;
                            }
                        }
                        return result;
                    }
                }
                return config.isRequired;
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Translates a stored value into its dropdown display text. Null or empty values, and
        /// columns whose dropdown mode is DISABLED, are returned unchanged. The first entry with an
        /// equal databaseValue decides. Its displayedValue is used when it is non-empty, otherwise
        /// the stored value is kept. For example, with the entry {"1", "Yes"}, "1" gives "Yes" and
        /// "2" stays "2".
        /// </summary>
        public static string GetDisplayedValue(string databaseValue, ColumnConfiguration ColumnConfig)
        {
            if (string.IsNullOrEmpty(databaseValue))
            {
                return databaseValue;
            }
            if (ColumnConfig.AdvancedDropdownConfig.Mode == DropdownMode.DISABLED)
            {
                return databaseValue;
            }
            string result = databaseValue;
            try
            {
                using (List<DropDownValue>.Enumerator enumerator = ColumnConfig.AdvancedDropdownConfig.DropDownValues.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        DropDownValue dropDownValue = enumerator.Current;
                        if (databaseValue.Equals(dropDownValue.databaseValue))
                        {
                            if (string.IsNullOrEmpty(dropDownValue.displayedValue))
                            {
                                break;
                            }
                            result = dropDownValue.displayedValue;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// The reverse of GetDisplayedValue. The first entry whose displayedValue equals the text
        /// supplies its databaseValue, so "Yes" gives "1" in the example above. Unlike
        /// GetDisplayedValue, it does not check the dropdown mode, and text with no matching entry
        /// is returned unchanged.
        /// </summary>
        public static string GetDatabaseValue(string displayedValue, ColumnConfiguration ColumnConfig)
        {
            if (string.IsNullOrEmpty(displayedValue))
            {
                return displayedValue;
            }
            string result = displayedValue;
            try
            {
                using (List<DropDownValue>.Enumerator enumerator = ColumnConfig.AdvancedDropdownConfig.DropDownValues.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        DropDownValue dropDownValue = enumerator.Current;
                        if (displayedValue.Equals(dropDownValue.displayedValue))
                        {
                            result = dropDownValue.databaseValue;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// A key counts as present when it is neither null nor empty; whitespace alone counts as
        /// present.
        /// </summary>
        public static bool HasPrimaryKey(string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Loads the temp fields assigned to a layout. It first reads their ids from the layout
        /// link table and then selects each field row by id. A LayoutID of 0 or less returns an
        /// empty list without touching the database. The connection is opened only if needed and is
        /// closed only when it was opened here.
        /// </summary>
        public List<TempField> GetTempFieldsForLayout(int LayoutID)
        {
            List<TempField> list = new List<TempField>();
            if (LayoutID <= 0)
            {
                return list;
            }
            bool flag = false;
            if (!this.database.isConnected())
            {
                flag = true;
                this.database.Connect();
            }
            using (List<int>.Enumerator enumerator = this.GetTempFieldIDsForLayout(LayoutID).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int id = enumerator.Current;
                    string query = "SELECT TempFieldId,TempFieldName,TempFieldOptions FROM " + this.GetSchemaName() + "IDO_TempField " + string.Format("WHERE {0}={1};", "TempFieldId", id);
                    List<object> list2 = this.database.SingleSelect(query);
                    // Only a row that returns all three columns with a non-null id is used. Ids
                    // that are linked to the layout but have no temp field row are skipped
                    // silently.
                    if (list2.Count == 3 && list2[0] != null)
                    {
                        TempField tempField = new TempField();
                        tempField.TempFieldId = (int)list2[0];
                        tempField.TempFieldName = (list2[1] as string);
                        try
                        {
                            // A null options column gives default options. Unparseable JSON is
                            // swallowed, and this method then sets no options on the field.
                            if (list2[2] != null)
                                tempField.TempFieldOptions = JsonConvert.DeserializeObject<TempFieldOptions>(list2[2] as string);
                            else
                                tempField.TempFieldOptions = new TempFieldOptions();
                        }
                        catch (Exception)
                        {
                        }
                        list.Add(tempField);
                    }
                }
            }
            if (flag)
            {
                this.database.Disconnect();
            }
            return list;
        }

        /// <summary>
        /// Replaces a layout's temp-field assignment: all link rows for the layout are deleted,
        /// then one link row is inserted per given field id. Passing an empty list therefore clears
        /// the layout. The ids must already be stored ones, because each TempFieldId is written as
        /// it stands.
        /// </summary>
        public void SaveLayoutTempFields(List<TempField> tempFields, int LayoutID)
        {
            this.database.Connect();
            string query = "DELETE FROM " + this.GetSchemaName() + "IDO_TempFieldLayout " + string.Format("WHERE {0}={1};", "CardLayoutId", LayoutID);
            this.database.ExecuteSQLQuery(query);
            foreach (TempField tempField in tempFields)
            {
                query = "INSERT INTO " + this.GetSchemaName() + "IDO_TempFieldLayout (CardLayoutId,TempFieldId) " + string.Format("VALUES ({0},{1});", LayoutID, tempField.TempFieldId);
                this.database.ExecuteSQLQuery(query);
            }
            this.database.Disconnect();
        }

        /// <summary>
        /// Loads every temp field. The id column must be a boxed int, and options follow the same
        /// null and parse rules as in GetTempFieldsForLayout.
        /// </summary>
        public List<TempField> GetTempFields()
        {
            List<TempField> list = new List<TempField>();
            string query = "SELECT TempFieldId,TempFieldName,TempFieldOptions FROM " + this.GetSchemaName() + "IDO_TempField;";
            this.database.Connect();
            List<List<object>> list2 = this.database.Select(query);
            this.database.Disconnect();
            foreach (List<object> list3 in list2)
            {
                TempField tempField = new TempField();
                tempField.TempFieldId = (int)list3[0];
                tempField.TempFieldName = (list3[1] as string);
                try
                {
                    if (list3[2] != null)
                        tempField.TempFieldOptions = JsonConvert.DeserializeObject<TempFieldOptions>(list3[2] as string);
                    else
                        tempField.TempFieldOptions = new TempFieldOptions();
                }
                catch (Exception)
                {
                }
                list.Add(tempField);
            }
            return list;
        }

        /// <summary>
        /// Deletes the temp field row and every layout link that points to it, so no layout keeps a
        /// dangling id. The connection must already be open.
        /// </summary>
        private void DeleteTempField(int id)
        {
            string query = string.Format("DELETE FROM {0}{1} WHERE {2}={3};", new object[]
            {
                this.GetSchemaName(),
                "IDO_TempField",
                "TempFieldId",
                id
            });
            this.database.ExecuteSQLQuery(query);
            query = string.Format("DELETE FROM {0}{1} WHERE {2}={3};", new object[]
            {
                this.GetSchemaName(),
                "IDO_TempFieldLayout",
                "TempFieldId",
                id
            });
            this.database.ExecuteSQLQuery(query);
        }

        /// <summary>
        /// Reads all stored temp field ids on the connection the caller already opened.
        /// </summary>
        private List<int> GetCurrentTempFieldIds()
        {
            List<int> list = new List<int>();
            string query = "SELECT TempFieldId FROM " + this.GetSchemaName() + "IDO_TempField;";
            foreach (List<object> list2 in this.database.Select(query))
            {
                list.Add((int)list2[0]);
            }
            return list;
        }

        /// <summary>
        /// Reads the temp field ids linked to one layout on the connection the caller already
        /// opened.
        /// </summary>
        private List<int> GetTempFieldIDsForLayout(int LayoutID)
        {
            List<int> list = new List<int>();
            string query = "SELECT TempFieldId FROM " + this.GetSchemaName() + "IDO_TempFieldLayout " + string.Format("WHERE {0}={1};", "CardLayoutId", LayoutID);
            foreach (List<object> list2 in this.database.Select(query))
            {
                list.Add((int)list2[0]);
            }
            return list;
        }

        /// <summary>
        /// Makes the stored temp fields match the given list. Stored ids missing from the list are
        /// deleted together with their layout links. Fields with id 0 are inserted as new rows, and
        /// all others are updated by id. For example, stored {1, 2, 3} and given ids {2, 0} delete
        /// 1 and 3, update 2 and insert one new row.
        /// </summary>
        public void SaveTempFields(List<TempField> tempFields)
        {
            this.database.Connect();
            List<int> currentTempFieldIds = this.GetCurrentTempFieldIds();
            List<int> idsFromLocal = tempFields.Select((TempField tf) => tf.TempFieldId).ToList<int>();
            foreach (int id in currentTempFieldIds.Except(idsFromLocal))
            {
                this.DeleteTempField(id);
            }
            foreach (TempField tempField in tempFields)
            {
                string query = "";
                if (tempField.TempFieldId == 0)
                {
                    // The name is escaped into the SQL text, while the options JSON is passed
                    // separately as the @optionsParam parameter through SaveWithStrParam.
                    query = "INSERT INTO " + this.GetSchemaName() + "IDO_TempField (TempFieldName,TempFieldOptions) VALUES ('" + DatabaseWrapper.EscStr(tempField.TempFieldName) + "',@optionsParam);";
                }
                else
                {
                    query = "UPDATE " + this.GetSchemaName() + "IDO_TempField SET TempFieldName='" + DatabaseWrapper.EscStr(tempField.TempFieldName) + "',TempFieldOptions=@optionsParam " + string.Format("WHERE {0}={1};", "TempFieldId", tempField.TempFieldId);
                }
                // The options are serialized to JSON for every field, including new ones, so that
                // both insert and update supply @optionsParam.
                string value = JsonConvert.SerializeObject(tempField.TempFieldOptions);
                this.database.SaveWithStrParam(query, value, "@optionsParam");
            }
            this.database.Disconnect();
        }

        /// <summary>
        /// Returns the prefix placed in front of table names. It is "" for Access databases;
        /// otherwise it is the configured schema, or "" when that is null. The prefix is joined
        /// directly to the table name, so any separator must already be part of the configured
        /// schema text.
        /// </summary>
        private string GetSchemaName()
        {
            if (this.database.GetDbType() != DB_TYPE.DB_TYPE_ACCESS)
            {
                string schema = this.dBConfiguration.schema;
                if (schema == null)
                {
                    return "";
                }
                return schema;
            }
            else
            {
                return "";
            }
        }
    }

    /// <summary>
    /// Options stored as JSON in a report's extra-configuration column. The initializers supply the
    /// defaults: an empty PictureObjectName and TriggerOnPrintProcess true. These defaults apply
    /// when the column is null and to properties missing from the JSON.
    /// </summary>
    public class ReportOptions
    {
        public bool UseSignature { get; set; }

        public bool ShowReportOnAlpha { get; set; }

        public string PictureObjectName { get; set; } = "";

        public bool TriggerOnPrintProcess { get; set; } = true;
    }

    /// <summary>
    /// One print report row. Name and content start as "" and options as a default ReportOptions,
    /// so reports listed by GetPrintReports carry empty content and never null options unless the
    /// JSON itself deserializes to null.
    /// </summary>
    public class PrintReport
    {
        public int id;

        public string name;

        public string content;

        public ReportOptions options { get; set; } = new ReportOptions();

        public PrintReport()
        {
            this.name = "";
            this.content = "";
        }
    }
}
