/*
 * Writes a delimited text export with one line per record. InitExportFile empties or creates the
 * target file and writes an optional header line. ExecuteExport is then called once per record and
 * only appends, so the file must be initialised first. IsCustomerDataExport picks the mode.
 * Customer mode writes customer and system fields and can also save the record's picture as a
 * separate image file. Protocol mode writes protocol columns taken from ProtocolEntry and the
 * supplied protocol data. Errors come back through ErrMessage instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using NorvaLix.src.Database;
using NorvaLix.src.Export.Models;

namespace NorvaLix.src.Export.Controllers
{
    public class FileExportHandler
    {
        /// <summary>
        /// Supplies the file name, separator, column lists, header flag and image options for every
        /// method here, so it must be set before any call.
        /// </summary>
        public FileExportSettings settings { get; set; }

        /// <summary>
        /// Used in protocol mode to decide which configured protocol columns are read from
        /// ProtocolEntry instead of from the protocolData argument.
        /// </summary>
        public List<CustomerField> protNameAll { get; set; }

        /// <summary>
        /// Values of one protocol row. Index 0 is never read, and the i-th matched column reads
        /// index i + 1.
        /// </summary>
        public List<object> ProtocolEntry { get; set; }

        /// <summary>
        /// True selects customer and system fields; false selects protocol columns, in both the
        /// header and the data lines.
        /// </summary>
        public bool IsCustomerDataExport { get; set; } = true;

        public FileExportHandler() 
        {
        
        }

        /// <summary>
        /// Returns false with the exception message on any failure, including a failure while
        /// building the header.
        /// </summary>
        public bool InitExportFile(ref string ErrMessage)
        {
            try
            {
                // The header is built before the file is truncated, so an exception here leaves
                // the existing file content untouched.
                string headerString = GetHeaderString();
                // UTF8Encoding(false) writes no byte order mark. Every append in this class uses
                // the same encoding, so the whole file stays BOM-free.
                File.WriteAllText(settings.FileName, "", new UTF8Encoding(false));

                if(!string.IsNullOrEmpty(headerString))
                {
                    File.AppendAllText(settings.FileName, headerString, new UTF8Encoding(false));
                }
            }
            catch(Exception ex) 
            {
                ErrMessage = ex.Message;

                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds one line for the record and appends it. An append failure sets ErrMessage, and
        /// any image-export failure is swallowed.
        /// </summary>
        public void ExecuteExport(CCustomerData customerRecord, List<ProtocolData> protocolData, ref string ErrMessage)
        {
            // Images are exported only when ImageExport is configured and active.
            bool saveImageExport = this.settings.ImageExport != null && this.settings.ImageExport.active;

            string dataString = "";

            string sep = this.settings.Separator;

            if (IsCustomerDataExport)
            {
                // A configured field whose name matches no column in the record adds no cell at
                // all.
                foreach (CustomerField c in this.settings.CustomerFields)
                {
                    bool added = false;
                    foreach (CustomerDBData data in customerRecord.customerDataList)
                    {
                        // The first record column with the same name wins.
                        if (data.column.name.Equals(c.name))
                        {
                            added = true;

                            if (data.value == null)
                            {
                                dataString += sep;
                            }
                            else
                            {

                                //Barcodes are stored as blob in the db
                                //this leads to a string like {byte System} which should be avoided
                                //the users will probably not be able to work with long lists of 100+ random letters either...
                                if (c.type == DRAROTIA.Core.Enums.DB_DataType.blob)
                                {
                                    dataString += "BLOB" + sep;
                                    // Leaves the inner loop right after the placeholder, skipping
                                    // the value append below. added is already true, so the outer
                                    // loop moves on.
                                    break;
                                }

                                dataString += data.value.ToString() + sep;
                            }
                        }
                        if (added) break;
                    }
                }
                foreach (SystemField c in this.settings.SystemFields)
                {
                    bool added = false;

                    foreach (SystemDBData data in customerRecord.systemDataList)
                    {

                        // System fields are matched by comparing their enum names as strings.
                        if (data.column.systemField.ToString().Equals(c.systemField.ToString()))
                        {
                            added = true;

                            // The display value is used here, not the raw value. A null or empty
                            // display value gives an empty cell.
                            if (string.IsNullOrEmpty(data.displayValue))
                            {
                                dataString += sep;
                            }
                            else
                            {
                                //picture and barcode are stored as byte[] and will cause an unreadable string if not careful
                                if (c.systemField == DRAROTIA.Core.Enums.ESystemField.sys_pictureData ||
                                    c.systemField == DRAROTIA.Core.Enums.ESystemField.sys_signature)
                                {
                                    dataString += "BLOB" + sep;
                                    break;
                                }

                                dataString += data.displayValue + sep;
                            }
                        }

                        if (added) break;
                    }
                }

                // Drops the trailing separator and ends the line with CRLF, e.g. with separator
                // ";" the text "A;B;" becomes "A;B\r\n". With no cells nothing is appended.
                if (!string.IsNullOrEmpty(dataString))
                {
                    dataString = dataString.Substring(0, dataString.Length - 1);
                    dataString += "\r\n";
                }

                try
                {
                    // A failed append leaves the record missing from the file, and
                    // ErrMessage is set.
                    File.AppendAllText(settings.FileName, dataString, new UTF8Encoding(false));
                }
                catch (Exception ex) { ErrMessage = ex.Message; }

                if (saveImageExport)
                {
                    try
                    {
                        // First throws when the record has no picture entry. The outer catch then
                        // silently skips the image.
                        SystemDBData picture = customerRecord.
                                               systemDataList.
                                               Where(x => x.column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_pictureData).
                                               ToList().
                                               First();
                        if(picture.value != null)
                        {
                            // The path is imageDir, a backslash, then fileName plus fileFormat.
                            // Bracketed column names inside it are replaced below, e.g.
                            // "[LastName]_img" with ".jpg" and LastName "Smith" gives
                            // "Smith_img.jpg".
                            string fileName = this.settings.ImageExport.imageDir + "\\" + this.settings.ImageExport.fileName + this.settings.ImageExport.fileFormat;
                            foreach (CustomerDBData cData in customerRecord.customerDataList)
                            {
                                string colName = cData.column.name;
                                // A null value replaces its placeholder with an empty string.
                                string val = cData.value == null ? "" : cData.value.ToString();
                                if (fileName.Contains("[" + colName + "]"))
                                {
                                    fileName = fileName.Replace("[" + colName + "]", val);
                                }
                            }
                            // System placeholders use the enum name and the raw value's ToString,
                            // not the display value.
                            foreach (SystemDBData sysData in customerRecord.systemDataList)
                            {
                                string colName = sysData.column.systemField.ToString();
                                string val = sysData.value == null ? "" : sysData.value.ToString();
                                if (fileName.Contains("[" + colName + "]"))
                                {
                                    fileName = fileName.Replace("[" + colName + "]", val);
                                }
                            }

                            try
                            {
                                // Decodes the stored bytes and saves them in the format
                                // GetImageFormat chooses from the file name.
                                using (MemoryStream stream = new MemoryStream((byte[])picture.value))
                                {
                                    Image img = Image.FromStream(stream);
                                    img.Save(fileName, PictureFromFileWrapper.GetImageFormat(fileName));
                                    img.Dispose();
                                }
                            }
                            catch (Exception)
                            {
                                // If decoding or saving fails, the raw bytes are written to the
                                // same path unchanged.
                                File.WriteAllBytes(fileName, (byte[])picture.value);
                            }

                        }
                    }
                    catch (Exception) { }

                }

            }
            else
            {
                // Holds, in ProtocolColumns order, the configured columns that also appear in
                // protNameAll, with at most one entry per configured column.
                List<CustomerField> colExist = new List<CustomerField>();
                foreach (CustomerField c in this.settings.ProtocolColumns)
                {
                    foreach (CustomerField fieldAll in this.protNameAll)
                    {
                        if (c.name.Equals(fieldAll.name))
                        {
                            colExist.Add(fieldAll);
                            break;
                        }
                    }
                }



                dataString = "";
                foreach (CustomerField c in this.settings.ProtocolColumns)
                {
                    bool added = false;
                    // The position i in colExist, not in protNameAll, selects ProtocolEntry[i +
                    // 1]. E.g. with ProtocolColumns X and Y both in protNameAll, X reads
                    // ProtocolEntry[1] and Y reads ProtocolEntry[2].
                    for (int i = 0; i < colExist.Count; i++)
                    {
                        if (c.name.Equals(colExist[i].name))
                        {
                            // A null or out-of-range ProtocolEntry lookup yields an empty cell
                            // instead of stopping the line.
                            try
                            {
                                if (this.ProtocolEntry[i + 1] != null)
                                {
                                    dataString += this.ProtocolEntry[i + 1].ToString() + sep;
                                }
                                else
                                {
                                    dataString += sep;
                                }
                            }
                            catch (Exception)
                            {
                                dataString += sep;
                            }

                            added = true;
                            break;
                        }
                    }
                    // Columns not found in protNameAll are looked up by name in protocolData, and
                    // the first match is used. Because of this fallback, every configured protocol
                    // column yields exactly one cell.
                    if (!added)
                    {
                        bool found = false;
                        foreach (ProtocolData data in protocolData)
                        {
                            if (data.columnName.Equals(c.name))
                            {
                                dataString += data.columnValue + sep;
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            dataString += sep;
                        }
                    }

                }

                // Same trimming as in customer mode: the last separator is replaced by CRLF.
                if (!string.IsNullOrEmpty(dataString))
                {
                    dataString = dataString.Substring(0, dataString.Length - 1);
                    dataString += "\r\n";
                }

                // A failed append leaves this protocol line out of the file and sets ErrMessage.
                try
                {
                    File.AppendAllText(settings.FileName, dataString, new UTF8Encoding(false));
                }
                catch (Exception ex) { ErrMessage = ex.Message; }
            }
        }

        /// <summary>
        /// Returns an empty string when AddHeader is false. Otherwise it returns the column titles
        /// joined by the separator and ended with CRLF.
        /// </summary>
        private string GetHeaderString()
        {
            string headerString = "";

            if (this.settings.AddHeader)
            {
                if (this.IsCustomerDataExport)
                {
                    foreach (CustomerField c in this.settings.CustomerFields)
                    {
                        // An alias takes precedence over the locale name, which takes precedence
                        // over the raw field name.
                        if(string.IsNullOrEmpty(c.configuration.nameAlias))
                        {
                            headerString += (string.IsNullOrEmpty(c.localeName) ? c.name : c.localeName) + this.settings.Separator;
                        }
                        else
                        {
                            headerString += c.configuration.nameAlias + this.settings.Separator;
                        }

                    }
                    foreach (SystemField c in this.settings.SystemFields)
                    {
                        // System field headers use only the locale name, even when it is empty.
                        headerString += c.localeName + this.settings.Separator;
                    }
                }
                else
                {
                    foreach (CustomerField c in this.settings.ProtocolColumns)
                    {
                        // Protocol headers fall back to the raw name when no locale name is set.
                        headerString += (string.IsNullOrEmpty(c.localeName) ? c.name : c.localeName) + this.settings.Separator;
                    }
                }

                if (!string.IsNullOrEmpty(headerString))
                {
                    headerString = headerString.Substring(0, headerString.Length - 1);
                }
                // CRLF is added even when there are no columns, so the header is then just a line
                // break.
                headerString += "\r\n";
            }

            return headerString;
        }
    }
}
