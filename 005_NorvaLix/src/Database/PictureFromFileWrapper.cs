/*
 * Stores customer pictures as files on disk and reads or deletes them, with the path taken from
 * the picture configuration. In name-in-DB mode the path is a file name kept in a customer table
 * column; otherwise it is a template whose bracketed placeholders are filled from the customer's
 * column values. The public GetFileString resolves the path for a customer object and the private
 * overload resolves it for a bare ID, and every load, save and delete method goes through one of
 * them. The ID overloads use the two shared wrappers opened by Connect, while the customer-object
 * path creates its own wrappers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Threading;

namespace NorvaLix.src.Database
{
    /// <summary>
    /// wrapper for saving and loading images from a file
    /// </summary>
    public class PictureFromFileWrapper
    {
        /// <summary>
        /// Controls every method: whether pictures live in files at all, which of the two path
        /// modes applies, the read and save templates, mainFolder and the delete switches.
        /// </summary>
        private DRAROTIA.Core.Models.PictureConfiguration pictureConfig;
        /// <summary>
        /// Created together with the instance and used by the ID-based overloads; Connect and
        /// Disconnect act only on these two wrappers.
        /// </summary>
        private DatabaseWrapper customerDB = new DatabaseWrapper(Configuration.ConfigWrapper.GetConfigData().customerDBConfig);
        private DatabaseWrapper systemDB = new DatabaseWrapper(Configuration.ConfigWrapper.GetConfigData().systemDBConfig);

        /// <summary>
        /// gets the pictureconfig which is needed for saving and loading files
        /// </summary>
        /// <param name="config"></param>
        public PictureFromFileWrapper(DRAROTIA.Core.Models.PictureConfiguration config)
        {
            this.pictureConfig = config;
        }

        /// <summary>
        /// connects to db
        /// </summary>
        public void Connect()
        {
            // Opens both shared wrappers. The methods that take a CCustomerData do not use them.
            customerDB.Connect();
            systemDB.Connect();
        }

        /// <summary>
        /// disconnects from db
        /// </summary>
        public void Disconnect()
        {
            customerDB.Disconnect();
            systemDB.Disconnect();
        }

        /// <summary>
        /// deletes a file when deleting the customer, only deletes the image if the mode is set correctly
        /// </summary>
        /// <param name="customerData"></param>
        public void DeletePictureFromFile(CCustomerData customerData)
        {
            // Three guards decide whether a file is deleted: nothing happens when pictures are not
            // kept in files; in name-in-DB mode the delete needs onDeleteDBValueRemoveFile; in
            // template mode it needs onDeleteRemoveFiles.
            if (!this.pictureConfig.picturesInFile)
            {
                return;
            }
            if (this.pictureConfig.pictureNameInDBField && !this.pictureConfig.onDeleteDBValueRemoveFile)
            {
                return;
            }
            if (!this.pictureConfig.pictureNameInDBField && !this.pictureConfig.onDeleteRemoveFiles)
            {
                return;
            }
            try
            {
                // This is the current path, not the save path, so in name-in-DB mode it comes from
                // the name stored in the table, which must still be there when this runs. A
                // missing file is skipped silently and other errors are logged.
                string path = this.GetFileString(customerData);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception e)
            {
                Logging.ErrorLog.CreateEntry("ImageFromFile", "Delete File Err: " + e.Message, Logging.LogType.ERROR);
            }
        }

        /// <summary>
        /// deletes a file when deleting the customer, only deletes the image if the mode is set correctly
        /// </summary>
        /// <param name="customerData"></param>
        public void DeletePictureFromFile(string customerData)
        {
            // Uses the same guards as the CCustomerData overload, but the path comes from the
            // private GetFileString(string), which uses the shared wrappers and creates no
            // folders.
            if (!this.pictureConfig.picturesInFile)
            {
                return;
            }
            if (this.pictureConfig.pictureNameInDBField && !this.pictureConfig.onDeleteDBValueRemoveFile)
            {
                return;
            }
            if (!this.pictureConfig.pictureNameInDBField && !this.pictureConfig.onDeleteRemoveFiles)
            {
                return;
            }
            try
            {
                string path = this.GetFileString(customerData);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception e)
            {
                Logging.ErrorLog.CreateEntry("ImageFromFile", "Delete File Err: " + e.Message, Logging.LogType.ERROR);
            }
        }

        /// <summary>
        /// gets the bytes of a file for a given id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public byte[] GetImageBytes(string id)
        {
            // Returns null when file pictures are off, when the file does not exist or when
            // reading fails; only the last case is logged.
            byte[] value = null;
            if (!this.pictureConfig.picturesInFile)
            {
                return value;
            }
            try
            {
                string path = this.GetFileString(id);
                if (File.Exists(path))
                {
                    value = File.ReadAllBytes(path);
                }
            }
            catch (Exception e)
            {
                Logging.ErrorLog.CreateEntry("ImageFromFile", "Read File Err: " + e.Message, Logging.LogType.ERROR);
            }
            return value;
        }

        /// <summary>
        /// gets the picture from the file by the given customer
        /// </summary>
        /// <param name="customerData"></param>
        public void GetPictureFromFile(ref CCustomerData customerData)
        {
            // When file pictures are off the customer's picture value is left untouched.
            if (!this.pictureConfig.picturesInFile)
            {
                return;
            }
            try
            {
                string path = this.GetFileString(customerData);
                if (File.Exists(path))
                {
                    // The file is passed on as Base64 text; a missing file and a read error both
                    // pass an empty string instead.
                    Database.DatabaseWrapper.SetPicture(Convert.ToBase64String(File.ReadAllBytes(path)), ref customerData);
                }
                else
                {
                    Database.DatabaseWrapper.SetPicture("", ref customerData);
                }
            }
            catch (Exception e)
            {
                Logging.ErrorLog.CreateEntry("ImageFromFile", "Read File Err: " + e.Message, Logging.LogType.ERROR);
                Database.DatabaseWrapper.SetPicture("", ref customerData);
            }

        }

        /// <summary>
        /// saves the customer picture to a file
        /// </summary>
        /// <param name="customerData"></param>
        /// <param name="create"></param>
        public void SavePictureToFile(CCustomerData customerData, bool create = false)
        {
            if (!this.pictureConfig.picturesInFile)
            {
                return;
            }
            // Only the first field marked sys_pictureData is handled, because every branch below
            // returns. A customer without such a field leaves the files and the table unchanged.
            foreach (SystemDBData data in customerData.systemDataList)
            {
                if (data.column.systemField == DRAROTIA.Core.Enums.ESystemField.sys_pictureData)
                {
                    //the image is in the db and should be saved to the file too
                    if (this.pictureConfig.pictureNameInDBField)
                    {
                        try
                        {
                            // path is the target built from the save template, and oldPath is the
                            // file currently named in the table.
                            string path = this.GetFileString(customerData, true);
                            string oldPath = this.GetFileString(customerData);
                            DatabaseWrapper db = new DatabaseWrapper(Configuration.ConfigWrapper.GetConfigData().customerDBConfig);
                            // With a null value the stored name is cleared, but only when the old
                            // file still exists.
                            if (data.value == null)
                            {
                                if (!string.IsNullOrEmpty(oldPath))
                                {

                                    try
                                    {
                                        if (File.Exists(oldPath))
                                        {
                                            // With create set, the file is kept. Otherwise
                                            // DeletePictureFromFile applies its own guards and
                                            // reads the stored name, so it must run before the
                                            // update below clears that name; the name is cleared
                                            // even when the file is kept.
                                            if (!create)
                                            {
                                                this.DeletePictureFromFile(customerData);
                                            }
                                            db.UpdatePictureNameInCustomerTable(customerData.primaryKeyValue, pictureConfig.pictureField, "");
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // Errors from the existence check and the name update are
                                        // logged here.
                                        Logging.ErrorLog.CreateEntry("Save image to file", e.Message, Logging.LogType.ERROR);
                                    }

                                }
                            }
                            else
                            {
                                // The table stores the path relative to mainFolder. With
                                // mainFolder D:\pics and path D:\pics\12\a.png the stored name is
                                // 12\a.png; with an empty mainFolder the path is stored as built.
                                string basePath = this.pictureConfig.mainFolder;
                                string newPath = path;
                                if (!string.IsNullOrEmpty(basePath))
                                {
                                    newPath = newPath.Replace(basePath + "\\", "");
                                }
                                // The name is written before the file, so a failing write still
                                // leaves the new name in the table.
                                db.UpdatePictureNameInCustomerTable(customerData.primaryKeyValue, pictureConfig.pictureField, newPath);
                                try
                                {
                                    // Decoding first lets the file be written in the format its
                                    // extension asks for; bytes that are not a readable image fall
                                    // through to the raw write in the catch.
                                    using (MemoryStream ms = new MemoryStream((byte[])data.value))
                                    {
                                        Image returnImage = Image.FromStream(ms);
                                        returnImage.Save(path, GetImageFormat(path));
                                        Thread.Sleep(200);
                                        returnImage.Dispose();
                                    }
                                }
                                catch (Exception e)
                                {
                                    try
                                    {
                                        // The raw bytes go to the same path, so the file may carry
                                        // an image extension without holding that format.
                                        File.WriteAllBytes(path, (byte[])data.value);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logging.ErrorLog.CreateEntry("Save image to file", ex.Message, Logging.LogType.ERROR);
                                    }
                                }
                            }
                            return;
                        }
                        catch (Exception e)
                        {
                            Logging.ErrorLog.CreateEntry("Save image to file", e.Message, Logging.LogType.ERROR);
                            return;
                        }
                    }
                    else
                    {
                        // Template mode never touches the table; the file location depends only on
                        // the customer's column values.
                        if (data.value != null)
                        {
                            string path = "";
                            try
                            {
                                // path starts empty so that, if building it throws, the raw write
                                // below also fails and only that error is logged.
                                path = this.GetFileString(customerData, true);
                                using (MemoryStream ms = new MemoryStream((byte[])data.value))
                                {
                                    Image returnImage = Image.FromStream(ms);
                                    // Same decode-then-save step as in the name-in-DB branch, with
                                    // the same raw-byte fallback.
                                    returnImage.Save(path, GetImageFormat(path));
                                    Thread.Sleep(200);
                                    returnImage.Dispose();
                                }
                                return;
                            }
                            catch (Exception e)
                            {
                                try
                                {
                                    File.WriteAllBytes(path, (byte[])data.value);
                                }
                                catch (Exception ex)
                                {
                                    Logging.ErrorLog.CreateEntry("Save image to file", ex.Message, Logging.LogType.ERROR);
                                }
                                return;
                            }

                        }
                        else
                        {
                            // A null value deletes the file unless create is set, still subject to
                            // the guards in DeletePictureFromFile.
                            if (!create)
                            {
                                this.DeletePictureFromFile(customerData);
                            }
                            return;
                        }

                    }

                }
            }
        }

        /// <summary>
        /// generates the file string of the customer picture file
        /// </summary>
        /// <param name="customerData"></param>
        /// <param name="save"></param>
        /// <returns></returns>
        public string GetFileString(CCustomerData customerData, bool save = false)
        {
            // Builds the full path in one of three ways: a save in name-in-DB mode fills
            // pictureSaveRegex, a read in name-in-DB mode takes the stored name, and template mode
            // fills pictureRegex, or pictureSaveRegex when save is true. The result is mainFolder,
            // a backslash and the file part, or the file part alone if mainFolder is empty.
            string path = "";
            string basePath = this.pictureConfig.mainFolder;
            try
            {
                // mainFolder is created if it is missing; any failure here, including an empty
                // mainFolder, is ignored.
                if (!Directory.Exists(basePath))
                {
                    Directory.CreateDirectory(basePath);
                }
            }
            catch (Exception) { }
            string pictureFile = "";
            // pictureNameInDBField chooses the mode, and the save flag then decides whether the
            // name is built from the template or read from the table.
            if (this.pictureConfig.pictureNameInDBField)
            {
                if (save)
                {
                    // Placeholders without sys_ are read from the customer database and those with
                    // sys_ from the system database, both for this customer's primary key.
                    List<string> pictCustomerColumns = this.GetCustomerColumns(this.pictureConfig.pictureSaveRegex);
                    List<string> pictCustomerSystemColumns = this.GetSystemColumns(this.pictureConfig.pictureSaveRegex);
                    pictureFile = this.pictureConfig.pictureSaveRegex;
                    DatabaseWrapper customerDB = new DatabaseWrapper(Configuration.ConfigWrapper.GetConfigData().customerDBConfig);
                    DatabaseWrapper systemDB = new DatabaseWrapper(Configuration.ConfigWrapper.GetConfigData().systemDBConfig);
                    List<string> valuesCustomer = customerDB.SelectValues(pictCustomerColumns, customerData.primaryKeyValue);
                    List<string> valueSystemCustomer = systemDB.SelectValues(pictCustomerSystemColumns, customerData.primaryKeyValue, false);
                    // Each value is cleaned by FileNamePart, so a column value cannot add folder
                    // separators or other invalid characters to the name.
                    valuesCustomer = valuesCustomer.ConvertAll(v => FileNamePart(v));
                    valueSystemCustomer = valueSystemCustomer.ConvertAll(v => FileNamePart(v));

                    //fill the strings with their contents
                    if (pictCustomerColumns.Count == valuesCustomer.Count && pictCustomerSystemColumns.Count == valueSystemCustomer.Count)
                    {
                        for (int i = 0; i < pictCustomerColumns.Count; i++)
                        {
                            string value = valuesCustomer[i];
                            //fill up string if the string length field is present
                            try
                            {
                                // A placeholder may carry a pad spec after a comma: [Nr,6 0] gives
                                // length 6 and filler 0, so the value 42 becomes 000042. Without a
                                // comma, data[1] throws, the catch skips padding and the value is
                                // used as it is. Longer values are never cut.
                                string[] data = pictCustomerColumns[i].Split(',');
                                int length = Convert.ToInt32(data[1].Split(' ')[0]);
                                string fillerChar = data[1].Split(' ')[1].Replace("]", "");
                                string fillString = "";
                                for (int x = value.Length; x < length; x++)
                                {
                                    fillString += fillerChar;
                                }
                                value = fillString + value;
                            }
                            catch (Exception) { }
                            // The whole placeholder, pad spec included, is replaced.
                            pictureFile = pictureFile.Replace(pictCustomerColumns[i], value);

                        }
                        // System placeholders are filled and padded the same way from the system
                        // values.
                        for (int i = 0; i < pictCustomerSystemColumns.Count; i++)
                        {
                            string value = valueSystemCustomer[i];
                            //fill up string if the string length field is present
                            try
                            {
                                string[] data = pictCustomerSystemColumns[i].Split(',');
                                int length = Convert.ToInt32(data[1].Split(' ')[0]);
                                string fillerChar = data[1].Split(' ')[1].Replace("]", "");
                                string fillString = "";
                                for (int x = value.Length; x < length; x++)
                                {
                                    fillString = fillString + fillerChar;
                                }
                                value = fillString + value;
                            }
                            catch (Exception) { }
                            pictureFile = pictureFile.Replace(pictCustomerSystemColumns[i], value);
                        }
                    }
                }
                else
                {
                    DatabaseWrapper db = new DatabaseWrapper(Configuration.ConfigWrapper.GetConfigData().customerDBConfig);
                    try
                    {
                        // The stored name is dropped when it resolves outside mainFolder; for
                        // example ..\x.png under D:\pics resolves to D:\x.png. A failing lookup
                        // leaves pictureFile empty, so the result is just the folder.
                        pictureFile = db.GetPictureNameFromCustomerTable(customerData.primaryKeyValue, this.pictureConfig);
                        if (!string.IsNullOrEmpty(basePath) && !string.IsNullOrEmpty(pictureFile) && !IsInFolder(basePath, basePath + "\\" + pictureFile))
                        {
                            pictureFile = "";
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                if (!string.IsNullOrEmpty(basePath))
                {
                    basePath = basePath + "\\" + pictureFile;
                }
                else
                {
                    // The ?? turns a null name from the table into an empty path.
                    basePath = (pictureFile ?? "");
                }
            }
            else
            {
                // Reading uses pictureRegex and saving uses pictureSaveRegex; the save template
                // replaces the read one when save is true.
                List<string> pictCustomerColumns = this.GetCustomerColumns(this.pictureConfig.pictureRegex);
                List<string> pictCustomerSystemColumns = this.GetSystemColumns(this.pictureConfig.pictureRegex);
                pictureFile = this.pictureConfig.pictureRegex;
                if (save)
                {
                    pictCustomerColumns = this.GetCustomerColumns(this.pictureConfig.pictureSaveRegex);
                    pictCustomerSystemColumns = this.GetSystemColumns(this.pictureConfig.pictureSaveRegex);
                    pictureFile = this.pictureConfig.pictureSaveRegex;
                }
                DatabaseWrapper customerDB = new DatabaseWrapper(Configuration.ConfigWrapper.GetConfigData().customerDBConfig);
                DatabaseWrapper systemDB = new DatabaseWrapper(Configuration.ConfigWrapper.GetConfigData().systemDBConfig);
                // These SelectValues calls are outside any try, so their exceptions reach the
                // caller.
                List<string> valuesCustomer = customerDB.SelectValues(pictCustomerColumns, customerData.primaryKeyValue);
                List<string> valueSystemCustomer = systemDB.SelectValues(pictCustomerSystemColumns, customerData.primaryKeyValue, false);
                valuesCustomer = valuesCustomer.ConvertAll(v => FileNamePart(v));
                valueSystemCustomer = valueSystemCustomer.ConvertAll(v => FileNamePart(v));

                //fill the strings with their contents
                if (pictCustomerColumns.Count == valuesCustomer.Count && pictCustomerSystemColumns.Count == valueSystemCustomer.Count)
                {
                    for (int i = 0; i < pictCustomerColumns.Count; i++)
                    {
                        string value = valuesCustomer[i];
                        //fill up string if the string length field is present
                        try
                        {
                            // Same padding rule as in the save branch above.
                            string[] data = pictCustomerColumns[i].Split(',');
                            int length = Convert.ToInt32(data[1].Split(' ')[0]);
                            string fillerChar = data[1].Split(' ')[1].Replace("]", "");
                            string fillString = "";
                            for (int x = value.Length; x < length; x++)
                            {
                                fillString += fillerChar;
                            }
                            value = fillString + value;
                        }
                        catch (Exception) { }
                        pictureFile = pictureFile.Replace(pictCustomerColumns[i], value);

                    }
                    for (int i = 0; i < pictCustomerSystemColumns.Count; i++)
                    {
                        string value = valueSystemCustomer[i];
                        //fill up string if the string length field is present
                        try
                        {
                            string[] data = pictCustomerSystemColumns[i].Split(',');
                            int length = Convert.ToInt32(data[1].Split(' ')[0]);
                            string fillerChar = data[1].Split(' ')[1].Replace("]", "");
                            string fillString = "";
                            for (int x = value.Length; x < length; x++)
                            {
                                fillString = fillString + fillerChar;
                            }
                            value = fillString + value;
                        }
                        catch (Exception) { }
                        pictureFile = pictureFile.Replace(pictCustomerSystemColumns[i], value);
                    }
                }
                if (!string.IsNullOrEmpty(basePath))
                {
                    basePath = basePath + "\\" + pictureFile;
                }
                else
                {
                    // An empty mainFolder leaves a bare, relative file name.
                    basePath = pictureFile;
                }
            }
            path = basePath;
            try
            {
                // Only a save creates the parent folder of the final path; a failure, such as a
                // path with no folder part, is ignored.
                if (save)
                {
                    string dir = System.IO.Path.GetDirectoryName(path);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
            }
            catch (Exception)
            {
            }
            return path;
        }

        /// <summary>
        /// generates the file string of the customer picture file
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string GetFileString(string id)
        {
            // Unlike the public overload, this takes only an ID, uses the shared wrappers, never
            // creates folders and never uses the save template.
            string path = this.pictureConfig.mainFolder;

            string pictureFile = "";
            if (this.pictureConfig.pictureNameInDBField)
            {

                
                try
                {
                    pictureFile = this.customerDB.GetPictureNameFromCustomerTable(id, this.pictureConfig);
                    // Same containment check as in the public overload: a stored name that
                    // resolves outside mainFolder is discarded.
                    if (!string.IsNullOrEmpty(path) && !string.IsNullOrEmpty(pictureFile) && !IsInFolder(path, path + "\\" + pictureFile))
                    {
                        pictureFile = "";
                    }
                }
                catch (Exception)
                {
                }
                if (!string.IsNullOrEmpty(path))
                {
                    path = path + "\\" + pictureFile;
                }
                else
                {
                    path = (pictureFile ?? "");
                }
                
            }
            else
            {
                List<string> pictCustomerColumns = this.GetCustomerColumns(this.pictureConfig.pictureRegex);
                List<string> pictCustomerSystemColumns = this.GetSystemColumns(this.pictureConfig.pictureRegex);
                pictureFile = this.pictureConfig.pictureRegex;
                
                // Values are read for the given ID through the shared wrappers.
                List<string> valuesCustomer = this.customerDB.SelectValues(pictCustomerColumns, id);
                List<string> valueSystemCustomer = this.systemDB.SelectValues(pictCustomerSystemColumns, id, false);
                valuesCustomer = valuesCustomer.ConvertAll(v => FileNamePart(v));
                valueSystemCustomer = valueSystemCustomer.ConvertAll(v => FileNamePart(v));

                //fill the strings with their contents
                if (pictCustomerColumns.Count == valuesCustomer.Count && pictCustomerSystemColumns.Count == valueSystemCustomer.Count)
                {
                    for (int i = 0; i < pictCustomerColumns.Count; i++)
                    {
                        string value = valuesCustomer[i];
                        //fill up string if the string length field is present
                        try
                        {
                            string[] data = pictCustomerColumns[i].Split(',');
                            int length = Convert.ToInt32(data[1].Split(' ')[0]);
                            string fillerChar = data[1].Split(' ')[1].Replace("]", "");
                            string fillString = "";
                            for (int x = value.Length; x < length; x++)
                            {
                                fillString += fillerChar;
                            }
                            value = fillString + value;
                        }
                        catch (Exception) { }
                        pictureFile = pictureFile.Replace(pictCustomerColumns[i], value);

                    }
                    for (int i = 0; i < pictCustomerSystemColumns.Count; i++)
                    {
                        string value = valueSystemCustomer[i];
                        //fill up string if the string length field is present
                        try
                        {
                            string[] data = pictCustomerSystemColumns[i].Split(',');
                            int length = Convert.ToInt32(data[1].Split(' ')[0]);
                            string fillerChar = data[1].Split(' ')[1].Replace("]", "");
                            string fillString = "";
                            for (int x = value.Length; x < length; x++)
                            {
                                fillString = fillString + fillerChar;
                            }
                            value = fillString + value;
                        }
                        catch (Exception) { }
                        pictureFile = pictureFile.Replace(pictCustomerSystemColumns[i], value);
                    }
                }
                if (!string.IsNullOrEmpty(path))
                {
                    path = path + "\\" + pictureFile;
                }
                else
                {
                    path = pictureFile;
                }
            }
            return path;
        }

        /// <summary>
        /// turns a field value into a single file name part
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string FileNamePart(string value)
        {
            // Cleans a value the same way as in the picture export: invalid file-name characters
            // become '_', a value of only dots such as .. becomes __, and null or empty values
            // pass through unchanged.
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

        /// <summary>
        /// checks whether a path lies inside the given folder
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private static bool IsInFolder(string folder, string path)
        {
            try
            {
                // The root gets exactly one trailing separator, so a sibling folder such as
                // D:\pics2 does not count as inside D:\pics. GetFullPath resolves .. segments
                // first, the comparison ignores case, and a path that cannot be resolved counts as
                // outside.
                string root = Path.GetFullPath(folder).TrimEnd('\\', '/') + "\\";
                return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// gets all columns from the customer table for a regex
        /// </summary>
        /// <param name="regexS"></param>
        /// <returns></returns>
        private List<string> GetCustomerColumns(string regexS)
        {
            List<string> columns = new List<string>();
            if (!string.IsNullOrEmpty(regexS))
            {
                // The lazy pattern matches each bracketed token on its own, so [A]_[B] gives [A]
                // and [B] rather than one long span.
                Regex regexPath = new Regex(@"\[.*?\]");
                foreach (Match m in regexPath.Matches(regexS))
                {
                    // Tokens containing sys_ anywhere go to GetSystemColumns instead. The
                    // bracketed text is returned unchanged, pad spec included.
                    if (!m.Value.Contains("sys_"))
                    {
                        columns.Add(m.Value);
                    }
                }
            }

            return columns;
        }

        /// <summary>
        /// gets all system columns from the customer table for a regex
        /// </summary>
        /// <param name="regexS"></param>
        /// <returns></returns>
        private List<string> GetSystemColumns(string regexS)
        {
            List<string> columns = new List<string>();
            if (!string.IsNullOrEmpty(regexS))
            {
                Regex regexPath = new Regex(@"\[.*?\]");
                foreach (Match m in regexPath.Matches(regexS))
                {
                    // The complement of GetCustomerColumns: only tokens containing sys_.
                    if (m.Value.Contains("sys_"))
                    {
                        columns.Add(m.Value);
                    }
                }
            }

            return columns;
        }

        /// <summary>
        /// gets the image format from the filename
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static System.Drawing.Imaging.ImageFormat GetImageFormat(string filename)
        {
            // The format is PNG unless jpg or jpeg appears anywhere in the path, in any case. So
            // D:\pics\a.bmp is written as PNG data, while D:\jpgs\a.png is written as JPEG.
            System.Drawing.Imaging.ImageFormat format = System.Drawing.Imaging.ImageFormat.Png;
            if (filename.ToLower().Contains("jpg") || filename.ToLower().Contains("jpeg"))
            {
                format = System.Drawing.Imaging.ImageFormat.Jpeg;
            }
            return format;
        }

    }
}
