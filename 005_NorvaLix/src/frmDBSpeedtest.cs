/*
 * A dialog that times four database steps and shows each duration in a label, revealing a chevron
 * panel as each step starts. The steps are connect and disconnect, reading customer columns,
 * selecting the top 100 rows with those columns, and selecting the top 100 system rows using field
 * definitions read from the system database. The handler runs synchronously on the UI thread, so
 * it calls Update() to repaint between steps and disables the button while it runs. Exceptions are
 * swallowed, so a failed step still shows the time spent until it failed.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace NorvaLix
{
    public partial class frmDBSpeedtest : Form
    {
        public frmDBSpeedtest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Run all tests
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Clears markers and results from any earlier run before starting.
            pn1.Visible = pn2.Visible = pn3.Visible = pn4.Visible = false;
            lbDBConnect.Text = lbGetColumns.Text = lbGetData.Text =
                lbGetSysData.Text = "";

            btnStart.Enabled = false;
            // The handler blocks the message loop, so Update() forces the cleared labels and
            // disabled button to paint now.
            this.Update();

            IDO360_DBConfig _dbConfig = ConfigWrapper.GetConfigData(false);

            //Process Customer Database config as it would be the defauly datasource
            DatabaseWrapper _db = new DatabaseWrapper(_dbConfig.customerDBConfig);

            //Stopwatch to check times
            Stopwatch timer = new Stopwatch();

            //Connect to Database
            try
            {
                pn1.Visible = true;
                this.Update();
                timer.Start();
                // The timer stops in the finally block after Disconnect, so this figure covers
                // both connect and disconnect.
                _db.Connect();                
            }
#pragma warning disable CS0168 // The variable 'ex' is declared but never used
            catch (Exception ex)
#pragma warning restore CS0168 // The variable 'ex' is declared but never used
            {
            }
            finally
            {
                _db.Disconnect();
                timer.Stop();
            }
            // Shows only the minute, second and millisecond parts of Elapsed. For example, 1.25 s
            // shows "0 (m) : 1 (s) : 250 (ms)", and any hours are dropped.
            string result = string.Format("{0} (m) : {1} (s) : {2} (ms)", timer.Elapsed.Minutes, timer.Elapsed.Seconds, timer.Elapsed.Milliseconds);
            lbDBConnect.Text = result;
            this.Update();
            // The 500 ms pause falls after the timer has stopped, so it is not counted. Reset then
            // zeroes the timer for the next step.
            System.Threading.Thread.Sleep(500);
            timer.Reset();

            //Gets all Database column from customer database
            var custFields = new System.Collections.Generic.List<CustomerField>();

            //Connect to columns
            try
            {
                pn2.Visible = true;
                this.Update();
                timer.Start();
                // Reads column definitions of the configured customer table from the customer
                // database.
                custFields = _db.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable, false, "");
            }
#pragma warning disable CS0168 // The variable 'ex' is declared but never used
            catch (Exception ex)
#pragma warning restore CS0168 // The variable 'ex' is declared but never used
            {
                _db.Disconnect();
            }
            finally
            {
                timer.Stop();
            }
            result = string.Format("{0} (m) : {1} (s) : {2} (ms)", timer.Elapsed.Minutes, timer.Elapsed.Seconds, timer.Elapsed.Milliseconds);
            lbGetColumns.Text = result;
            this.Update();
            System.Threading.Thread.Sleep(500);
            timer.Reset();

            //Gets the top 100 users
            try
            {
                pn3.Visible = true;
                this.Update();
                timer.Start();
                _db.SelectTop100(custFields);
            }
#pragma warning disable CS0168 // The variable 'ex' is declared but never used
            catch (Exception ex)
#pragma warning restore CS0168 // The variable 'ex' is declared but never used
            {
                _db.Disconnect();
            }
            finally
            {
                timer.Stop();
            }
            result = string.Format("{0} (m) : {1} (s) : {2} (ms)", timer.Elapsed.Minutes, timer.Elapsed.Seconds, timer.Elapsed.Milliseconds);
            lbGetData.Text = result;
            this.Update();
            System.Threading.Thread.Sleep(500);
            timer.Reset();

            //try to get top 100 system data
            try
            {
                pn4.Visible = true;
                this.Update();
                timer.Start();

                // A separate wrapper on the system database supplies the field list. Its setup and
                // query time count toward this step's figure.
                DatabaseWrapper systemDB = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig);
                var systemFields = systemDB.GetSystemFields();

                // The select runs on the customer database wrapper, using fields read from the
                // system database.
                _db.SelectTop100System(systemFields);
            }
#pragma warning disable CS0168 // The variable 'ex' is declared but never used
            catch (Exception ex)
#pragma warning restore CS0168 // The variable 'ex' is declared but never used
            {
                _db.Disconnect();
            }
            finally
            {
                timer.Stop();
            }
            result = string.Format("{0} (m) : {1} (s) : {2} (ms)", timer.Elapsed.Minutes, timer.Elapsed.Seconds, timer.Elapsed.Milliseconds);
            lbGetSysData.Text = result;
            // Re-enabled only after all four steps, because each step's exceptions are caught
            // inside the handler.
            btnStart.Enabled = true;
            this.Update();
        }
    }
}
