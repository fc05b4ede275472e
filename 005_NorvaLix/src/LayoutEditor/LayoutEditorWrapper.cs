/*
 * Bridges the application to a native print-layout DLL by passing layouts, field lists and values
 * as UTF-16 strings in unmanaged memory. Methods that take layout XML act on it only when it
 * contains the UniC10PrintLayout marker; otherwise they do nothing or return an empty, blank or
 * zero result, and OpenLayoutEditor passes an empty layout instead. Variable fields travel as
 * records separated by \x02, each made of parts separated by \x03. GetVarFieldsFromLayout parses
 * these records into VarFieldDesc objects, FillVarFieldDescValues fills in customer values, and
 * GetVarDataString serialises the objects back for PrintLayout and GetPreviewImage. Strings
 * returned by the DLL are released with FreeWideChar, and strings allocated here are released with
 * Marshal.FreeHGlobal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using DRAROTIA.Core.Enums;

namespace NorvaLix.src.LayoutEditor
{
    /// <summary>
    /// One variable field of a layout, holding the parts of a \x03-separated record in the order
    /// type, converter ID, transponder ID, database field name, variant field, replace list and
    /// value; valFormList gets parsed template parts only for EVFT_DB fields.
    /// </summary>
    public class VarFieldDesc
    {
        public EVarFieldType varFieldType;
        public int uidConverterID;
        public int uidTransponderID;
        public string dbFieldName;
        public string dbVariantField;
        public string dbVariantReplaceList;
        public string value;
        public string originalText;
        public List<VarFieldValueFormat> valFormList;
    }

    /// <summary>
    /// One piece of a database field template: DBColumn entries name a column in columnName and
    /// receive the looked-up text in value, while Separator entries keep literal text in value with
    /// an empty columnName.
    /// </summary>
    public class VarFieldValueFormat
    {
        public VarFieldValType type;
        public string columnName;
        public string value;
    }

    public static class LayoutEditorWrapper
    {
        /// <summary>
        /// Lock shared by GetPreviewImage and FillVarFieldDescValues, so only one thread at a time
        /// runs either of those blocks.
        /// </summary>
        private static readonly object CriticalSection = new object();
        /// <summary>
        /// Marker checked by substring against layout XML; it is also the root element name that
        /// CPrintLayoutModel.ImportLayout requires.
        /// </summary>
        private static string uniC10Layout = "UniC10PrintLayout";
        private static TCodingCallback fpCodingCallback;
        /// <summary>
        /// StdCall matches the calling convention used by the DllImport declarations below, which
        /// also use the platform default.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TCodingCallback(int wParam, int lParam);

        #region Layout Editor

        /// <summary>
        /// The layout pointer is passed by ref and read back afterwards, and OpenLayoutEditor
        /// releases the read-back pointer with FreeWideChar, so the string returned there belongs
        /// to the DLL.
        /// </summary>
        [DllImport(@"lib\external\LayoutEditor\PrintLayoutEditorDll.dll")]
        public static extern void OpenPrintLayoutEditor(IntPtr parent, ref IntPtr pLayoutFile, IntPtr pDbFields, IntPtr pLayoutFileName, IntPtr pPrinterName, IntPtr pLanguage);

        /// <summary>
        /// Writes a DLL-owned string of \x02/\x03-separated field records into pVarFieldList; the
        /// caller releases it with FreeWideChar.
        /// </summary>
        [DllImport(@"lib\external\LayoutEditor\PrintLayoutEditorDll.dll")]
        public static extern void GetVarFields(IntPtr pLayoutFile, ref IntPtr pVarFieldList);

        /// <summary>
        /// Renders the layout with the given field data and returns a Base64 image string through
        /// pPreview, released afterwards with FreeWideChar.
        /// </summary>
        [DllImport(@"lib\external\LayoutEditor\PrintLayoutEditorDll.dll")]
        public static extern void PreviewLayout(IntPtr pLayoutFile, IntPtr pVarFields, ref IntPtr pPreview);

        [DllImport(@"lib\external\LayoutEditor\PrintLayoutEditorDll.dll")]
        public static extern void FreeWideChar(IntPtr pFreeMe);

        /// <summary>
        /// Native print entry point; the managed PrintLayout overload below shares its name and is
        /// told apart by its string and list parameters.
        /// </summary>
        [DllImport(@"lib\external\LayoutEditor\PrintLayoutEditorDll.dll")]
        public static extern void PrintLayout(IntPtr parent, IntPtr pVarDataFields, IntPtr pLayoutFile, IntPtr pPrinterName, int firstPage, int lastPage, bool withOffset);

        //layoutFile als pointer
        //pDbFields: Feldnamen aus der Datenbank, jeweils mit 0x02 getrennt
        //pLayoutFileName: Layout Dateiname
        //pPrinterName: Druckername
        //Language: zb de, en
        public static void OpenLayoutEditor(IntPtr parent, ref string layoutFile, List<string> dbFieldList, string layoutFileName, string printerName, string language = "de")
        {
            // Only a layout carrying the marker is handed to the editor; any other input, such as
            // a file path or an empty string, becomes an empty layout.
            string xLayout = "";

            if (layoutFile.Contains(uniC10Layout))
            {
                xLayout = layoutFile;
            }

            IntPtr zLayoutFile = Marshal.StringToHGlobalUni(xLayout);
            IntPtr pDbFields = Marshal.StringToHGlobalUni(GetDbFieldsStr(dbFieldList));
            IntPtr pLayoutFileName = Marshal.StringToHGlobalUni(layoutFileName);
            IntPtr pPrinterName = Marshal.StringToHGlobalUni(printerName);
            // The application setting wins when, after lowercasing, it is exactly "de" or "en";
            // for example "FR" becomes "fr", is rejected, and the language argument is used
            // instead.
            string xLanguage = Properties.Settings.Default.ApplicationLanguage.ToLower();
            if (String.IsNullOrEmpty(xLanguage) || !xLanguage.Equals("de") && !xLanguage.Equals("en"))
                xLanguage = language;
            IntPtr pLanguage = Marshal.StringToHGlobalUni(xLanguage);

            try
            {
                // Exceptions from the native call are swallowed, so the pointer below is read back
                // and freed whether or not the editor ran.
                OpenPrintLayoutEditor(parent, ref zLayoutFile, pDbFields, pLayoutFileName, pPrinterName, pLanguage);
            }
            catch (Exception) { }

            // The caller's layout string is replaced through ref with whatever text the pointer
            // now holds.
            layoutFile = Marshal.PtrToStringUni(zLayoutFile);
            FreeWideChar(zLayoutFile);
            Marshal.FreeHGlobal(pDbFields);
            Marshal.FreeHGlobal(pLayoutFileName);
            Marshal.FreeHGlobal(pPrinterName);
            Marshal.FreeHGlobal(pLanguage);
        }

        /// <summary>
        /// Ends every name with \x02, including the last one, so ["A","B"] gives "A\x02B\x02" and
        /// an empty list gives "".
        /// </summary>
        private static string GetDbFieldsStr(List<string> dbFieldList)
        {
            string dbFieldsStr = "";
            foreach (string dbFieldName in dbFieldList)
            {
                //trennzeichen zwischen den Feldnamen ist 0x02
                dbFieldsStr += dbFieldName + "\x02";
            }
            return dbFieldsStr;
        }
        /// <summary>
        /// Reads Layout-Xml from parx file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetLayoutFromFile(string fileName)
        {
            string layout = "";
            // The check is a case-insensitive substring test on the whole path, so a name like
            // "x.parx.bak" also passes; read failures are swallowed and return "".
            if (!fileName.ToLower().Contains(".parx"))
                return layout;
            try
            {
                using (StreamReader reader = new StreamReader(fileName))
                {
                    layout = reader.ReadToEnd();
                }
            }
            catch (Exception) { }

            return layout;
        }

        /// <summary>
        /// Returns the whole file as Base64, or "" when reading fails; FillVarFieldDescValues
        /// stores this string as the value of the picture column.
        /// </summary>
        public static string GetImageStringFromFile(string imageName)
        {
            string imageString = "";
            try
            {
                imageString = Convert.ToBase64String(File.ReadAllBytes(imageName));
            }
            catch (Exception) { }
            return imageString;
        }

        /// <summary>
        /// Get all the VarFieldDesc from the Layout
        /// </summary>
        /// <param name="layoutFile"></param>
        /// <returns></returns>
        public static List<VarFieldDesc> GetVarFieldsFromLayout(string layoutFile)
        {
            // Without the marker, the DLL is not called and an empty list is returned.
            if (!layoutFile.Contains(uniC10Layout))
                return new List<VarFieldDesc>();

            List<VarFieldDesc> varFields = new List<VarFieldDesc>();

            IntPtr zVarFieldList = IntPtr.Zero;
            IntPtr zLayoutFile = Marshal.StringToHGlobalUni(layoutFile);

            try
            {
                GetVarFields(zLayoutFile, ref zVarFieldList);
                string varFieldList = Marshal.PtrToStringUni(zVarFieldList);

                if (!String.IsNullOrEmpty(varFieldList))
                {
                    string[] stringSeparators = new string[] { "\x02" };
                    // StringSplitOptions.None keeps empty segments such as the one after the
                    // trailing \x02; the check below skips them.
                    string[] result = varFieldList.Split(stringSeparators, StringSplitOptions.None);

                    foreach (string xVarFieldDescStr in result)
                    {
                        if (!String.IsNullOrEmpty(xVarFieldDescStr))
                        {
                            VarFieldDesc fieldDesc = new VarFieldDesc();
                            fieldDesc.valFormList = new List<VarFieldValueFormat>();
                            string[] desc = xVarFieldDescStr.Split('\x03');
                            // A type text other than the four listed names leaves varFieldType at
                            // the enum's default value.
                            switch (desc[0])
                            {
                                case "EVFT_CARDID":
                                    fieldDesc.varFieldType = EVarFieldType.EVFT_CARDID;
                                    break;
                                case "EVFT_UID":
                                    fieldDesc.varFieldType = EVarFieldType.EVFT_UID;
                                    break;
                                case "EVFT_DB":
                                    fieldDesc.varFieldType = EVarFieldType.EVFT_DB;
                                    break;
                                case "EVFT_NO_VAR_FIELD":
                                    fieldDesc.varFieldType = EVarFieldType.EVFT_NO_VAR_FIELD;
                                    break;
                            }
                            // Indexes 1 to 5 must exist and 1 and 2 must be numeric; otherwise an
                            // exception jumps to the outer catch, which drops the remaining
                            // records but keeps the ones already added.
                            fieldDesc.uidConverterID = Convert.ToInt32(desc[1]);
                            fieldDesc.uidTransponderID = Convert.ToInt32(desc[2]);
                            fieldDesc.dbFieldName = desc[3];
                            fieldDesc.dbVariantField = desc[4];
                            fieldDesc.dbVariantReplaceList = desc[5];
                            // UID fields never read index 6, so a UID record with only six parts
                            // is accepted, and its value always starts empty.
                            if (fieldDesc.varFieldType == EVarFieldType.EVFT_UID)
                                fieldDesc.value = "";
                            else
                                fieldDesc.value = desc[6];

                            // Only DB fields get their template split into parts; other types keep
                            // the empty list created above.
                            if (fieldDesc.varFieldType == EVarFieldType.EVFT_DB)
                                fieldDesc.valFormList = GetDatabaseColumnNames(fieldDesc);

                            varFields.Add(fieldDesc);
                        }
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                // Runs on success and on failure, so the request string and the DLL's result
                // string are both released exactly once here.
                Marshal.FreeHGlobal(zLayoutFile);
                FreeWideChar(zVarFieldList);
            }
            return varFields;
        }

        /// <summary>
        /// Inverse of the parser: each record writes seven parts, each followed by \x03, then \x02.
        /// The enum is formatted by name, so the parser's switch recognises it again. For example,
        /// a DB field with IDs 0 and 0, name "Name", empty variant field and replace list, and
        /// value "Ann" gives "EVFT_DB\x030\x030\x03Name\x03\x03\x03Ann\x03\x02".
        /// </summary>
        public static string GetVarDataString(List<VarFieldDesc> varFields)
        {
            string varData = "";
            foreach (VarFieldDesc varField in varFields)
            {
                varData += String.Format("{0}\x03{1}\x03", varField.varFieldType, varField.uidConverterID);
                varData += String.Format("{0}\x03{1}\x03", varField.uidTransponderID, varField.dbFieldName);
                varData += varField.dbVariantField + "\x03" + varField.dbVariantReplaceList + "\x03" + varField.value + "\x03" + "\x02";
            }
            return varData;
        }

        public static void PrintLayout(IntPtr parent, string layoutFile, List<VarFieldDesc> varFields, string printerName, int firstPage, int lastPage, bool withOffset = false)
        {
            if (!layoutFile.Contains(uniC10Layout))
                return;

            // The current value of each field, for example the one built by
            // FillVarFieldDescValues, is what gets printed.
            string varData = GetVarDataString(varFields);

            IntPtr pParent = parent;
            IntPtr zVarData = Marshal.StringToHGlobalUni(varData);
            IntPtr zLayoutFile = Marshal.StringToHGlobalUni(layoutFile);
            IntPtr zPrinterName = Marshal.StringToHGlobalUni(printerName);
            PrintLayout(pParent, zVarData, zLayoutFile, zPrinterName, firstPage, lastPage, withOffset);
            Marshal.FreeHGlobal(zVarData);
            Marshal.FreeHGlobal(zLayoutFile);
            Marshal.FreeHGlobal(zPrinterName);
        }

        public static System.Drawing.Bitmap GetPreviewImage(string layoutFile, List<VarFieldDesc> varFields)
        {
            // Without the marker, a blank resource image is returned, but a failed or empty render
            // returns null, so callers must handle both.
            if (!layoutFile.Contains(uniC10Layout))
                return Properties.Resources.blank_white;

            lock (CriticalSection)
            {
                System.Drawing.Bitmap bPreview = null;
                IntPtr zVarFields = Marshal.StringToHGlobalUni(GetVarDataString(varFields));
                IntPtr zLayoutFile = Marshal.StringToHGlobalUni(layoutFile);
                IntPtr zPreviewString = IntPtr.Zero;
                // The rectangle stays 0×0 only when no preview was decoded, and in that case
                // bPreview is null and the rectangle is not used.
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, 0, 0);
                try
                {
                    PreviewLayout(zLayoutFile, zVarFields, ref zPreviewString);
                    string previewString = Marshal.PtrToStringUni(zPreviewString);
                    if (!String.IsNullOrEmpty(previewString))
                    {
                        byte[] bitmapData = Convert.FromBase64String(previewString);
                        MemoryStream streamBitmap = new MemoryStream(bitmapData);
                        System.Drawing.Image bitmap = System.Drawing.Image.FromStream((Stream)streamBitmap);
                        // The image is copied into a new Bitmap before the stream is closed, so
                        // the copy does not depend on the MemoryStream.
                        bPreview = new System.Drawing.Bitmap(bitmap);
                        streamBitmap.Close();
                        // Orientation is detected by a plain substring match: pageOrientation="0"
                        // gives a 540×856 crop, and anything else, including a missing attribute,
                        // gives 856×540.
                        if (layoutFile.Contains("pageOrientation=\"0\""))
                            rect = new System.Drawing.Rectangle(0, 0, 540, 856);
                        else
                            rect = new System.Drawing.Rectangle(0, 0, 856, 540);
                    }
                }
                catch (Exception) { }
                // Cleanup sits in its own try after the render block, so the buffers are released
                // even when decoding failed.
                try
                {
                    Marshal.FreeHGlobal(zVarFields);
                    Marshal.FreeHGlobal(zLayoutFile);
                    FreeWideChar(zPreviewString);
                }
                catch (Exception) { }
                // The returned image is the top-left region of the rendered bitmap given by rect.
                if (bPreview != null)
                    return bPreview.Clone(rect, bPreview.PixelFormat);
                else
                    return null;
            }
        }

        /// <summary>
        /// Here we divide the database columns, text Fields and separators into a formatted list from the Database
        /// Example: Github<DF_ProductName>
        /// The Resulting list will look like that:
        /// 1.) Github | type Text-Field
        /// 2.) DF_ProductName | type Database column
        /// </summary>
        /// <param name="fieldDesc"></param>
        /// <returns></returns>
        public static List<VarFieldValueFormat> GetDatabaseColumnNames(VarFieldDesc fieldDesc)
        {
            // Splits a field template into parts: text inside <> becomes a DBColumn and text
            // outside becomes a Separator. An empty name yields an empty list, and a null name
            // throws on Contains.
            List<VarFieldValueFormat> valFormList = new List<VarFieldValueFormat>();

            // A name without '<' counts as one whole column, so "Name" gives a single DBColumn
            // part with no separators.
            if (!fieldDesc.dbFieldName.Contains("<") && !String.IsNullOrEmpty(fieldDesc.dbFieldName))
            {
                VarFieldValueFormat valForm = new VarFieldValueFormat();
                valForm.type = VarFieldValType.DBColumn;
                valForm.columnName = fieldDesc.dbFieldName;
                valForm.value = "";
                valFormList.Add(valForm);
                return valFormList;
            }

            string temp = "";
            foreach (char c in fieldDesc.dbFieldName)
            {
                if (c.Equals('<'))
                {
                    if (!String.IsNullOrEmpty(temp))
                    {
                        VarFieldValueFormat valForm = new VarFieldValueFormat();
                        valForm.type = VarFieldValType.Separator;
                        valForm.columnName = "";
                        valForm.value = temp;
                        valFormList.Add(valForm);
                    }
                    temp = "";
                    continue;
                }
                else
                    if (c.Equals('>'))
                {
                    if (!String.IsNullOrEmpty(temp))
                    {
                        VarFieldValueFormat valForm = new VarFieldValueFormat();
                        valForm.type = VarFieldValType.DBColumn;
                        valForm.columnName = temp;
                        valForm.value = "";
                        valFormList.Add(valForm);
                    }
                    temp = "";
                    continue;
                }
                temp += c.ToString();
            }
            // Text left at the end, including text after a '<' that never closes, is kept as a
            // literal separator.
            if (!String.IsNullOrEmpty(temp))
            {
                VarFieldValueFormat valForm = new VarFieldValueFormat();
                valForm.type = VarFieldValType.Separator;
                valForm.columnName = "";
                valForm.value = temp;
                valFormList.Add(valForm);
            }
            return valFormList;
        }

        public static List<VarFieldDesc> GetUIDLayoutFields(string layoutFile)
        {
            // Returns only UID fields, each with its value cleared.
            List<VarFieldDesc> varFields = new List<VarFieldDesc>();
            List<VarFieldDesc> layoutFields = GetVarFieldsFromLayout(layoutFile);
            foreach (VarFieldDesc desc in layoutFields)
            {
                if (desc.varFieldType == EVarFieldType.EVFT_UID)
                {
                    desc.value = "";
                    varFields.Add(desc);
                }
            }
            return varFields;
        }

        public static List<VarFieldDesc> FillVarFieldDescValues(string layoutFile, Database.CCustomerData customerData, string pictureColumnName, string imageString)
        {
            if (!layoutFile.Contains(uniC10Layout))
                return new List<VarFieldDesc>();

            // The shared lock keeps this fill from running at the same time as a preview render.
            lock (CriticalSection)
            {
                List<VarFieldDesc> varFields = GetVarFieldsFromLayout(layoutFile);
                for (int i = 0; i < varFields.Count; i++)
                {
                    if (varFields[i].varFieldType == EVarFieldType.EVFT_CARDID)
                    {
                        // Requires a system data entry marked sys_cardId; First throws if there is
                        // none, and nothing here catches that exception.
                        varFields[i].value = (customerData.systemDataList.Where(x => x.column.systemField == ESystemField.sys_cardId).ToList().First().displayValue);
                    }
                    else
                        if (varFields[i].varFieldType == EVarFieldType.EVFT_DB)
                    {
                        for (int j = 0; j < varFields[i].valFormList.Count; j++)
                        {
                            // For each column part the lookup order is the picture column, then
                            // the primary key column, then the customer data and then the system
                            // data. A system match found after a customer match overwrites it, and
                            // a column with no match keeps the "" set by the parser.
                            if (varFields[i].valFormList[j].type == VarFieldValType.DBColumn)
                            {
                                if (varFields[i].valFormList[j].columnName.Equals(pictureColumnName))
                                {
                                    varFields[i].valFormList[j].value = imageString;
                                    continue;
                                }
                                else
                                    if (varFields[i].valFormList[j].columnName.Equals(customerData.primaryKeyColumn))
                                {
                                    varFields[i].valFormList[j].value = customerData.primaryKeyValue.ToString();
                                    continue;
                                }
                                else
                                {
                                    foreach (Database.CustomerDBData customerDBData in customerData.customerDataList)
                                    {
                                        if (customerDBData.column.name.Equals(varFields[i].valFormList[j].columnName))
                                        {
                                            // A null database value becomes "" so that the
                                            // concatenation below does not fail.
                                            if (customerDBData.value != null)
                                            {
                                                varFields[i].valFormList[j].value = customerDBData.value.ToString();
                                                break;
                                            }
                                            else
                                            {
                                                varFields[i].valFormList[j].value = "";
                                                break;
                                            }
                                        }
                                    }
                                    foreach (Database.SystemDBData systemDBData in customerData.systemDataList)
                                    {
                                        if (systemDBData.column.systemFieldName.Equals(varFields[i].valFormList[j].columnName))
                                        {
                                            if (!String.IsNullOrEmpty(systemDBData.displayValue))
                                            {
                                                varFields[i].valFormList[j].value = systemDBData.displayValue;
                                                break;
                                            }
                                            else
                                            {
                                                varFields[i].valFormList[j].value = "";
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // value is rebuilt from every part in order, replacing the layout's
                        // stored text; here each call parses a fresh list.
                        varFields[i].value = "";
                        // For example, parts "Name: ", First = "Ann", " ", Last = "Lee" give the
                        // value "Name: Ann Lee".
                        foreach (VarFieldValueFormat valForm in varFields[i].valFormList)
                        {
                            varFields[i].value += valForm.value;
                        }
                    }
                }
                return varFields;
            }
        }

        /// <summary>
        /// Euclid's algorithm, for example a = 1200 and b = 1600: the remainders go 1200, 400, 0,
        /// and the result is 400.
        /// </summary>
        public static int GetGCD(int a, int b)
        {
            while (b != 0)
            {
                int temp = a % b;
                a = b;
                b = temp;
            }

            return a;
        }

        public static ImageRatio GetImageRatio(string layoutFile, string imageColumn)
        {
            // A 0:0 ratio means no usable size: either there is no marker, the import failed, no
            // image matched the column, or the image size was zero.
            ImageRatio imageRatio = new ImageRatio();
            imageRatio.w = 0;
            imageRatio.h = 0;
            if (!layoutFile.Contains(uniC10Layout))
                return imageRatio;

            // The layout is parsed with the managed model rather than the DLL, because only the
            // model exposes image sizes.
            CPrintLayoutModel layoutModel = new CPrintLayoutModel();
            if (layoutModel.ImportLayout(layoutFile))
            {
                int width = 0;
                int height = 0;
                layoutModel.GetImageSize(imageColumn, ref width, ref height);
                // The check against zero keeps GetGCD from returning 0 and the divisions below
                // from dividing by zero. For example, 30×40 gives a GCD of 10 and a ratio of 3:4.
                if (width != 0 && height != 0)
                {
                    int gcd = GetGCD(width, height);
                    imageRatio.w = width / gcd;
                    imageRatio.h = height / gcd;
                }
            }
            return imageRatio;
        }

        #endregion
    }
}
