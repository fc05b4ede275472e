/*
 * Lets the user choose which column of a customer table serves as the key field, and stores that
 * choice in the system database's mapping. The constructor only keeps the two database
 * configurations and the table name. Sub must be called next: it localizes the labels and starts a
 * background load. The load reads the table's columns and its stored mapping, fills every combo
 * box with the column names, preselects the stored key and then notifies the settings form. OK
 * writes the selected key into the loaded mapping on another worker and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DRAROTIA.Core.Models;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Language;

namespace NorvaLix.src.Settings
{
    public partial class frmReqFields : Form
    {
        /// <summary>
        /// Column names of the table, rebuilt by Worker_DoWork and copied into each combo box after
        /// the load completes.
        /// </summary>
        List<string> elements = new List<string>();
        List<CustomerField> customerColumnList;
        List<SystemField> reqFieldsList;
        /// <summary>
        /// The table's stored mapping, as the program reads it; its primary key is the key field.
        /// </summary>
        SystemConfiguration mapping = new SystemConfiguration();

        /// <summary>
        /// Used to read the table's columns, while systemDBConfig is used both to read and to save
        /// the mapping.
        /// </summary>
        DBConfiguration customerDBConfig;
        DBConfiguration systemDBConfig;

        string tablename;
        
        frmDatabaseSettings frmDatabaseSettings;
        public frmReqFields(DBConfiguration customerDBConfig, DBConfiguration systemDBConfig, string tablename)
        {

            InitializeComponent();
            this.customerDBConfig = customerDBConfig;
            this.systemDBConfig = systemDBConfig;
            this.tablename = tablename;


        }

        private void frmReqFields_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Nothing is loaded until this is called. The settings form passed in here is the one
        /// notified when loading succeeds.
        /// </summary>
        public void Sub(frmDatabaseSettings frmDatabaseSettings)
        {
            this.frmDatabaseSettings = frmDatabaseSettings;

            lbPK.Text = LocaleWrapper.GetMsg(localeComponent.Import_KeyField);
            lbCardtype.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Cardtype);
            lbCreatedBy.Text = LocaleWrapper.GetMsg(localeComponent.CreatedBy);
            lbPrintedBy.Text = LocaleWrapper.GetMsg(localeComponent.PrintedBy);
            lbCardId.Text = LocaleWrapper.GetMsg(localeComponent.CardId);
            lbPicture.Text = LocaleWrapper.GetMsg(localeComponent.Picture);
            lbCreated.Text = LocaleWrapper.GetMsg(localeComponent.CreatedDate);
            lbPrinted.Text = LocaleWrapper.GetMsg(localeComponent.Print);

            gbReqFields.Text = LocaleWrapper.GetMsg(localeComponent.Txt_RequiredFields);

            // The database reads run on a worker thread, and their results reach the completion
            // handler through the elements and mapping fields.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += Worker_DoWork;
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;

            worker.RunWorkerAsync();
            

        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
               
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }

            cbPK.Items.AddRange(elements.ToArray());
            cbCardId.Items.AddRange(elements.ToArray());
            cbCardtype.Items.AddRange(elements.ToArray());
            cbPicture.Items.AddRange(elements.ToArray());


            cbCreatedBy.Items.AddRange(elements.ToArray());
            cbCreated.Items.AddRange(elements.ToArray());

            cbUid1.Items.AddRange(elements.ToArray());
            cbUid2.Items.AddRange(elements.ToArray());

            cbPrinted.Items.AddRange(elements.ToArray());
            cbPrintedBy.Items.AddRange(elements.ToArray());
            cbEmailAddr.Items.AddRange(elements.ToArray());
            // Selection is by value, so if the stored key is not one of the listed column names,
            // no item is selected.
            cbPK.SelectedItem = mapping.customerPrimaryKey;
            // Notify runs only when DoWork finished without an error.
            this.frmDatabaseSettings.Notify(this);
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            DatabaseWrapper cdb = new DatabaseWrapper(this.customerDBConfig);
            List<CustomerField> cl = cdb.GetCustomerColumns(tablename);
            DatabaseWrapper sdb = new DatabaseWrapper(this.systemDBConfig);
            // A fresh mapping seeded with the table name replaces the field's default, and
            // GetMappingForSysCon fills it by reference.
            mapping = new SystemConfiguration { customerTable = tablename };
            sdb.GetMappingForSysCon(tablename, ref mapping);

            // The list is replaced rather than appended to, so it holds exactly the columns
            // returned by this read.
            elements = new List<string>();
            foreach(CustomerField cf in cl)
            {
                elements.Add(cf.name);

            }
            customerColumnList = cl;

        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += Save_DoWork;
            worker.RunWorkerCompleted += Save_RunWorkerCompleted;

            // The choice is read here, on the UI thread, and handed to the worker.
            worker.RunWorkerAsync(cbPK.SelectedItem);
          

        }

      

        private void Save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the save worker ends, so the form stays open while the save is in
            // progress.
            Close();
        }

        private void Save_DoWork(object sender, DoWorkEventArgs e)
        {
            
            DatabaseWrapper sdb = new DatabaseWrapper(this.systemDBConfig);
            // Other values read into mapping during the load are passed back unchanged with the
            // new key. If no item was selected, the argument is null and the key becomes null.
            mapping.customerPrimaryKey = e.Argument as string;
            sdb.SaveCustomerMappingValues(mapping);
        }
    }
}
