using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using NorvaLix.src.Language;
using DRAROTIA.Core.Models;

namespace NorvaLix
{
    /// <summary>
    /// Production window: runs MainThread for the given records and shows its messages. The job
    /// starts when the window is shown. Cancel asks the thread to stop; the window closes once the
    /// thread has ended. A job that finishes without failures closes the window by itself, any
    /// other end leaves it open with the failed records listed.
    /// </summary>
    public partial class frmMainThread : Form
    {
        private List<string> customerIds;
        private IDO360_CardType cardType;
        private bool kioskMode;

        private MainThread mainThread;
        private bool threadEnded;
        private bool finished;
        private bool closeRequested;
        private int failedCount;

        public frmMainThread(List<string> customerIds, IDO360_CardType cardType, bool kioskMode)
        {
            InitializeComponent();
            this.Icon = frmMainApp.softwareBrand.GetIcon();
            this.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print);
            lbFailed.Text = LocaleWrapper.GetMsg(localeComponent.Thread_FailedEntries);
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);

            this.customerIds = customerIds;
            this.cardType = cardType;
            this.kioskMode = kioskMode;

            pbProgress.Maximum = customerIds.Count;
            lbProgress.Text = "0 / " + customerIds.Count;
        }

        private void frmMainThread_Shown(object sender, EventArgs e)
        {
            // The thread reports through SynchronizationContext.Send, so its messages run on this
            // window's UI thread, one after the other.
            mainThread = new MainThread(SynchronizationContext.Current, ProcessMessage, customerIds, cardType, this.Handle, kioskMode);
            mainThread.Start();
            stopTimer.Start();
        }

        /// <summary>
        /// Callback of MainThread. The sender is a ThreadMessage.
        /// </summary>
        public void ProcessMessage(object sender)
        {
            ThreadMessage msg = (ThreadMessage)sender;

            if (msg.currentProgress > 0)
            {
                lbProgress.Text = msg.currentProgress + " / " + customerIds.Count;
            }

            switch (msg.status)
            {
                case ThreadStatus.FEED_CARD:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_FeedCard));
                    break;
                case ThreadStatus.ENCODER_CONNECTION_FAIL:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_EncoderConnection));
                    break;
                case ThreadStatus.PREPARE_CODING_FAIL:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_PrepareCodingFail));
                    break;
                case ThreadStatus.START_CODING:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_StartCoding));
                    break;
                case ThreadStatus.CODING_OK:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_CodingOK));
                    break;
                case ThreadStatus.CODING_FAIL:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_CodingFail));
                    AddFailed(msg, LocaleWrapper.GetMsg(localeComponent.Thread_CodingFail));
                    break;
                case ThreadStatus.ERR_ENCODER:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.ERROR_Encoder));
                    break;
                case ThreadStatus.CODING_CARDID_MAX:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.MaxCardID));
                    AddFailed(msg, LocaleWrapper.GetMsg(localeComponent.MaxCardID));
                    break;
                case ThreadStatus.CODING_VARDATA_MISSING:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Error_VarData));
                    AddFailed(msg, LocaleWrapper.GetMsg(localeComponent.Error_VarData));
                    break;
                case ThreadStatus.PRINTING:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_StartPrinting));
                    break;
                case ThreadStatus.PRINT_OK:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_PrintOK));
                    pbProgress.Value = Math.Min(msg.currentProgress, pbProgress.Maximum);
                    break;
                case ThreadStatus.PRINT_FAIL:
                    // Unless stopped, the thread ejects the card and goes on with the next record.
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_PrintFail) + Environment.NewLine + LocaleWrapper.GetMsg(localeComponent.Tip_RestartPrinter));
                    AddFailed(msg, LocaleWrapper.GetMsg(localeComponent.Thread_PrintFail));
                    break;
                case ThreadStatus.PRINT_QUEUE:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Err_PrintQueue));
                    break;
                case ThreadStatus.EJECT_CARD:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_EjectCard));
                    break;
                case ThreadStatus.ERR_LOADING_CONFIGURATION:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_ConfigError));
                    break;
                case ThreadStatus.ERR_WEBSERVICE:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_WebserviceError));
                    break;
                case ThreadStatus.ERR_DATABASE:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_DatabaseError));
                    break;
                case ThreadStatus.ERR_PRINTER_CONNECTION:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thread_PrinterConnectionNOK));
                    break;
                case ThreadStatus.FINISHED:
                    finished = true;
                    pbProgress.Value = pbProgress.Maximum;
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Thead_Finished));
                    break;
                case ThreadStatus.GENERAL_PRINTER_ERR:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.ERROR_Printer) + Environment.NewLine + LocaleWrapper.GetMsg(localeComponent.Tip_RestartPrinter));
                    break;
                case ThreadStatus.NEXT_CARD:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Txt_NextCard));
                    break;
                case ThreadStatus.CODING_FAILCOUNTER:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.MaxRetryFails));
                    break;
                case ThreadStatus.ERR_FEEDCARD:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.ERROR_FeedCard) + Environment.NewLine + LocaleWrapper.GetMsg(localeComponent.ERROR_FeedCardInfo));
                    break;
                case ThreadStatus.AUTONUM_FAIL:
                    SetStatus(LocaleWrapper.GetMsg(localeComponent.Info_AutoNumFailed));
                    AddFailed(msg, LocaleWrapper.GetMsg(localeComponent.Info_AutoNumFailed));
                    break;
            }
        }

        private void SetStatus(string text)
        {
            lbStatus.Text = text;
            lbStatus.Update();
        }

        /// <summary>
        /// Lists a failed record by its ID, or by its position when the message carries no ID.
        /// </summary>
        private void AddFailed(ThreadMessage msg, string reason)
        {
            string record = string.IsNullOrEmpty(msg.failedId) ? "#" + msg.currentProgress : msg.failedId;
            lbFailedEntries.Items.Add(record + ": " + reason);
            failedCount++;
            lbFailed.Visible = lbFailedEntries.Visible = true;
        }

        /// <summary>
        /// Polls until the thread has ended. IsStopped does not block, so the thread's messages
        /// keep running on the UI thread meanwhile.
        /// </summary>
        private void stopTimer_Tick(object sender, EventArgs e)
        {
            if (!mainThread.IsStopped())
            {
                return;
            }
            stopTimer.Stop();
            threadEnded = true;

            if (closeRequested || (finished && failedCount == 0))
            {
                Close();
                return;
            }
            btnCancel.Text = "OK";
            btnCancel.Enabled = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMainThread_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mainThread == null || threadEnded)
            {
                return;
            }
            // The window stays until the thread has ended; the timer closes it then.
            e.Cancel = true;
            closeRequested = true;
            btnCancel.Enabled = false;
            mainThread.Stop();
        }
    }
}
