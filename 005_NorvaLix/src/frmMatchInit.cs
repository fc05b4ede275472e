/*
 * Runs a one-time matching pass that copies each customer record into the system database while a
 * small dialog shows progress. When the dialog is shown, it counts the customer IDs, sizes the
 * progress bar to that count and starts a MyThread worker bound to the UI thread's synchronization
 * context. The worker opens its own connections and loads field, column, layout and user metadata
 * once. Then, for each ID, it reads the entry, maps it to system fields and inserts it, posting
 * false after each record and true when it ends. Cancel and closing set a shutdown event that the
 * worker checks between records.
 */
namespace NorvaLix
{
    using System.Windows.Forms;
    using System;
    using System.Collections.Generic;

    using NorvaLix.src.Configuration;
    using NorvaLix.src.Database;
    using NorvaLix.src.Logging;
    using NorvaLix.src.Language;

    public class frmMatchInit : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label lbCounter;
        MyThread thread;
        private ProgressBar progressbar;
        private Label lbSum;
        private Label label3;
        private Label lbCurrentId;
        private Button btnCancel;

        public frmMatchInit()
        {
            InitializeComponent();
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);
        }

        protected override CreateParams CreateParams
        {            
            get
            {
                // WS_EX_COMPOSITED makes Windows paint the form and its child controls
                // double-buffered, so the frequent label and progress bar updates do not flicker.
                const int WS_EX_COMPOSITED = 0x02000000;
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_COMPOSITED;
                return cp;
            }            
        }

        private void frmMatchInit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only signals the worker and does not wait for it, so a record already being
            // processed still runs to its end.
            if(thread != null)
            {
                thread.Stop();
            }            
        }


        private void frmMatchInit_Shown(object sender, EventArgs e)
        {
            try
            {
                IDO360_DBConfig dbConfig = ConfigWrapper.GetConfigData(false);
                DatabaseWrapper systemDB = new DatabaseWrapper(dbConfig.systemDBConfig);
                DatabaseWrapper customerDB = new DatabaseWrapper(dbConfig.customerDBConfig);

                try
                {
                    // This connection only counts IDs for the progress bar; the worker opens
                    // separate connections for the actual matching.
                    customerDB.Connect();
                    List<string> customerIDs = customerDB.GetAllCustomerIDs(frmMainApp.GetSysConfig());
                    // Maximum equals the ID count and Step is 1, so each posted false fills one
                    // slot; with 250 IDs the bar is full after 250 records.
                    progressbar.Maximum = customerIDs.Count;
                    progressbar.Value = 0;
                    customerDB.Disconnect();

                    
                    lbSum.Text = lbCounter.Text = customerIDs.Count.ToString();
                    // Repaints immediately, because the form is still inside the Shown handler and
                    // would otherwise not redraw the new totals yet.
                    Update();

                    // Shown runs on the UI thread, so Current is the UI context here and the
                    // worker's Post calls run Process on that thread.
                    thread = new MyThread(System.Threading.SynchronizationContext.Current, Process);
                    thread.Start();
                }
                
                catch (Exception ex)
                {                                        
                    // On this path no worker is started, so the form stays open showing the
                    // initial values.
                    ErrorLog.CreateEntry("Database", "Err reading customer ids: " + ex.Message, LogType.ERROR);
                    customerDB.Disconnect();
                    systemDB.Disconnect();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Database", "Err getting system configuration", LogType.ERROR);
            }
        }

        /// <summary>
        /// Callback posted by the worker: true means the worker has ended, so the form closes.
        /// False means one more record was inserted, so the counter label is parsed, incremented
        /// and the bar stepped. Starting from 0, three false posts leave lbCurrentId at 3.
        /// </summary>
        public void Process(object sender)
        {
            if((bool)sender)
            {
                Close();
                return;
            }
            try
            {
                Int32 val = Convert.ToInt32(lbCurrentId.Text);
                val++;
                lbCurrentId.Text = val.ToString();
                progressbar.PerformStep();
                Update();
            }
            catch (Exception ex) { }

        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Btn_Cancel), "Matching Init", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // Disabling the button blocks a second cancel request while the worker is being
                // stopped.
                btnCancel.Enabled = false;
                Update();
                if (thread != null)
                {
                    thread.Stop();
                }
                
                // Polls the worker for up to 30 × 100 ms = 3 seconds. The sleep blocks the UI
                // thread, so callbacks the worker posts meanwhile, including its final true, only
                // run after this handler returns.
                for(Int32 i = 0; i < 30; i++)
                {
                    if(thread == null || thread.IsStopped() == true)
                    {
                        Close();
                        break;
                    }
                    System.Threading.Thread.Sleep(100);
                }
            }
            else
            {
                btnCancel.Enabled = true;
                Update();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbCounter = new System.Windows.Forms.Label();
            this.progressbar = new System.Windows.Forms.ProgressBar();
            this.lbSum = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbCurrentId = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Found Entries: ";
            // 
            // lbCounter
            // 
            this.lbCounter.AutoSize = true;
            this.lbCounter.Location = new System.Drawing.Point(87, 20);
            this.lbCounter.Name = "lbCounter";
            this.lbCounter.Size = new System.Drawing.Size(13, 13);
            this.lbCounter.TabIndex = 1;
            this.lbCounter.Text = "0";
            // 
            // progressbar
            // 
            this.progressbar.Location = new System.Drawing.Point(12, 77);
            this.progressbar.Name = "progressbar";
            this.progressbar.Size = new System.Drawing.Size(307, 11);
            this.progressbar.Step = 1;
            this.progressbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressbar.TabIndex = 74;
            // 
            // lbSum
            // 
            this.lbSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lbSum.ForeColor = System.Drawing.Color.DimGray;
            this.lbSum.Location = new System.Drawing.Point(166, 45);
            this.lbSum.Name = "lbSum";
            this.lbSum.Size = new System.Drawing.Size(98, 15);
            this.lbSum.TabIndex = 72;
            this.lbSum.Text = "0";
            this.lbSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(157, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 15);
            this.label3.TabIndex = 73;
            this.label3.Text = "/";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCurrentId
            // 
            this.lbCurrentId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lbCurrentId.ForeColor = System.Drawing.Color.DimGray;
            this.lbCurrentId.Location = new System.Drawing.Point(60, 45);
            this.lbCurrentId.Name = "lbCurrentId";
            this.lbCurrentId.Size = new System.Drawing.Size(98, 15);
            this.lbCurrentId.TabIndex = 71;
            this.lbCurrentId.Text = "0";
            this.lbCurrentId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(244, 118);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 75;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmMatchInit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(331, 153);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressbar);
            this.Controls.Add(this.lbSum);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbCurrentId);
            this.Controls.Add(this.lbCounter);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.Black;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMatchInit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Matching INIT";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMatchInit_FormClosing);
            this.Shown += new System.EventHandler(this.frmMatchInit_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

    /// <summary>
    /// Runs Execute on a new thread and reports back through the given context. Stop only sets an
    /// event that Execute checks once per record, so stopping is cooperative.
    /// </summary>
    public class MyThread
    {
        readonly System.Threading.SynchronizationContext context;
        readonly System.Threading.SendOrPostCallback callback;

        System.Threading.Thread thread;

        public MyThread(System.Threading.SynchronizationContext context, System.Threading.SendOrPostCallback callback)
        {
            this.context = context;
            this.callback = callback;
        }

        /// <summary>
        /// Manual reset keeps the signal set, so once Stop is called every later WaitOne(0) returns
        /// true.
        /// </summary>
        System.Threading.ManualResetEvent ShutdownEvt = new System.Threading.ManualResetEvent(false);

        public void Start()
        {
            thread = new System.Threading.Thread(Execute);
            thread.Start();
        }

        public bool IsStopped()
        {
            // Join(0) returns at once, giving true only when the thread has terminated; Start must
            // have run first so the thread exists.
            return thread.Join(0);
        }

        public void Stop()
        {
            ShutdownEvt.Set();
        }

        void Execute()
        {
            IDO360_DBConfig dbConfig = ConfigWrapper.GetConfigData(false);
            DatabaseWrapper systemDB = new DatabaseWrapper(dbConfig.systemDBConfig);
            DatabaseWrapper customerDB = new DatabaseWrapper(dbConfig.customerDBConfig);

            try
            {
                try
                {
                    customerDB.Connect();
                    systemDB.Connect();
                    List<string> customerIDs = customerDB.GetAllCustomerIDs(frmMainApp.GetSysConfig());
                    List<CustomerField> customerFields = customerDB.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable, false, "");
                    List<SystemField> systemFields = systemDB.GetSystemFields();
                    List<ColumnConfiguration> colConfigs = systemDB.GetColumnConfigurations();
                    List<DRAROTIA.Core.Models.IDO360_CardType> layouts = systemDB.GetLayouts(true, false,true);
                    List<DRAROTIA.Core.Models.IDO360_User> users = systemDB.GetUsers();

                    // Pairs the column configurations with the customer and system field lists,
                    // which are passed by ref and so may come back changed.
                    DatabaseWrapper.MatchColumnConfigs(colConfigs, ref customerFields, ref systemFields);

                    CCustomerData customerDataObject = customerDB.InitCustomerDataObject(frmMainApp.GetSysConfig(), systemFields);

                    // One CustomerDBData slot per customer column is built once and reused for
                    // every ID.
                    foreach (CustomerField field in customerFields)
                    {
                        customerDataObject.customerDataList.Add(new CustomerDBData() { column = field });
                    }

                    foreach (string id in customerIDs)
                    {
                        // Checked before each record, so a stop takes effect between records,
                        // never in the middle of one.
                        if (ShutdownEvt.WaitOne(0))
                        {
                            System.Console.WriteLine("Thread stopped");
                            return;
                        }

                        System.Threading.Thread.Sleep(50);

                        customerDataObject.primaryKeyValue = id;

                        // Values are cleared before each read so that a column the read leaves
                        // unset does not keep the previous customer's value.
                        foreach (CustomerDBData customerField in customerDataObject.customerDataList)
                        {
                            customerField.value = null;
                        }

                        foreach (SystemDBData systemField in customerDataObject.systemDataList)
                        {
                            systemField.value = null;
                        }

                        customerDB.GetCustomerEntryData(ref customerDataObject);

                        DatabaseWrapper.MapCustomerValuesToSystem(ref customerDataObject, layouts, users);

                        systemDB.InsertCustomerSystemData(customerDataObject, true, true, true);
                        // Post does not wait for the UI thread, so the worker continues while the
                        // form updates.
                        context.Post(callback, false);
                    }
                    systemDB.Disconnect();
                    customerDB.Disconnect();
                }
                catch (Exception ex)
                {
                    ErrorLog.CreateEntry("Database", "Err during matching init: " + ex.Message, LogType.ERROR);
                    customerDB.Disconnect();
                    systemDB.Disconnect();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Database", "Err getting system configuration", LogType.ERROR);
            }
            finally
            {
                // Runs on every exit, including the early return after a stop, so the form always
                // receives true and closes.
                customerDB.Disconnect();
                systemDB.Disconnect();
                context.Post(callback, true);
            }
        }
    }
}
