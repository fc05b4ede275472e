/*
 * Exports the stored pictures of a list of customers to files and returns how many files were
 * written. For each customer ID it loads the customer and system field values through two database
 * wrappers and finds the picture field. It then builds the target path from a file name template
 * and saves the bytes either as a decoded image or as raw data. A failure for one customer is
 * swallowed and the loop moves on to the next, and both connections are closed in the finally
 * block.
 */
using NorvaLix.src.Configuration;
using DRAROTIA.Core.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace NorvaLix.src.Database
{
    public class PictureExport
    {
        public int ExportImages(List<string> CustomerIDs, string fileName, BackgroundWorker worker)
        {
            // A null or empty file name returns 0 before any database work is done.
            if (string.IsNullOrEmpty(fileName))
            {
                return 0;
            }
            int exportedImages = 0;
            DatabaseWrapper db = new DatabaseWrapper(ConfigWrapper.GetConfigData().customerDBConfig);
            DatabaseWrapper sysDb = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
            // These lookups run before the try block, so an exception here reaches the caller
            // instead of being swallowed.
            List<SystemField> systemFields = sysDb.GetSystemFields();
            List<CustomerField> customerFields = db.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable);
            List<IDO360_CardType> cardTypesList = sysDb.GetLayouts(true, false, false);
            List<IDO360_User> usersList = sysDb.GetUsers();
            DatabaseWrapper.MatchColumnConfigs(sysDb.GetColumnConfigurations(), ref customerFields, ref systemFields);
            try
            {
                sysDb.Connect();
                db.Connect();
                foreach (string cid in CustomerIDs)
                {
                    // Progress is reported once per customer, always with 0 percent.
                    worker.ReportProgress(0);
                    // fn starts again from the template for each customer; without placeholders it
                    // stays equal to fileName for every customer.
                    string fn = fileName;
                    try
                    {

                        CCustomerData customerData = db.InitCustomerDataObject(frmMainApp.GetSysConfig(), systemFields);
                        customerData.primaryKeyValue = cid;
                        foreach (CustomerField item in customerFields)
                        {
                            // Each customer column except the primary key gets an entry holding
                            // only its column, before the entry data is loaded for this customer.
                            if (!item.name.Equals(customerData.primaryKeyColumn))
                            {
                                customerData.customerDataList.Add(new CustomerDBData() { column = item });
                            }
                        }
                        db.GetCustomerEntryData(ref customerData);
                        sysDb.GetSystemEntryData(ref customerData);
                        DatabaseWrapper.MapCustomerValuesToSystem(ref customerData, cardTypesList, usersList);

                        foreach (SystemDBData field in customerData.systemDataList)
                        {
                            if (field.column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_pictureData)
                            {
                                // Placeholders are bracketed field names. The Contains tests are
                                // loose pre-checks, and only exact [name] tokens are replaced.
                                // Example: the template C:\pics\[Name].jpg with Name set to A/B
                                // gives C:\pics\A_B.jpg, which is saved as JPEG.
                                if (fileName.Contains("["))
                                {
                                    foreach (SystemDBData item in customerData.systemDataList)
                                    {
                                        if (fileName.Contains(item.column.systemField.ToString()))
                                        {
                                            string val = FileNamePart(item.displayValue == null ? "" : item.displayValue);
                                            fn = fn.Replace("[" + item.column.systemField.ToString() + "]", val);
                                        }
                                    }
                                    if (fileName.Contains(customerData.primaryKeyColumn))
                                    {
                                        // The primary key placeholder is filled from the ID this
                                        // loop iteration set, after cleaning.
                                        string cidStr = FileNamePart(customerData.primaryKeyValue.ToString());
                                        fn = fn.Replace("[" + customerData.primaryKeyColumn + "]", cidStr);
                                    }
                                    foreach (CustomerDBData item in customerData.customerDataList)
                                    {
                                        if (fileName.Contains(item.column.name))
                                        {
                                            string val = "";
                                            val = FileNamePart(item.value == null ? "" : item.value.ToString());
                                            fn = fn.Replace("[" + item.column.name + "]", val);
                                        }
                                    }
                                }

                                try
                                {
                                    // The bytes are decoded first so the saved format follows the
                                    // extension. If decoding or saving fails, the catch writes the
                                    // raw bytes to the same path and still counts them.
                                    using (MemoryStream ms = new MemoryStream((byte[])field.value))
                                    {
                                        Image returnImage = Image.FromStream(ms);
                                        returnImage.Save(fn, PictureFromFileWrapper.GetImageFormat(fn));
                                        returnImage.Dispose();
                                        exportedImages++;
                                    }
                                    // Only the first picture field of a customer is exported,
                                    // whether the image save or the raw fallback ran.
                                    break;
                                }
                                catch (Exception)
                                {
                                    try
                                    {
                                        File.WriteAllBytes(fn, (byte[])field.value);
                                        exportedImages++;
                                    }
                                    catch (Exception)
                                    {

                                    }
                                    break;
                                }

                            }
                        }
                    }
                    catch (Exception)
                    {

                    }

                }
            }
            catch (Exception)
            {

            }
            finally
            {
                // Both wrappers are disconnected even when connecting or an earlier step failed.
                sysDb.Disconnect();
                db.Disconnect();
            }
            return exportedImages;
        }

        /// <summary>
        /// Turns a value into a single file name part: each invalid file-name character becomes
        /// '_', so a:b gives a_b. A value made only of dots, such as .., becomes __ so it cannot
        /// name the current or parent folder. Null and empty values are returned unchanged.
        /// </summary>
        private static string FileNamePart(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                value = value.Replace(c, '_');
            }
            if (value.Trim('.').Length == 0)
            {
                value = value.Replace('.', '_');
            }
            return value;
        }
    }
}
