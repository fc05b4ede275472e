/*
 * Turns a dictionary of named values into a one-row DataTable and binds it, under the name held in
 * DataSourceName, to a FastReport Report built from a layout string. GetDataTable derives one
 * typed column per supported value and fills the row with either the real values or placeholder
 * values. LoadReport throws away the previous shared report, loads the layout and registers that
 * table. OpenFRDesigner and any other user of the public report field work on whatever LoadReport
 * last created, so LoadReport has to run first.
 */
using FastReport.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using NorvaLix.Properties;
using FastReport;

namespace NorvaLix 
{
    public static class FastReportDummy
    {
        private static string DataSourceName = "IDService";

        /// <summary>
        /// Replaced on every LoadReport call after the old instance is disposed, so any reference
        /// copied out of this field earlier then points to a disposed report.
        /// </summary>
        public static Report report = new Report();
        private static EnvironmentSettings _environmentSettings = new EnvironmentSettings();

        public static DataTable GetDataTable(
        Dictionary<string, object> idServiceData,
        bool fillWithDefaultValues)
        {
            DataTable table = new DataTable();

            List<object> defaultValueList = new List<object>();

            foreach (var field in idServiceData)
            {
                // Matching is on the exact runtime type. A value of any other type (long, double,
                // bool, ...) falls to default and gets neither a column nor a row value, which
                // keeps columns and values aligned. For {"Name":"A","Age":3,"Rate":1.5} the table
                // gets the columns Name and Age and the row ["A", 3]. A null value makes GetType
                // throw.
                var type = field.Value.GetType();
                switch (type)
                {
                    case var _ when type == typeof(string):
                        table.Columns.Add(field.Key, typeof(string));
                        if (fillWithDefaultValues)
                            defaultValueList.Add("Default Wert, z.B. einfach der Spaltenname also field.Key");
                        else
                            defaultValueList.Add(field.Value);
                        break;

                    case var _ when type == typeof(int):
                        table.Columns.Add(field.Key, typeof(int));
                        if (fillWithDefaultValues)
                            defaultValueList.Add(1234);
                        else
                            defaultValueList.Add(field.Value);
                        break;

                    case var _ when type == typeof(DateTime):
                        table.Columns.Add(field.Key, typeof(DateTime));
                        if (fillWithDefaultValues)
                            defaultValueList.Add(DateTime.Now);
                        else
                            defaultValueList.Add(field.Value);
                        break;

                    case var _ when type == typeof(byte[]):
                        table.Columns.Add(field.Key, typeof(byte[]));
                        if (fillWithDefaultValues)
                        {
                            using (MemoryStream memoryStream = new MemoryStream())
                            {
                                Resources.Portrait_Placeholder.Save(memoryStream, Resources.Portrait_Placeholder.RawFormat);
                                defaultValueList.Add(memoryStream.ToArray());
                            }
                        }
                        else
                            defaultValueList.Add(field.Value);
                        break;

                    default:
                        break;
                }
            }

            // If the row does not fit the columns, the error is swallowed and the table is
            // returned with its columns but no row.
            try
            {
                table.Rows.Add(defaultValueList.ToArray());
            }
            catch (Exception)
            {
            }

            return table;
        }

        public static void LoadReport(
        Dictionary<string, object> idServiceData,
        bool useDefaultValues,
        string layoutString = "")
        {
            DataTable data = GetDataTable(idServiceData, useDefaultValues);

            _environmentSettings.ReportSettings.ShowProgress = false;

            // Disposing report if its already exists to prevent wrong filesize calculation
            if (report != null)
                report.Dispose();
            report = new Report();
            report.UseFileCache = true;

            report.LoadFromString(layoutString);
            report.RegisterData(data, DataSourceName);

            report.GetDataSource(DataSourceName).Enabled = true;
        }

        public static void OpenFRDesigner()
        {
            try
            {
                // Design(true) opens the designer modally, so the forced collection runs only
                // after it closes; any designer error is swallowed.
                report.Design(true);
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception)
            {
            }
        }

        public static Bitmap GetPreview()
        {
            return null;
        }
    }
}
