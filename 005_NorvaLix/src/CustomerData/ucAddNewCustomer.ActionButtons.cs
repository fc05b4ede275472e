/*
 * Drives the action buttons of the customer entry control: adding or removing the signature,
 * sending the record to the wallet, starting card production, generating the next card ID, editing
 * pictures, enlarging layout previews and running script buttons. The shared
 * currentSelectedDataset record supplies the primary key for the wallet, print and script paths.
 * The script worker can replace this record. Several handlers mark the form as changed by enabling
 * pnSave and setting isInEdit, then redraw the preview with DisplayLayoutPreview. The wallet and
 * script jobs run on BackgroundWorker instances: DoWork returns a result object, and
 * RunWorkerCompleted unpacks it back on the UI thread to report the outcome.
 */
using NorvaLix.src.Colors;
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomElements;
using NorvaLix.src.Database;
using NorvaLix.src.LayoutEditor;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using IDOPictureCapture;

using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;

using OnlineServicesLib;
using RequestType = NorvaLix.src.Database.RequestType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Numerics;
using System.Windows.Forms;

using Point = System.Drawing.Point;
using NorvaLix.src.DataStructures;

namespace NorvaLix.src.CustomerData
{
    public partial class ucAddNewCustomer : UserControl
    {
        /// <summary>
        /// Set the signature image 
        /// </summary>
        private void SetSignatureImg(Image img = null)
        {
            // A non-null image is cloned, so the picture box keeps its own copy even if the caller
            // later disposes or changes the one it passed in; null clears the box.
            if(img != null)
            {
                Image bmpImg = (Image)img.Clone();
                pbSignature.Image = bmpImg;
            }
            else
            {
                pbSignature.Image = null;
            }
        }

        /// <summary>
        /// Check if the table has a signature column
        /// </summary>
        /// <param name="columnNames">Column names of the current table</param>
        /// <returns>True if the table has a customer signature column, False if not</returns>
        private bool HasSignature(List<string> columnNames)
        {
            // Compares each name exactly, case included, with the enum member's name. An empty
            // list returns false, and the loop stops at the first match.
            bool hasSignature = false;
            foreach (string name in columnNames)
            {
                if (name.Equals(ESystemField.sys_signature.ToString()))
                {
                    hasSignature = true;
                    break;
                }
            }
            return hasSignature;
        }

        private void btnAddSig_Click(object sender, EventArgs e)
        {
            // The signature dialog's image is taken only when the dialog closes with OK;
            // cancelling leaves the current signature and the changed state untouched.
            frmSignotec sigWindow = new frmSignotec();
            if (sigWindow.ShowDialog() == DialogResult.OK)
            {
                pbSignature.Image = (Image)sigWindow.sigImg;
                // Enables the save panel and sets isInEdit only on the first change, so a form
                // that already has unsaved edits is not touched again.
                if (pnSave.Enabled == false)
                {
                    pnSave.Enabled = true;
                    isInEdit = true;
                }

                DisplayLayoutPreview();
            }
        }

        private void btnDelSig_Click(object sender, EventArgs e)
        {
            // Clearing the signature counts as an edit just like capturing one, and the preview is
            // redrawn so the removed signature disappears from the layout image.
            pbSignature.Image = null;
            if (pnSave.Enabled == false)
            {
                pnSave.Enabled = true;
                isInEdit = true;
            }
            DisplayLayoutPreview();
        }

        /// <summary>
        /// Change the style of the send-to-wallet button when the mouse enters it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWallet_MouseEnter(object sender, EventArgs e)
        {
            // The enter, hover and leave handlers of this button rebuild the SVG icon at 23 px in
            // the matching color and set the text color to match, so icon and text always change
            // together.
            this.btnWallet.ForeColor = ColorCodes.Primary;
            this.btnWallet.Image = SVGImporter.GetBitmap(Properties.Resources.wallet_FILL0_wght400_GRAD0_opsz24, ColorCodes.Primary, 23);
        }

        /// <summary>
        /// Change the style of the send-to-wallet button when the mouse hovers it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWallet_MouseHover(object sender, EventArgs e)
        {
            this.btnWallet.ForeColor = ColorCodes.Primary;
            this.btnWallet.Image = SVGImporter.GetBitmap(Properties.Resources.wallet_FILL0_wght400_GRAD0_opsz24, ColorCodes.Primary, 23);
        }

        /// <summary>
        /// Change the style of the send-to-wallet button when the mouse leaves it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWallet_MouseLeave(object sender, EventArgs e)
        {
            this.btnWallet.ForeColor = ColorCodes.Black;
            this.btnWallet.Image = SVGImporter.GetBitmap(Properties.Resources.wallet_FILL0_wght400_GRAD0_opsz24, ColorCodes.Black, 23);
        }

        /// <summary>
        /// Send customer data to wallet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWallet_Click(object sender, EventArgs e)
        {
            // The click only delegates, so code holding this control can start the same wallet
            // send through the public SendWallet.
            SendWallet();
        }

        /// <summary>
        /// Send customer data to wallet
        /// </summary>
        public void SendWallet()
        {
            // Nothing happens without a selected record that has a primary key, because the key is
            // the only input passed to the worker.
            if (currentSelectedDataset != null && !string.IsNullOrEmpty(currentSelectedDataset.primaryKeyValue))
            {
                // Remaining credits come in hundredths and are shown with one decimal, for example
                // 250 becomes "2.5". At 50 or fewer (0.5 credits) the send is refused and the
                // available amount is shown.
                int creditPoints = LicenseWrapper.GetRemainingCredits(DRAROTIA_Option.Wallet);
                float num = Convert.ToInt32(creditPoints); num /= 100;
                string credits = num.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);

                if (creditPoints <= 50)
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_Requested) + ": 1, " + LocaleWrapper.GetMsg(localeComponent.Txt_Available) + " Credits: " + credits + "!");
                    return;
                }

                // After confirmation the send runs on a BackgroundWorker, so the database work
                // does not block the UI. The primary key is passed in a list because DoWork loops
                // over any number of keys.
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_SendWallet) + "?", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    BackgroundWorker walletWorker = new BackgroundWorker();
                    walletWorker.DoWork += new DoWorkEventHandler(WalletWorker_DoWork);
                    walletWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WalletWorker_RunWorkerCompleted);
                    walletWorker.RunWorkerAsync(new List<string>() { currentSelectedDataset.primaryKeyValue });
                }
            }
        }

        private void WalletWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The result is only cast when DoWork finished without an exception; an error counts
            // as zero successes and leads to the failure message.
            int numSucess = e.Error == null ? (int)e.Result : 0;

            if (numSucess > 0)
                MessageBox.Show(numSucess + " " + LocaleWrapper.GetMsg(localeComponent.Txt_SendWallet) + " " + "OK");
            else
                MessageBox.Show("Wallet FAIL!");

            // A follow-up wallet request on the main application runs only for a local system
            // database and only after at least one record was sent.
            if (config.systemDBConfig.dbType == DB_TYPE.LOCAL && numSucess > 0)
            {
                mainApp.RunWalletRequest();
            }
        }

        private void WalletWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<string> primaryKeyList = (List<string>)e.Argument;
            int numSucess = 0;
            
            // The worker opens its own DatabaseWrapper from the system config and disconnects it
            // when done, instead of using the control's systemDB.
            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            db.Connect();
            foreach (string pk in primaryKeyList)
            {
                // For each key that sendWallet accepts, the record's system entry data is loaded
                // so that a protocol entry can be written with its card type. The count of
                // accepted keys becomes the worker result.
                if (db.sendWallet(pk, RequestType.INSERTORUPDATE))
                {
                    CCustomerData walletData = db.InitCustomerDataObject(sysConfig);
                    walletData.primaryKeyValue = pk;
                    db.GetSystemEntryData(ref walletData);
                    ProtocolWrapper.CreateProtocolEntry(UserAction.WALLET_SENDORUPDATE, ProtocolDesc.Online_Wallet_Service, "", 1, walletData.cardtype, walletData);
                    numSucess++;
                }
            }
            db.Disconnect();
            e.Result = numSucess;
        }


        /// <summary>
        /// Start pritning, if the customer data was not saved yet a warning box would appear
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEncode_Click(object sender, EventArgs e)
        {
            // An enabled save panel means there are unsaved changes. Production is refused then,
            // so cards are never made from data that differs from what is stored.
            if (pnSave.Enabled)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CustomerDataNotSaved));
            }
            else
            {
                IDO360_CardType printLayout = null;
                // Index 0 of the layout list means no layout is chosen, and the click then does
                // nothing.
                if (cbLayoutNames.SelectedIndex > 0)
                {
                    int layoutID = GetSelectedLayoutID();
                    // The coding files for the chosen layout are prepared first; if this returns
                    // false the print is abandoned before the user is asked anything.
                    if (!PrepareCodingWrapper.PrepareCodingFiles(new List<int>() { layoutID }, config, true, this.Handle))
                        return;

                    List<string> primaryKeys = new List<string> { currentSelectedDataset.primaryKeyValue };
                    
                    bool forceSave = true;
                    
                    // The confirmation text ends with the number of records, which is always 1
                    // here. The printer thread gets the list, the layout variable and the
                    // force-save flag.
                    if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_ProduceCards) + primaryKeys.Count.ToString(), "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        mainApp.StartPrinterThread(primaryKeys, printLayout, forceSave);
                    }
                }
            }
        }

        /// <summary>
        /// Change the style of the print button when the mouse enters it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEncode_MouseEnter(object sender, EventArgs e)
        {
            // These handlers swap the card icon, rebuilt at 16 px, and the text color between
            // primary on enter or hover and black on leave.
            this.btnEncode.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Primary, 16);
            this.btnEncode.ForeColor = ColorCodes.Primary;
        }

        /// <summary>
        /// Change the style of the print button when the mouse hovers it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEncode_MouseHover(object sender, EventArgs e)
        {
            this.btnEncode.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Primary, 16);
            this.btnEncode.ForeColor = ColorCodes.Primary;
        }

        /// <summary>
        /// Change the style of the print button when the mouse leaves it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEncode_MouseLeave(object sender, EventArgs e)
        {
            this.btnEncode.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Black, 16);
            this.btnEncode.ForeColor = ColorCodes.Black;
        }

        /// <summary>
        /// Change the style of the AutoNum button when the mouse enters it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetCardID_MouseEnter(object sender, EventArgs e)
        {
            // Only the text color changes for this button; it has no icon to recolor.
            this.btnGetCardID.ForeColor = ColorCodes.Primary;
        }

        /// <summary>
        /// Change the style of the AutoNum button when the mouse hovers it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetCardID_MouseHover(object sender, EventArgs e)
        {
            this.btnGetCardID.ForeColor = ColorCodes.Primary;
        }

        /// <summary>
        /// Change the style of the AutoNum button when the mouse leaves it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetCardID_MouseLeave(object sender, EventArgs e)
        {
            this.btnGetCardID.ForeColor = ColorCodes.Black;
        }

        /// <summary>
        /// Returns false when the global range is used up or the lookup throws. cardId is then left
        /// as the caller set it.
        /// </summary>
        private bool GetGlobalNum(ref BigInteger cardId)
        {
            bool success = true;
            try
            {
                // The next number comes from the largest card ID over all layouts. With
                // autoNumFrom 1000 and autoNumTo 1999: a maximum of 0 gives 1000, 1500 gives 1501,
                // and 1999 fails. The highest ID ever handed out is therefore autoNumTo.
                BigInteger nextPossibleAutoNum = systemDB.GetMaxGlobalCardId(allLayouts);
                
                if (nextPossibleAutoNum < sysConfig.autoNumFrom)
                    cardId = sysConfig.autoNumFrom;
                else if (nextPossibleAutoNum < sysConfig.autoNumTo && nextPossibleAutoNum >= sysConfig.autoNumFrom)
                    cardId = nextPossibleAutoNum + 1;
                else
                    success = false;
            }
            catch (Exception)
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Generate the next cardId for the card
        /// </summary>
        private void btnGetCardID_Click(object sender, EventArgs e)
        {
            BigInteger cardId = 0;
            int layoutID = GetSelectedLayoutID();

            // With no layout selected only global numbering can apply. If it is off, the click
            // quietly does nothing.
            if (cbLayoutNames.SelectedIndex == 0)
            {
                if (sysConfig.globalAutoNum)
                {
                    if (!GetGlobalNum(ref cardId))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_AutoNumFailed));
                        return;
                    }
                }
                else
                    return;
            }
            else
            {
                try
                {
                    IDO360_CardType cardLayout = GetSelectedLayout();
                    // A layout with its own numbering takes precedence over global numbering. Its
                    // range works like the global one: numFrom when below, largest number plus one
                    // inside the range, failure at or above numTo.
                    if (cardLayout.autoNum)
                    {
                        BigInteger nextPossibleAutoNum = systemDB.GetMaxCardnumber(layoutID);

                        if (nextPossibleAutoNum < cardLayout.numFrom)
                            cardId = cardLayout.numFrom;
                        else if (nextPossibleAutoNum < cardLayout.numTo && nextPossibleAutoNum >= cardLayout.numFrom)
                            cardId = nextPossibleAutoNum + 1;
                        else
                        {
                            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_AutoNumFailed));
                            return;
                        }
                    }
                    else if (sysConfig.globalAutoNum)
                    {
                        if (!GetGlobalNum(ref cardId))
                        {
                            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_AutoNumFailed));
                            return;
                        }
                    }
                    else 
                        return;
                }
                catch (Exception ex)
                {
                    // Errors while reading the layout or its largest card number are shown to the
                    // user, and no ID is written.
                    MessageBox.Show(ex.Message);
                    return;
                }
            }

            try
            {
                bool updated = false;
                // The new ID goes into the first textbox tagged as the sys_cardId system field in
                // the card data section. The priority fields are searched only if none is found
                // there.
                foreach (Control control in flowCarddata.Controls)
                {
                    //find customerdata textbox which is cardId, update value 
                    object tag = control.Tag;
                    if (tag is SystemField)
                    {
                        if ((tag as SystemField).systemField == ESystemField.sys_cardId)
                        {
                            (control as ucTextbox).SetText(cardId.ToString());  // update also in "db" (savedCustomerData) in this method below
                            updated = true;
                            break;
                        }
                    }
                }
                //if cardid was not found in the other sections, then look into the priority fields
                if (!updated)
                {
                    foreach (Control control in flowPrioFields.Controls)
                    {
                        object tag = control.Tag;
                        if (tag is SystemField)
                        {
                            if ((tag as SystemField).systemField == ESystemField.sys_cardId)
                            {
                                (control as ucTextbox).SetText(cardId.ToString());  // update also in "db" (savedCustomerData) in this method below
                                updated = true;
                                break;
                            }
                        }
                    }
                }


                //update savedCustomerData ("db")
                foreach (object db_Obj in savedCustomerData)
                {
                    // Every SystemDBData entry for sys_cardId in savedCustomerData gets the new
                    // value and display text, with no break. This keeps the stored copy in step
                    // with the textbox.
                    if (db_Obj is SystemDBData)
                    {
                        if ((db_Obj as SystemDBData).column.systemField == ESystemField.sys_cardId)
                        {
                            (db_Obj as SystemDBData).value             = cardId;
                            (db_Obj as SystemDBData).displayValue = cardId.ToString();
                        }
                    }
                }

                // After the ID is shown, a ManualID protocol entry is written with the selected
                // layout ID, and the save button is activated so the new ID can be saved.
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.CardId) + ": " + cardId.ToString());
                ProtocolWrapper.CreateProtocolEntry(UserAction.ManualID, ProtocolDesc.None, cardId.ToString(), 1, layoutID, currentSelectedDataset);
                SetBtnSaveActive(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tabPage1_Paint(object sender, PaintEventArgs e)
        {
            // Draws a shadow under and to the right of the sender's first child control.
            // Controls[0] must exist or the paint throws.
            Control senderControl = sender as Control;

            GraphicsPath gPath = new GraphicsPath();
            
            // Five grey shades from 181 to 235 form the gradient. Row i uses colors[i] and sits i
            // pixels lower and i pixels further right, so the darkest line hugs the control and
            // the lightest is outermost.
            Color[] colors = new Color[5];
            colors[0] = Color.FromArgb(181, 181, 181);
            colors[1] = Color.FromArgb(195, 195, 195);
            colors[2] = Color.FromArgb(211, 211, 211);
            colors[3] = Color.FromArgb(225, 225, 225);
            colors[4] = Color.FromArgb(235, 235, 235);
            Pen pen = new Pen(colors[2]);
            using (pen)
            {
                Point newPointAutoNum = senderControl.Controls[0].Location;
                newPointAutoNum.Y += senderControl.Controls[0].Height;

                for (int i = 0; i < 5; i++)
                {
                    pen.Color = colors[i];
                    // The first line runs along the bottom edge and the second along the right
                    // edge, starting 2 px below the top. Both move with i to build the stepped
                    // shadow.
                    e.Graphics.DrawLine(pen, newPointAutoNum.X + i + 2, newPointAutoNum.Y, newPointAutoNum.X + senderControl.Controls[0].Width + i, newPointAutoNum.Y);
                    e.Graphics.DrawLine(pen, newPointAutoNum.X + senderControl.Controls[0].Width + i, newPointAutoNum.Y - senderControl.Controls[0].Height + 2, newPointAutoNum.X + senderControl.Controls[0].Width + i, newPointAutoNum.Y);
                    newPointAutoNum.Y += 1;
                }

                gPath = new GraphicsPath();
                // Fills a small white shape made of an arc and a short line at the control's
                // lower-right corner, where the two shadow edges meet.
                gPath.AddArc(senderControl.Controls[0].Width + senderControl.Controls[0].Location.X, senderControl.Controls[0].Height + senderControl.Controls[0].Location.Y, 15, 15, 0, -90);

                gPath.AddLine(senderControl.Controls[0].Location.X + senderControl.Controls[0].Width, senderControl.Controls[0].Location.Y + senderControl.Controls[0].Height + 5,
                    senderControl.Controls[0].Location.X + senderControl.Controls[0].Width + 5, senderControl.Controls[0].Location.Y + senderControl.Controls[0].Height + 5);

                e.Graphics.FillPath(Brushes.White, gPath);
            }
        }

        /// <summary>
        /// Load and display a possible existing picture and open the picture capture app
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditImage_Click(object sender, EventArgs e)
        {
            // The main picture tab uses currentRatio; tab n uses additionalRatios[n-1], so the
            // ratio list must have one entry per extra tab.
            if (tabControl1.SelectedIndex == 0)
                InitPictureCaptureSettings(PictureCaptureSettings.CaptureMode.Editor, currentRatio);
            else
                InitPictureCaptureSettings(PictureCaptureSettings.CaptureMode.Editor, additionalRatios[tabControl1.SelectedIndex - 1]);

            Image img = null;
            int index = tabControl1.SelectedIndex;
            if (index == 0)
            {
                // A placeholder picture is never edited: img stays null and the method returns
                // below without opening the editor or redrawing the preview.
                if (!usingPlaceholderImage)
                {
                    img = (Image)pbCustomerPicture.Image.Clone();
                }
            }
            else
            {
                try
                {
                    // Extra tabs hold their picture box two levels down in the tab page. Any
                    // failure to reach its image, including an empty box, ends the click quietly.
                    img = (Image)((tabControl1.TabPages[index].Controls[0].Controls[0]) as PictureBox).Image.Clone();
                }
                catch (Exception)
                {
                    return;
                }
            }

            if (img == null)
            {
                return;
            }

            try
            {
                //open picture capture app   
                using (PictureCapture pictureApp = new PictureCapture(img))
                {
                    // The editor works on a clone, so cancelling leaves the displayed image as it
                    // was. Tracker values are saved after every close, whatever the result.
                    DialogResult dialogResult = pictureApp.ShowDialog();

                    //store settings 
                    SaveCurrentTrackerValues();

                    //if picture was saved, get the value and display it
                    if (dialogResult != DialogResult.Cancel && !string.IsNullOrEmpty(PictureCaptureSettings.Default.ResultImageBase64))
                    {
                        {
                            byte[] ImageBytes = Convert.FromBase64String(PictureCaptureSettings.Default.ResultImageBase64);
                            
                            using (MemoryStream ms = new MemoryStream(ImageBytes))
                            {
                                //load image
                                Image newImg;
                                // The decoded image is copied into a new Bitmap because an image
                                // loaded with Image.FromStream needs its stream kept open. The
                                // copy stays valid after the MemoryStream is disposed.
                                using (Image streamImg = Image.FromStream(ms))
                                    newImg = new Bitmap(streamImg);

                                // display image
                                index = tabControl1.SelectedIndex;
                                if (index == 0)
                                {
                                    // Only the main picture updates the stored state (Base64 text,
                                    // raw bytes, placeholder flag) and enables delete; pictures on
                                    // extra tabs are only shown.
                                    pbCustomerPicture.Image = newImg;

                                    btnDeletePhoto.Enabled = true;

                                    selectedImgString = PictureCaptureSettings.Default.ResultImageBase64;
                                    currentImgBytes = ImageBytes;
                                    usingPlaceholderImage = false;
                                }
                                else
                                {
                                    try
                                    {
                                        ((tabControl1.TabPages[index].Controls[0].Controls[0]) as PictureBox).Image = newImg;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                // Any accepted edit marks the form as changed, and failures in
                                // this block are swallowed. The preview is still redrawn
                                // afterwards.
                                if (!pnSave.Enabled)
                                {
                                    pnSave.Enabled = true;
                                    isInEdit = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            //Preview
            DisplayLayoutPreview();
        }

        private void btnEditImage_MouseEnter(object sender, EventArgs e)
        {
            this.btnEditImage.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30);
        }

        private void btnEditImage_MouseHover(object sender, EventArgs e)
        {
            this.btnEditImage.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30);
        }

        private void btnEditImage_MouseLeave(object sender, EventArgs e)
        {
            this.btnEditImage.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 30);
        }

        private void pbLayoutFront_MouseEnter(object sender, EventArgs e)
        {
            // Padding of 2 px on the surrounding panel gives a frame while the pointer is over the
            // front preview; leaving sets it back to zero.
            panel7.Padding = new Padding(2, 2, 2, 2);
        }

        private void pbLayoutFront_MouseHover(object sender, EventArgs e)
        {
            panel7.Padding = new Padding(2, 2, 2, 2);
        }

        private void pbLayoutFront_MouseLeave(object sender, EventArgs e)
        {
            panel7.Padding = new Padding(0, 0, 0, 0);
        }

        private void pbLayoutFront_Click(object sender, EventArgs e)
        {
            try
            {
                if (pbLayoutFront.Image != null)
                {
                    // The enlarged popup opens only while the control sits on a form. Errors are
                    // written only to the debug output.
                    if (FindForm() != null)
                    {
                        ImagePopupForm popup = new ImagePopupForm(pbLayoutFront.Image);
                        popup.ShowDialog();
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Debug.WriteLine("pbLayoutFront_Click - Exception: " + exc.Message);
            }
        }

        private void pbLayoutBack_Click(object sender, EventArgs e)
        {
            try
            {
                if (pbLayoutBack.Image != null)
                {
                    if (FindForm() != null)
                    {
                        // Works like the front preview: the current back image is shown in a modal
                        // popup when there is one.
                        ImagePopupForm popup = new ImagePopupForm(pbLayoutBack.Image);
                        popup.ShowDialog();
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Debug.WriteLine("pbLayoutBack_Click - Exception: " + exc.Message);
            }
        }

        private void pbLayoutBack_MouseEnter(object sender, EventArgs e)
        {
            // Hover feedback for the back preview, using panel9 just as the front preview uses
            // panel7.
            panel9.Padding = new Padding(2, 2, 2, 2);
        }

        private void pbLayoutBack_MouseHover(object sender, EventArgs e)
        {
            panel9.Padding = new Padding(2, 2, 2, 2);
        }

        private void pbLayoutBack_MouseLeave(object sender, EventArgs e)
        {
            panel9.Padding = new Padding(0, 0, 0, 0);
        }

        private void MagicButton1_Click(object sender, EventArgs e)
        {
            // Script buttons need a selected record; without one only an error box is shown.
            if (currentSelectedDataset == null)
            {
                MessageBox.Show("Record invalid", "Script Button", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The worker starts before InfoFrame.ShowDialog, which blocks until the completion
                // handler closes it. The info frame is modal only while the script runs.
                InfoFrame = new frmInfo((sender as Button).Text, true);
                BackgroundWorker workerScript = new BackgroundWorker();
                workerScript.DoWork += new DoWorkEventHandler(WorkScript_DoWork);
                workerScript.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WorkScript_RunWorkerCompleted);
                try
                {
                    // The button's Tag must hold its ScriptButtonConfig. The command text is the
                    // button name without "Magic", plus " - " and the button text when it has one.
                    ScriptButtonConfig s = (ScriptButtonConfig)(sender as Button).Tag;
                    string comm = (sender as Button).Name.Replace("Magic", "");
                    if (!string.IsNullOrEmpty(s.buttonText))
                    {
                        comm = comm + " - " + s.buttonText;
                    }
                    List<string> pk = new List<string>() { currentSelectedDataset.primaryKeyValue };
                    CCustomerData dataset = currentSelectedDataset;
                    // The arguments are packed as config, command, key list and record;
                    // WorkScript_DoWork unpacks them in this same order.
                    workerScript.RunWorkerAsync(new object[] { s, comm, pk, dataset });
                    InfoFrame.ShowDialog();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message ?? "", "Script Button Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void WorkScript_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The info frame is closed first, so the modal wait also ends when the script failed.
            InfoFrame.Close();
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message ?? "", "Script Button Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The result array order is set by WorkScript_DoWork: success, message, config,
            // possibly replaced record, button text as title.
            object[] res = e.Result as object[];
            bool success = (bool)res[0];
            string msg = res[1] as string;
            ScriptButtonConfig config = res[2] as ScriptButtonConfig;
            CCustomerData c = res[3] as CCustomerData;
            string msgTitle = res[4] as string; // buttonText
            // The record returned by the script replaces the current selection, so later actions
            // on this control use the script's version.
            currentSelectedDataset = c;

            MessageBoxIcon icon = success ? MessageBoxIcon.Information : MessageBoxIcon.Error;
            MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, icon);

            // With updateRecordOnClick the record is reloaded by primary key in edit mode.
            // Otherwise, with useSelectedRecords, the script's system and customer values are put
            // into the controls directly and the save button is activated. If neither is set, only
            // the message is shown.
            if (config.updateRecordOnClick)
            {
                mode = MODE.EDIT;
                ShowCustomerData(currentSelectedDataset.primaryKeyValue);
            }
            else if (config.useSelectedRecords)
            {
                // The saved list is rebuilt with all system entries first, then all customer
                // entries, before the controls are filled from it.
                savedCustomerData = new List<object>();
                foreach (SystemDBData data in c.systemDataList)
                {
                    savedCustomerData.Add(data);
                }
                foreach (CustomerDBData data in c.customerDataList)
                {
                    savedCustomerData.Add(data);
                }
                FillControlsWithValues(savedCustomerData);
                SetBtnSaveActive(true);

                Update();
            }
        }

        private void WorkScript_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] param = e.Argument as object[];
            ScriptButtonConfig s = param[0] as ScriptButtonConfig;
            string c = param[1] as string;
            List<string> pk = param[2] as List<string>;
            CCustomerData d = param[3] as CCustomerData;
            // The handler gets the config, key list and command text. It may replace the record
            // through ref and writes its message text into result.
            ScriptButtonHandler ScriptHandler = new ScriptButtonHandler(s, pk, c);
            string result = "";
            bool success = ScriptHandler.ExecuteScriptButtonFromDetailView(ref d, ref result);
            // The config and button text are passed back so the completion handler can read the
            // update options and title the message box.
            e.Result = new object[] { success, result, s, d, s.buttonText };
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container only during explicit disposal, then lets
            // the base class release the control's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
