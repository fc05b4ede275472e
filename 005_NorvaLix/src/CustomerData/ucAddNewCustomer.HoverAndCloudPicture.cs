/*
 * Manages how the customer form looks and two background requests for the selected customer. Mouse
 * handlers recolour toolbar icons by rendering SVG resources again, in ColorCodes.Primary on enter
 * and hover and in ColorCodes.Black on leave. Paint handlers draw rounded outlines and stepped
 * grey drop shadows on panels. The rest work on the selected customer in currentSelectedDataset.
 * UpdateWallet and RequestExtImg check it on the UI thread, then start a BackgroundWorker that
 * gets only the primary key. Its DoWork opens its own database connections and hands a result to
 * RunWorkerCompleted, which reports back or calls into mainApp.
 */
using NorvaLix.src.Colors;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Database;
using NorvaLix.src.DataStructures;
using NorvaLix.src.Language;
using NorvaLix.src.Licensing;
using NorvaLix.src.Logging;
using DRAROTIA.Core;
using DRAROTIA.Core.Enums;
using DRAROTIA.Core.Models;
using IDOPictureCapture;
using OnlineServicesLib;
using RequestType = NorvaLix.src.Database.RequestType;
using Svg;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using static NorvaLix.src.Database.DatabaseWrapper;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Pen = System.Drawing.Pen;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using System.ComponentModel;
using System.Globalization;
using NorvaLix.src.Configuration;

namespace NorvaLix.src.CustomerData
{
    public partial class ucAddNewCustomer : UserControl
    {
        /// <summary>
        /// MouseEnter and MouseHover both set the same 30-pixel Primary icon and MouseLeave sets
        /// the Black one. Each event renders the SVG resource again instead of reusing a stored
        /// bitmap. The add-photo and delete-photo buttons below follow the same three-handler
        /// pattern.
        /// </summary>
        private void btnAddPhotoAlt_MouseEnter(object sender, EventArgs e)
        {
            btnAddPhotoAlt.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.add_photo_alternate_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30, 0);
        }

        private void btnAddPhotoAlt_MouseHover(object sender, EventArgs e)
        {
            btnAddPhotoAlt.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.add_photo_alternate_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30, 0);
        }

        private void btnAddPhotoAlt_MouseLeave(object sender, EventArgs e)
        {
            btnAddPhotoAlt.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.add_photo_alternate_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 30, 0);
        }

        private void btnDeletePhoto_MouseEnter(object sender, EventArgs e)
        { 
            btnDeletePhoto.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.no_accounts_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30, 0);
        }

        private void btnDeletePhoto_MouseHover(object sender, EventArgs e)
        {
            btnDeletePhoto.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.no_accounts_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30, 0);
        }

        private void btnDeletePhoto_MouseLeave(object sender, EventArgs e)
        {
            btnDeletePhoto.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.no_accounts_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 30, 0);
        }

        private void btnGoBack_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Text buttons such as this one change ForeColor as well as the icon, so the label and the
        /// icon switch between Primary and Black together. Their icons are 20 pixels, or 22 for
        /// btnAddNew.
        /// </summary>
        private void btnGoBack_MouseEnter(object sender, EventArgs e)
        {
            btnGoBack.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.prevpage_icon, ColorCodes.Primary, 20, 0);
            btnGoBack.ForeColor = ColorCodes.Primary;
        }

        private void btnGoBack_MouseHover(object sender, EventArgs e)
        {
            btnGoBack.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.prevpage_icon, ColorCodes.Primary, 20, 0);
            btnGoBack.ForeColor = ColorCodes.Primary;
        }

        private void btnGoBack_MouseLeave(object sender, EventArgs e)
        {
            btnGoBack.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.prevpage_icon, ColorCodes.Black, 20, 0);
            btnGoBack.ForeColor = ColorCodes.Black;
        }

        /// <summary>
        /// Same enter, hover and leave pattern as btnGoBack, with a 22-pixel add icon.
        /// </summary>
        private void btnAddNew_MouseEnter(object sender, EventArgs e)
        {
            btnAddNew.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
            btnAddNew.ForeColor = ColorCodes.Primary;
        }

        private void btnAddNew_MouseHover(object sender, EventArgs e)
        {
            btnAddNew.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
            btnAddNew.ForeColor = ColorCodes.Primary;
        }

        private void btnAddNew_MouseLeave(object sender, EventArgs e)
        {
            btnAddNew.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);
            btnAddNew.ForeColor = ColorCodes.Black;
        }

        /// <summary>
        /// Same pattern for the save button, with a 20-pixel icon.
        /// </summary>
        private void btnSave_MouseEnter(object sender, EventArgs e)
        {
            btnSave.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
            btnSave.ForeColor = ColorCodes.Primary;
        }

        private void btnSave_MouseHover(object sender, EventArgs e)
        {
            btnSave.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
            btnSave.ForeColor = ColorCodes.Primary;
        }

        private void btnSave_MouseLeave(object sender, EventArgs e)
        {
            btnSave.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnSave.ForeColor = ColorCodes.Black;
        }

        /// <summary>
        /// Same pattern for the print button, with a 20-pixel icon.
        /// </summary>
        private void btnPrintData_MouseEnter(object sender, EventArgs e)
        {
            btnPrintData.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.print_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
            btnPrintData.ForeColor = ColorCodes.Primary;
        }

        private void btnPrintData_MouseHover(object sender, EventArgs e)
        {
            btnPrintData.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.print_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
            btnPrintData.ForeColor = ColorCodes.Primary;
        }

        private void btnPrintData_MouseLeave(object sender, EventArgs e)
        {
            btnPrintData.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.print_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnPrintData.ForeColor = ColorCodes.Black;
        }

        /// <summary>
        /// Draws a light-grey rounded outline around the panel and then darkens its bottom-right
        /// corner. AddArc takes a bounding box, so a borderRadius of 10 gives corners of radius 5.
        /// </summary>
        private void pnOutlineBorder_Paint(object sender, PaintEventArgs e)
        {
            var control = sender as Control;

            var borderRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            var pth = new GraphicsPath();
            // The four arcs go clockwise from top-left: 180–270, 270–360, 0–90, then 90–180. For a
            // 200x100 panel their boxes sit at (0,0), (190,0), (190,90) and (0,90).
            pth.AddArc(0, 0, borderRadius, borderRadius, 180f, 90f);
            pth.AddArc(control.Width - borderRadius, 0, borderRadius, borderRadius, 270f, 90f);
            pth.AddArc(control.Width - borderRadius, control.Height - borderRadius, borderRadius, borderRadius, 0f, 90f);
            pth.AddArc(0, control.Height - borderRadius, borderRadius, borderRadius, 90f, 90f);
            // This line runs up the left edge from (0, H-10) to (0, 5) and links the last corner
            // back to the start, so the left side is drawn as one stroke.
            pth.AddLine(0, control.Height - borderRadius, 0, borderRadius / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), pth);

            // The second path holds only the bottom-right arc and a line along the bottom edge
            // from (W-10, H) to (W, H). Filling it with grey 181 shades that corner, where the
            // drop shadow starts.
            pth = new GraphicsPath();
            pth.AddArc(control.Width - borderRadius, control.Height - borderRadius, borderRadius, borderRadius, 0f, 90f);
            pth.AddLine(control.Width - borderRadius, control.Height, control.Width, control.Height);

            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), pth);
        }

        /// <summary>
        /// Draws a soft shadow below and to the right of every child control of the panel, so each
        /// child in the collection gets one with no filtering.
        /// </summary>
        private void pnBorder_Paint(object sender, PaintEventArgs e)
        {
            // Five greys run from dark (181) to light (235). Index 0 is drawn closest to the
            // control and each step is lighter and one pixel further out.
            Color[] colorArray = new Color[]{
                Color.FromArgb(181, 181, 181), Color.FromArgb(195, 195, 195), Color.FromArgb(211, 211, 211), Color.FromArgb(225, 225, 225),Color.FromArgb(235, 235, 235)
            };

            using (Pen pen = new Pen(colorArray[2]))
            {
                foreach (var control in (sender as Control).Controls)
                {
                    var point = (control as Control).Location;
                    point.Y += (control as Control).Height;
                    // Each pass draws one horizontal line under the control and one vertical line
                    // at its right edge, then moves one pixel down. Example: a child at (10,20)
                    // sized 100x30 starts at y=50. Pass 0 draws (12,50)-(110,50) and
                    // (110,22)-(110,50). Pass 1 draws (13,51)-(111,51) and (111,23)-(111,51), and
                    // so on to pass 4.
                    for (int i = 0; i < 5; ++i)
                    {
                        pen.Color = colorArray[i];
                        e.Graphics.DrawLine(pen, point.X + i + 2, point.Y, point.X + (control as Control).Width + i, point.Y);
                        e.Graphics.DrawLine(pen, point.X + (control as Control).Width + i, point.Y - (control as Control).Height + 2, point.X + (control as Control).Width + i, point.Y);
                        point.Y += 1;
                    }

                    var pth = new GraphicsPath();
                    pth.AddArc((control as Control).Width + (control as Control).Location.X, (control as Control).Height + (control as Control).Location.Y, 15, 15, 0f, -90f);
                    pth.AddLine((control as Control).Location.X + (control as Control).Width, (control as Control).Location.Y + (control as Control).Height + 5, (control as Control).Location.X + (control as Control).Width + 5, (control as Control).Location.Y + (control as Control).Height + 5);
                    e.Graphics.FillPath(Brushes.White, pth);
                }
            }
        }

        /// <summary>
        /// Combines the rounded outline from pnOutlineBorder_Paint with the five-step shadow. The
        /// shadow is for pnPicFrame only, not for every child. The shadow uses pnPicFrame.Location,
        /// so it lines up only when the panel being painted is pnPicFrame's parent.
        /// </summary>
        private void pnImageContainer_Paint(object sender, PaintEventArgs e)
        {
            var control = sender as Control;

            var borderRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            var pth = new GraphicsPath();
            pth.AddArc(0, 0, borderRadius, borderRadius, 180f, 90f);
            pth.AddArc(control.Width - borderRadius, 0, borderRadius, borderRadius, 270f, 90f);
            pth.AddArc(control.Width - borderRadius, control.Height - borderRadius, borderRadius, borderRadius, 0f, 90f);
            pth.AddArc(0, control.Height - borderRadius, borderRadius, borderRadius, 90f, 90f);
            pth.AddLine(0, control.Height - borderRadius, 0, borderRadius / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), pth);

            pth = new GraphicsPath();
            pth.AddArc(control.Width - borderRadius, control.Height - borderRadius, borderRadius, borderRadius, 0f, 90f);
            pth.AddLine(control.Width - borderRadius, control.Height, control.Width, control.Height);

            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), pth);

            Color[] colorArray = new Color[]{
                Color.FromArgb(181, 181, 181), Color.FromArgb(195, 195, 195), Color.FromArgb(211, 211, 211),Color.FromArgb(225, 225, 225),Color.FromArgb(235, 235, 235)
            };

            using (Pen pen = new Pen(colorArray[2]))
            {
                // The start point is pnPicFrame's bottom-left corner in the parent's coordinates.
                // The same stepping as in pnBorder_Paint then shifts each line right and down by
                // one pixel per pass.
                var point = pnPicFrame.Location;
                point.Y += pnPicFrame.Height;
                for (int i = 0; i < 5; ++i)
                {
                    pen.Color = colorArray[i];
                    e.Graphics.DrawLine(pen, point.X + i + 2, point.Y, point.X + pnPicFrame.Width + i, point.Y);
                    e.Graphics.DrawLine(pen, point.X + pnPicFrame.Width + i, point.Y - pnPicFrame.Height + 2, point.X + pnPicFrame.Width + i, point.Y);
                    point.Y += 1;
                }

                pth = new GraphicsPath();
                pth.AddArc(pnPicFrame.Width + pnPicFrame.Location.X, pnPicFrame.Height + pnPicFrame.Location.Y, 15, 15, 0f, -90f);
                pth.AddLine(pnPicFrame.Location.X + pnPicFrame.Width, pnPicFrame.Location.Y + pnPicFrame.Height + 5, pnPicFrame.Location.X + pnPicFrame.Width + 5, pnPicFrame.Location.Y + pnPicFrame.Height + 5);
                e.Graphics.FillPath(Brushes.White, pth);
            }
        }

        /// <summary>
        /// Draws pnPicFrame's own rounded outline and shaded bottom-right corner with the same
        /// geometry as pnOutlineBorder_Paint. Its shadow is drawn by the parent's paint handler.
        /// </summary>
        private void pnPicFrame_Paint(object sender, PaintEventArgs e)
        {
            var control = sender as Control;

            var borderRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            var pth = new GraphicsPath();
            pth.AddArc(0, 0, borderRadius, borderRadius, 180f, 90f);
            pth.AddArc(control.Width - borderRadius, 0, borderRadius, borderRadius, 270f, 90f);
            pth.AddArc(control.Width - borderRadius, control.Height - borderRadius, borderRadius, borderRadius, 0f, 90f);
            pth.AddArc(0, control.Height - borderRadius, borderRadius, borderRadius, 90f, 90f);
            pth.AddLine(0, control.Height - borderRadius, 0, borderRadius / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), pth);

            pth = new GraphicsPath();
            pth.AddArc(control.Width - borderRadius, control.Height - borderRadius, borderRadius, borderRadius, 0f, 90f);
            pth.AddLine(control.Width - borderRadius, control.Height, control.Width, control.Height);

            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), pth);
        }

        /// <summary>
        /// Draws a filled rounded box for the combo container whose border shows the control's
        /// state.
        /// </summary>
        private void pnComboSubContainer_Paint(object sender, PaintEventArgs e)
        {
            var control = sender as Control;

            var borderRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            // When the control is disabled, the border colour (250,250,250) is the same as the
            // background, so the outline disappears.
            var clr = control.Enabled ? ColorCodes.Black : Color.FromArgb(250, 250, 250);

            // The shared enter flag overrides the colour with Primary even when the control is
            // disabled.
            if (enter)
            {
                clr = ColorCodes.Primary;
            }

            var background = control.Enabled ? Color.White : Color.FromArgb(250, 250, 250);

            var pth = new GraphicsPath();
            pth.AddArc(0, 0, borderRadius, borderRadius, 180f, 90f);
            // The right and bottom arcs are moved 2 pixels inward, so the outline's far edges stay
            // inside the client area. Example: at 150x30 the right arcs start at x=138 and end at
            // x=148, and the bottom arcs end at y=28.
            pth.AddArc(control.Width - borderRadius - 2, 0, borderRadius, borderRadius, 270f, 90f);
            pth.AddArc(control.Width - borderRadius - 2, control.Height - borderRadius - 2, borderRadius, borderRadius, 0f, 90f);
            pth.AddArc(0, control.Height - borderRadius - 2, borderRadius, borderRadius, 90f, 90f);
            pth.AddLine(0, control.Height - borderRadius, 0, borderRadius / 2);

            // The fill comes before the outline so the fill does not cover the border.
            e.Graphics.FillPath(new SolidBrush(background), pth);
            e.Graphics.DrawPath(new Pen(clr, 1), pth);
        }

        private void cbLayoutNames_Leave(object sender, EventArgs e)
        {     
        }

        private void btnOnlinePicture_MouseEnter(object sender, EventArgs e)
        {
            btnOnlinePicture.ForeColor = ColorCodes.Primary;
            btnOnlinePicture.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.photo_camera_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
        }

        private void btnOnlinePicture_MouseHover(object sender, EventArgs e)
        {
            btnOnlinePicture.ForeColor = ColorCodes.Primary;
            btnOnlinePicture.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.photo_camera_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
        }

        private void btnOnlinePicture_MouseLeave(object sender, EventArgs e)
        {
            btnOnlinePicture.ForeColor = ColorCodes.Black;
            btnOnlinePicture.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.photo_camera_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
        }

        /// <summary>
        /// The button only calls RequestExtImg, so credit checks and confirmation happen in one
        /// place.
        /// </summary>
        private void btnOnlinePicture_Click(object sender, EventArgs e)
        {
            RequestExtImg();
        }

        /// <summary>
        /// Starts the wallet update only if a customer with a non-empty key is selected and the
        /// wallet licence is active; otherwise it does nothing. The key is passed as the worker
        /// argument, so the worker uses the value from when it started even if the selection
        /// changes.
        /// </summary>
        private void UpdateWallet()
        {
            if(currentSelectedDataset != null && !string.IsNullOrEmpty(currentSelectedDataset.primaryKeyValue) && LicenseWrapper.WalletActive())
            {
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += UpdateWallet_DoWork;
                bw.RunWorkerCompleted += UpdateWallet_RunWorkerCompleted;
                bw.RunWorkerAsync(currentSelectedDataset.primaryKeyValue);
            }
        }

        /// <summary>
        /// Calls RunWalletRequest every time the worker finishes, without checking e.Error or
        /// whether sendWallet succeeded.
        /// </summary>
        private void UpdateWallet_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            mainApp.RunWalletRequest();
        }

        /// <summary>
        /// Opens a DatabaseWrapper of its own on the system database. It writes a protocol entry
        /// only when sendWallet returns true; to do that it builds a new customer object for the
        /// key and loads its system data, which supplies the card type.
        /// </summary>
        private void UpdateWallet_DoWork(object sender, DoWorkEventArgs e)
        {
            string customerId = (string)e.Argument;
            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            db.Connect();
            if (db.sendWallet(customerId, RequestType.CustomerUpdate))
            {
                CCustomerData localcdataset = db.InitCustomerDataObject(sysConfig);
                localcdataset.primaryKeyValue = customerId;

                db.GetSystemEntryData(ref localcdataset);
                ProtocolWrapper.CreateProtocolEntry(DataStructures.UserAction.WALLET_SENDORUPDATE, ProtocolDesc.Online_Wallet_Service, "", 1, localcdataset.cardtype, localcdataset);
            }
            db.Disconnect();
        }

        /// <summary>
        /// Checks credits before asking the user to confirm. Credits are counted in hundredths, so
        /// 100 units is one credit, and a request that removes the image background needs 200.
        /// </summary>
        public void RequestExtImg()
        {
            if (currentSelectedDataset != null && !string.IsNullOrEmpty(currentSelectedDataset.primaryKeyValue))
            {
                var layoutforpic = GetSelectedLayout();
                var BgRempoveValue = layoutforpic.cloudServiceOption.removeImageBackground;
                // Example: GetRemainingCredits returns 150, which becomes 1.5 and the text "1.5".
                // InvariantCulture always uses a dot as the decimal separator.
                var creadits = LicenseWrapper.GetRemainingCredits(DRAROTIA_Option.PictureService);
                float remainingCredits = creadits;
                remainingCredits /= 100f;
                var remainingCreditsString = remainingCredits.ToString("0.0", CultureInfo.InvariantCulture);
                // The background-removal option comes from the selected layout's cloud service
                // settings. With 150 units, a request with removal (needs 200) stops with a
                // message, and a request without removal (needs 100) goes on to the confirmation.
                if(BgRempoveValue)
                {
                    if (creadits < 200)
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_Requested) + ": 1 (2 Credits), " + LocaleWrapper.GetMsg(localeComponent.Txt_Available) + " Credits: " + remainingCreditsString + "!");
                        return;
                    }
                }
                else
                {
                    if (creadits < 100)
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_Requested) + ": 1, " + LocaleWrapper.GetMsg(localeComponent.Txt_Available) + " Credits: " + remainingCreditsString + "!");
                        return;
                    }
                }
                // The worker starts only if the user clicks OK; Cancel ends the method without
                // changing anything.
                var answer = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.OnlinePictureRequest) + "?", "", MessageBoxButtons.OKCancel);
                if (answer == DialogResult.OK)
                {
                    BackgroundWorker bw = new BackgroundWorker();
                    bw.DoWork += SendCloudReq_DoWork;
                    bw.RunWorkerCompleted += SendCloudReq_RunWorkerCompleted;
                    bw.RunWorkerAsync(currentSelectedDataset.primaryKeyValue);
                }
            }
        }

        /// <summary>
        /// Reports the result of the online picture request to the user.
        /// </summary>
        private void SendCloudReq_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The result is always a two-item list: item 0 is the request count and item 1 is a
            // message. If DoWork threw, a list of [0, error message] is built here so the code
            // below can read it the same way.
            List<object> resultValues = e.Error != null ? new List<object>() { 0, e.Error.Message } : e.Result as List<object>;
            var sentRequests = resultValues[0].ToString();
            var mailErrMsg = resultValues[1].ToString();
            // Example: [1, ""] shows "1" followed by the localised "Requested" text and an empty
            // second line. [0, "Mail field invalid"] shows "0 …" followed by that message.
            MessageBox.Show(sentRequests  + " "+ NorvaLix.src.Language.LocaleWrapper.GetMsg(localeComponent.Txt_Requested) + "\r\n" + mailErrMsg);
            // The online service run is started only for a SQL Server system database, and only
            // when at least one request was sent.
            if (config.systemDBConfig.dbType == DB_TYPE.SQLServer && !sentRequests.Equals("0"))
            {
                mainApp.RunOnlineServiceRequest();
            }
        }

        /// <summary>
        /// Checks the online picture configuration, checks that the customer has a usable mail
        /// address, and then submits one picture request. The local config variable hides the
        /// field, so this.config refers to the control's database settings.
        /// </summary>
        private void SendCloudReq_DoWork(object sender, DoWorkEventArgs e)
        {
            string primaryKey = (string)e.Argument;
            string mailErrMsg = "";
            OnlinePictureConfiguration config = null;
            try
            {
                DatabaseConnector dbConnector;

                // SQL Server is opened as connector type 1 with server, database and schema only.
                // Every other database type uses type 0 and also passes the port, user, decrypted
                // password, and the encryption and Windows-authentication flags.
                if (this.config.systemDBConfig.dbType == DB_TYPE.SQLServer)
                {
                    dbConnector = new DatabaseConnector(1, this.config.systemDBConfig.server, "", this.config.systemDBConfig.dbName, this.config.systemDBConfig.schema, "", "", false, false);
                }
                else
                {
                    dbConnector = new DatabaseConnector(0, this.config.systemDBConfig.server, this.config.systemDBConfig.port, this.config.systemDBConfig.dbName, this.config.systemDBConfig.schema, this.config.systemDBConfig.user, EncryptWrapper.Decrypt(this.config.systemDBConfig.password), this.config.systemDBConfig.useEncrypt != 0, this.config.systemDBConfig.useWinAuth != 0);
                }
                // Any exception while connecting or loading the configuration is caught and
                // dropped, which leaves config null.
                config = dbConnector.GetOnlinePictureConfiguration();
            }
            catch (Exception)
            {
                
            }

            // Three early exits, each returning count 0 with a reason: configuration not found,
            // feature turned off, or no mail column set.
            if (config != null)
            {
                if (!config.useFeature)
                {
                    List<object> endResult = new List<object>() { 0, "Feature not active" };
                    e.Result = endResult;
                    return;
                }
                if (string.IsNullOrEmpty(config.mailColumn))
                {
                    List<object> endResult = new List<object>() { 0, "No mail field in configuration" };
                    e.Result = endResult;
                    return;
                }
            }
            else
            {
                List<object> endResult = new List<object>() { 0, "Configuration not found" };
                e.Result = endResult;
                return;
            }

            int sendRequestCount = 0;
            // Two connections are open from here on: db for the system database and dbc for the
            // customer database.
            DatabaseWrapper db = new DatabaseWrapper(this.config.systemDBConfig);
            DatabaseWrapper dbc = new DatabaseWrapper(this.config.customerDBConfig);
            db.Connect();
            dbc.Connect();
            // Column settings are matched to the customer columns and system fields before the
            // dataset is created, so both lists carry their configuration.
            List<CustomerField> fields = dbc.GetCustomerColumns(sysConfig.customerTable, false,"");
            List<SystemField> sysFields = db.GetSystemFields();
            DatabaseWrapper.MatchColumnConfigs(db.GetColumnConfigurations(), ref fields, ref sysFields);
            var mailField = config.mailColumn;
            CCustomerData localcdataset = db.InitCustomerDataObject(sysConfig, sysFields);
            localcdataset.primaryKeyValue = primaryKey;
            // An empty entry is added for each customer column, and GetCustomerEntryData then
            // fills in the values for this key.
            foreach (CustomerField field in fields)
            {
                localcdataset.customerDataList.Add(new CustomerDBData { column = field });
            }

            dbc.GetCustomerEntryData(ref localcdataset);
            db.GetSystemEntryData(ref localcdataset);
            // System data is loaded after the customer values, and then customer values are mapped
            // onto system fields using the control's layouts and users.
            DatabaseWrapper.MapCustomerValuesToSystem(ref localcdataset, this.layouts, this.users);

            bool mFieldValueValid = false;
            // A mail column name that contains "sys_" is looked up among the system fields by the
            // text of their systemField. Any other name is compared with the customer column
            // names.
            if (mailField.Contains("sys_"))
            {
                foreach (var sysField in localcdataset.systemDataList)
                {
                    if (sysField.column.systemField.ToString().Equals(mailField))
                    {
                        if(sysField.value != null)
                        {
                            var mVal = sysField.value.ToString();
                            // A value counts as an address if it is non-empty and contains "@":
                            // "a@b" passes and "ab" does not. The loop stops at the first valid
                            // match and otherwise keeps checking other entries with the same name.
                            if(!string.IsNullOrEmpty(mVal) && mVal.Contains("@"))
                            {
                                mFieldValueValid = true;
                                break;
                            }
                        }
                        
                    }
                }
            }
            else
            {
                foreach (var customerField in localcdataset.customerDataList)
                {
                    if (customerField.column.name.Equals(mailField))
                    {
                        if(customerField.value != null)
                        {
                            var mVal = customerField.value.ToString();
                            if (!string.IsNullOrEmpty(mVal) && mVal.Contains("@"))
                            {
                                mFieldValueValid = true;
                                break;
                            }
                        }
                    }
                }
            }
            // With an invalid address no request is sent and the count stays 0. With a valid one
            // the count becomes 1 only if RequestImgOnline returns true, and a protocol entry is
            // written then. This method never sends more than one request.
            if (!mFieldValueValid)
            {
                mailErrMsg = "Mail field invalid";
            }
            else
            {
                if (db.RequestImgOnline(primaryKey))
                {
                    ProtocolWrapper.CreateProtocolEntry(DataStructures.UserAction.ONLINE_PICTURE, ProtocolDesc.Online_Picture_Service, "", 1, localcdataset.cardtype, localcdataset);
                    sendRequestCount++;
                }
            }
            db.Disconnect();
            dbc.Disconnect();
            // The list has the shape RunWorkerCompleted reads: [count, message]. If
            // RequestImgOnline returns false the result is [0, ""].
            List<object> resultList = new List<object>() { sendRequestCount, mailErrMsg };
            e.Result = resultList;
        }

        /// <summary>
        /// Draws only a light-grey rounded outline, with no fill or shadow. The right and bottom
        /// arcs are moved 2 pixels inward, as in pnComboSubContainer_Paint.
        /// </summary>
        private void panel11_Paint(object sender, PaintEventArgs e)
        {
            var control = sender as Control;

            var borderRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            var pth = new GraphicsPath();
            pth.AddArc(0, 0, borderRadius, borderRadius, 180f, 90f);
            pth.AddArc(control.Width - borderRadius - 2, 0, borderRadius, borderRadius, 270f, 90f);
            pth.AddArc(control.Width - borderRadius - 2, control.Height - borderRadius - 2, borderRadius, borderRadius, 0f, 90f);
            pth.AddArc(0, control.Height - borderRadius - 2, borderRadius, borderRadius, 90f, 90f);
            pth.AddLine(0, control.Height - borderRadius, 0, borderRadius / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), pth);
        }

        /// <summary>
        /// The signature buttons use the same pattern as the other icons, at 25 pixels.
        /// </summary>
        private void btnAddSig_MouseEnter(object sender, EventArgs e)
        {
            btnAddSig.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.draw_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 25, 0);
        }

        private void btnAddSig_MouseHover(object sender, EventArgs e)
        {
            btnAddSig.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.draw_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 25, 0);
        }

        private void btnAddSig_MouseLeave(object sender, EventArgs e)
        {
            btnAddSig.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.draw_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 25, 0);
        }

        /// <summary>
        /// Same pattern for the delete-signature button, with a 25-pixel icon.
        /// </summary>
        private void btnDelSig_MouseEnter(object sender, EventArgs e)
        {
            btnDelSig.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 25, 0);
        }

        private void btnDelSig_MouseHover(object sender, EventArgs e)
        {
            btnDelSig.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 25, 0);
        }

        private void btnDelSig_MouseLeave(object sender, EventArgs e)
        {
            btnDelSig.Image = SVGImporter.GetBitmap(NorvaLix.Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 25, 0);
        }

        /// <summary>
        /// Draws the same five-step shadow and white corner as pnImageContainer_Paint, but around
        /// pnSigContainer. Its coordinates line up only when pnSigContainer sits inside pnSigMain.
        /// </summary>
        private void pnSigMain_Paint(object sender, PaintEventArgs e)
        {

            Color[] colorArray = new Color[]{
                Color.FromArgb(181, 181, 181), Color.FromArgb(195, 195, 195), Color.FromArgb(211, 211, 211), Color.FromArgb(225, 225, 225),Color.FromArgb(235, 235, 235)
            };

            using (Pen pen = new Pen(colorArray[2]))
            {
                var point = pnSigContainer.Location;
                point.Y += pnSigContainer.Height;
                pen.Color = colorArray[2];
                for (int i = 0; i < 5; ++i)
                {
                    pen.Color = colorArray[i];
                    e.Graphics.DrawLine(pen, point.X + i + 2, point.Y, point.X + pnSigContainer.Width + i, point.Y);
                    e.Graphics.DrawLine(pen, point.X + i + pnSigContainer.Width, point.Y - pnSigContainer.Height + 2, point.X + pnSigContainer.Width + i, point.Y);
                    point.Y += 1;
                }


                var pth = new GraphicsPath();
                pth.AddArc(pnSigContainer.Width + pnSigContainer.Location.X, pnSigContainer.Height + pnSigContainer.Location.Y, 15, 15, 0f, -90f);
                pth.AddLine(pnSigContainer.Location.X + pnSigContainer.Width, pnSigContainer.Location.Y + pnSigContainer.Height + 5, pnSigContainer.Location.X + pnSigContainer.Width + 5, pnSigContainer.Location.Y + pnSigContainer.Height + 5);
                e.Graphics.FillPath(Brushes.White, pth);
            }
        }

        /// <summary>
        /// Shows or hides the whole signature area with one flag.
        /// </summary>
        private void SetSignatureVisible(bool visible)
        {
            pnSigMain.Visible = visible;
        }
    }
}
