/*
 * A borderless Windows Forms dialog that runs a signature pad through STPadLib and returns the
 * captured signature as a bitmap. On load it binds the first connected pad. On show it closes the
 * device, reopens and configures it, draws a model-specific capture screen with three sensor hot
 * spots and starts capture. Pad events are passed to the UI thread, and hot spot presses cancel,
 * retry or confirm. Confirming requires a capture longer than 0.2 seconds, stores the image in
 * sigImg and closes with DialogResult.OK; closing unsubscribes the pad events.
 */
using NorvaLix.src.Signotec;
using signotec.STPadLibNet;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaLix.src.CustomerData
{
	public class frmSignotec : System.Windows.Forms.Form
	{
		private SignPad _signPad;
		private STPadLib _stPad = new STPadLib();
		/// <summary>
		/// A negative value marks a store that has not been set up yet; StartDefaultCapturing tests
		/// for it, and OpenDevice resets both fields each time the device opens.
		/// </summary>
		private DisplayTarget _storeIdSigning = (DisplayTarget)(-1);
		private DisplayTarget _storeIdOverlay = (DisplayTarget)(-1);
		/// <summary>
		/// -1 means no hot spot is registered, so a press cannot match a stale ID; ClearHotSpots
		/// and OpenDevice put all three back to -1.
		/// </summary>
		private int _buttonCancelId = -1;
		private int _buttonRetryId = -1;
		private int _buttonConfirmId = -1;
		/// <summary>
		/// While true, SensorHotSpotPressed ignores every press; OpenDevice resets it to false.
		/// </summary>
		private bool _keypadModeActive = false;
		/// <summary>
		/// Set by OpenDevice to match the pad's keypad cache size: 32 entries when SupportsKeypad32
		/// is set, otherwise 8.
		/// </summary>
		private string _keypadWarningWindow_CacheFull;
		/// <summary>
		/// Optional; it must be set before the form is shown, and it is used only for Alpha pads,
		/// where it is scaled and drawn below the button bar of the capture screen.
		/// </summary>
		public Bitmap ReportImage;

		private System.ComponentModel.IContainer components = null;
		private Label lbSignStatus;
		private Button btnCancel;
		private Panel panel1;

		public frmSignotec()
		{
			InitializeComponent();
			// These handlers are subscribed for the form's lifetime and are removed in
			// frmSignotec_FormClosing.
			_stPad.DeviceDisconnected += STPad_DeviceDisconnected;
			_stPad.SensorHotSpotPressed += STPad_SensorHotSpotPressed;
			_stPad.SensorTimeoutOccured += STPad_SensorTimeoutOccured;
		}

		private void frmSignotec_Load(object sender, EventArgs e)
		{
			// When no pad is found, _signPad stays null and the form closes during Load.
			if (!GetSignPad())
			{
				MessageBox.Show("Kein Unterschriftenpad angeschlossen.");
				this.Close();
				return;
			}
		}

		private void frmSignotec_Shown(object sender, EventArgs e)
		{
			// Closing first drops any session left open on the pad, so OpenDevice and
			// StartDefaultCapturing begin from reset IDs and stores.
			this.CloseDevice();
			this.OpenDevice();
			this.StartDefaultCapturing();   
		}

		public bool IsAlpha()
		{
			return (this._signPad.PadModel == PadModel.Alpha);
		}
		private void STPad_DeviceDisconnected(object sender, DeviceDisconnectedEventArgs e)
		{
			// The library can raise this event on another thread; Invoke runs the real handler on
			// the UI thread and blocks until it returns.
			DeviceDisconnectedEventHandler d = new DeviceDisconnectedEventHandler(this.DeviceDisconnected);
			this.Invoke(d, new object[] { sender, e });
		}
		private void DeviceDisconnected(object sender, DeviceDisconnectedEventArgs e)
		{
			// Only device 0 is handled, matching the index GetSignPad binds; afterwards GetSignPad
			// rebinds to whichever pad is now first, if any.
			if (e.index == 0)
			{
				this.ResetAfterClose();
				try
				{
					this.ClearHotSpots();
				}
				catch
				{
				}
				this.GetSignPad();
			}
		}

		private void STPad_SensorHotSpotPressed(object sender, SensorHotSpotPressedEventArgs e)
		{
			SensorHotSpotPressedEventHandler d = new SensorHotSpotPressedEventHandler(this.SensorHotSpotPressed);
			this.Invoke(d, new object[] { sender, e });
		}
		private void SensorHotSpotPressed(object sender, SensorHotSpotPressedEventArgs e)
		{
			Console.WriteLine("Hotspot pressed");
			if (!this._keypadModeActive)
			{
				if (e.hotSpotId == this._buttonCancelId)
				{
					this.Close();
					return;
				}
				if (e.hotSpotId == this._buttonRetryId)
				{
					this.RetrySignature();
					return;
				}
				if (e.hotSpotId == this._buttonConfirmId)
				{
					this.ButtonConfirm_Click(this, EventArgs.Empty);
					return;
				}
				// IDs that are not one of the three buttons are shown 1-based, so hot spot 0 reads
				// as "Hot Spot 1".
				MessageBox.Show(string.Format("Hot Spot {0} clicked.", e.hotSpotId + 1), Application.ProductName);
			}
		}
		public Bitmap sigImg;

		private void ButtonConfirm_Click(object sender, EventArgs e)
		{
			this.ConfirmCapturing();
		}

		private void ConfirmCapturing()
		{
			try
			{
				// SignatureConfirm returns the number of captured points, which
				// CheckForValidSignature turns into a duration.
				int pointCount = this._stPad.SignatureConfirm();
				if (!this.CheckForValidSignature(pointCount))
				{
					// A too-short signature restarts capture, which erases the display and
					// registers fresh hot spots.
					this.StartDefaultCapturing();
					return;
				}
				this.ClearHotSpots();
			}
			catch (STPadException ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName);
				return;
			}

			SignatureImageFlag flag = 0;

			flag |= SignatureImageFlag.HasBackColorPNG;
			flag |= SignatureImageFlag.Transparent;

			int imgWidth = 300;
			int marginLeft = 0, marginTop = 0;

			// Pen width and colour for the saved image come from the system configuration, not
			// from the blue width-3 pen set on the pad by DisplayConfigPen.
			int penWidth = frmMainApp.GetSysConfig().signPadConfig.penWidth;
			Color color = frmMainApp.GetSysConfig().signPadConfig.color;
			Bitmap s = this._stPad.SignatureSaveAsStreamEx(imgWidth,marginLeft, marginTop, penWidth, color, flag);
			// The clone gives sigImg its own bitmap, separate from the one the library returned.
			sigImg = (Bitmap)s.Clone();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private bool CheckForValidSignature(int pointCount)
		{
			// 500 Hz stays in effect if the mode query throws or returns a mode not listed below.
			float sampleRate = 500F;
			try
			{
				switch (this._stPad.SensorGetSampleRateMode())
				{
					case SampleRate.SR_MODE_125_HZ:
						sampleRate = (float)125;
						break;
					case SampleRate.SR_MODE_250_HZ:
						sampleRate = (float)250;
						break;
					case SampleRate.SR_MODE_280_HZ:
						sampleRate = (float)280;
						break;
					case SampleRate.SR_MODE_500_HZ:
						sampleRate = (float)500;
						break;
				}
			}
			catch (STPadException ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName);
			}

			try
			{
				// Points divided by sample rate gives seconds of pen contact: 100 points at 500 Hz
				// is exactly 0.2 s and is rejected, while 101 points passes.
				if (!(((float)pointCount / sampleRate) > 0.2f))
					return false;
			}
			catch (STPadException ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName);
			}
			return true;
		}

		private void RetrySignature()
		{
			try
			{
				this._stPad.SignatureRetry();
			}
			catch (STPadException ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName);
			}
		}

		private void STPad_SensorTimeoutOccured(object sender, SensorTimeoutOccuredEventArgs e)
		{
			// Unlike the other two pad events, this one is handled without Invoke, so the message
			// box runs on whichever thread raises it.
			this.SensorTimeoutOccured(sender, e);
		}

		private void SensorTimeoutOccured(object sender, SensorTimeoutOccuredEventArgs e)
		{
			MessageBox.Show(string.Format("Timeout occured! {0} points have been captured.", e.pointsCount), Application.ProductName);
		}

		public bool GetSignPad()
		{
			try
			{
				// Only the first device, index 0, is ever bound.
				if (this._stPad.DeviceGetCount() <= 0)
					return false;
				this._signPad = new SignPad(this._stPad, 0);      
			}
			catch (STPadException)
			{
				return false;
			}
			return true;
		}

		public void OpenDevice()
		{
			try
			{
				// Reading PadModel probes _signPad; any exception, including a null _signPad,
				// leaves the device unopened.
				PadModel padModel = this._signPad.PadModel;
			}
			catch (Exception)
			{
				return;
			}
			try
			{
				try
				{
					this._signPad.DeviceOpen();
				}
				catch (STPadException)
				{
					return;
				}
				// Store IDs, hot spot IDs and keypad mode are cleared only after a successful
				// open, so a failed open leaves the previous values.
				this._storeIdSigning = (DisplayTarget)(-1);
				this._storeIdOverlay = (DisplayTarget)(-1);
				this._keypadModeActive = false;
				this._buttonCancelId = -1;
				this._buttonRetryId = -1;
				this._buttonConfirmId = -1;
				try
				{
					SetTarget(DisplayTarget.DT_PERMANENT);
				}
				catch
				{
				}
				if (this._stPad.DisplayTargetHeight - this._stPad.DisplayHeight > 0)
				{
					try
					{
						int left;
						int top;
						this._stPad.DisplayGetScrollPos(out left, out top);
					}
					catch
					{
					}
				}

				try
				{
					System.Drawing.FontFamily fontFamily = new System.Drawing.FontFamily("Arial");
					System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
					System.Drawing.Font fnt = new System.Drawing.Font(fontFamily, float.Parse("20"), fontStyle);

					this._stPad.DisplaySetFont(fnt);
				}
				catch (STPadException)
				{
					return;
				}
				try
				{
					this._stPad.DisplaySetFontColor(Color.Black);
				}
				catch (STPadException)
				{
					return;
				}
				// Without a configured pen the session is unusable, so the device is closed again.
				if (!this.DisplayConfigPen())
				{
					this.CloseDevice();
					return;
				}
				this._stPad.SensorGetSampleRateMode();
				if (this._signPad.SupportsKeypad32)
				{
					this._keypadWarningWindow_CacheFull = "Keypad Cache is already full ( 32 / 32 ).\n(At least one) entry is lost.";
				}
				else
				{
					this._keypadWarningWindow_CacheFull = "Keypad Cache is already full ( 8 / 8 ).\n(At least one) entry is lost.";
				}
			}
			catch (STPadException)
			{
				this.CloseDevice();
			}
		}


		/// <summary>
		/// Returns a bitmap the size of defaultImage: rows 0 to yStart come from defaultImage, and
		/// the whole of signatureImage is scaled into the remaining rows. For a 640x480 background
		/// with yStart 120, the signature fills a 640x360 area. Both images must have the same
		/// width.
		/// </summary>
		public Bitmap MergeSignatureArea(Bitmap defaultImage, Bitmap signatureImage, int yStart)
		{
			if (defaultImage == null || signatureImage == null)
				throw new ArgumentNullException("Ein oder beide Bilder sind null");

			if (defaultImage.Width != signatureImage.Width)
				throw new ArgumentException("Die Breite beider Bilder muss gleich sein.");

			int width = defaultImage.Width;
			int height = defaultImage.Height;

			Bitmap merged = new Bitmap(width, height);

			using (Graphics g = Graphics.FromImage(merged))
			{
				// Oberer Bildteil (0 bis yStart)
				Rectangle topSource = new Rectangle(0, 0, width, yStart);
				g.DrawImage(defaultImage, topSource, topSource, GraphicsUnit.Pixel);

				// Unterschriftenbereich (yStart bis Ende)
				Rectangle targetSignatureArea = new Rectangle(0, yStart, width, height - yStart);
				Rectangle sourceSignatureArea = new Rectangle(0, 0, width, signatureImage.Height);
				g.DrawImage(signatureImage, targetSignatureArea, sourceSignatureArea, GraphicsUnit.Pixel);
			}

			return merged;
		}



		public bool StartDefaultCapturing()
		{
			try
			{
				this._stPad.SensorSetPenScrollingEnabled(false);
				this._stPad.DisplayErase();
				this.ClearHotSpots();
				// On a fast connection the screen is drawn straight into DT_TEMPORARY_1; otherwise
				// it is built in a pad store and then copied into DT_TEMPORARY_1.
				if (this._signPad.FastConnection)
				{
					this.SetTarget(DisplayTarget.DT_TEMPORARY_1);
				}
				else
				{
					// The overlay store is requested only once per open session, because
					// OpenDevice resets the field to -1.
					if ((int)this._storeIdOverlay < 0)
					{
						// Signatur-Store anlegen
						this._storeIdOverlay = this.SetTarget(this._storeIdOverlay);
					}
					this._storeIdSigning = this.SetTarget(this._storeIdSigning);
				}
				Bitmap theImage = null;

				int width = this._stPad.DisplayWidth;
				int height = this._stPad.DisplayHeight;
				// yStart is the height in rows of the background's top button bar; only the Alpha
				// merge below uses it.
				int yStart = 0;
				switch (this._signPad.PadModel)
				{
					case PadModel.Sigma:
					case PadModel.Zeta:
						yStart = 42;
						break;
					case PadModel.Omega:
					case PadModel.Gamma:
						yStart = 84;
						break;
					case PadModel.Delta:
						yStart = 84;
						break;
					case PadModel.Alpha:
						yStart = 120;
						break;
				}

				switch (this._signPad.PadModel)
				{
					case PadModel.Sigma:
						theImage = Properties.Resources.Capture_Sigma;
						break;
					case PadModel.Zeta:
						theImage = Properties.Resources.Capture_Zeta;
						break;
					case PadModel.Omega:
						theImage = Properties.Resources.Capture_Omega;
						break;
					case PadModel.Gamma:
						theImage = Properties.Resources.Capture_Gamma;
						break;
					case PadModel.Delta:
						theImage = Properties.Resources.Capture_Delta;
						break;
					case PadModel.Alpha:
						theImage = Properties.Resources.Capture_Alpha;
						// The report is scaled to the display width and to the height below
						// yStart, then merged under the Alpha button bar; any failure falls back
						// to the Gamma capture image.
						if (this.ReportImage != null)
						{
							Bitmap backGround = Properties.Resources.Capture_Alpha;
							try
							{
								using (Bitmap foregraph = new Bitmap(this.ReportImage))
								{
									Bitmap sigResizedBM = new Bitmap(foregraph, new Size(width, height - yStart));

									theImage = MergeSignatureArea(backGround, sigResizedBM, yStart);
								}
							}
							catch (Exception)
							{
								theImage = Properties.Resources.Capture_Gamma;
							}
						}
						break;
				}
				// The image goes to the target selected above, which is DT_TEMPORARY_1 on a fast
				// connection and otherwise the signing store copied into DT_TEMPORARY_1 next.
				this._stPad.DisplaySetImage(0, 0, theImage);
				if (!this._signPad.FastConnection)
				{
					this.SetTarget(DisplayTarget.DT_TEMPORARY_1);
					this._stPad.DisplaySetImageFromStore(this._storeIdSigning);
				}
				int penLeft = 0;
				int penTop = 0;
				int penRight = 0;
				int penBottom = 0;
				// The permanent display then shows the temporary buffer, so the pad shows the
				// finished screen in a single step.
				this.SetTarget(DisplayTarget.DT_PERMANENT);
				this._stPad.DisplaySetImageFromStore(DisplayTarget.DT_TEMPORARY_1);
				switch (this._signPad.PadModel)
				{
					case PadModel.Sigma:
					case PadModel.Zeta:
						penTop = 50;
						break;
					case PadModel.Omega:
					case PadModel.Gamma:
					case PadModel.Delta:
						penTop = 100;
						break;
					case PadModel.Alpha:
						penLeft = 90;
						penTop = 600;
						penRight = 590;
						penBottom = 370;
						break;
				}
				// Sets the sensor area that records pen strokes, using the per-model values chosen
				// just above.
				this._stPad.SensorSetSignRect(penLeft, penTop, penRight, penBottom);

				// These are the cancel button's bounds. Retry and confirm change only penLeft, so
				// all three hot spots share the top, right and bottom values set here.
				switch (this._signPad.PadModel)
				{
					case PadModel.Sigma:
					case PadModel.Zeta:
						penLeft = 12;
						penTop = 9;
						penRight = 85;
						penBottom = 33;
						break;
					case PadModel.Omega:
					case PadModel.Gamma:
						penLeft = 24;
						penTop = 18;
						penRight = 170;
						penBottom = 66;
						break;
					case PadModel.Delta:
						penLeft = 150;
						penTop = 18;
						penRight = 170;
						penBottom = 66;
						break;
					case PadModel.Alpha:
						penLeft = 30;
						penTop = 30;
						penRight = 80;
						penBottom = 80;
						break;
				}
				// Fadenkreuz-Button Abbruch (Bild "cancel.png" hier nicht notwendig wegen Hintergrundbild)
				this._buttonCancelId = this._stPad.SensorAddHotSpot(penLeft, penTop, penRight, penBottom);
				switch (this._signPad.PadModel)
				{
					case PadModel.Sigma:
					case PadModel.Zeta:
						penLeft = 117;
						break;
					case PadModel.Omega:
						penLeft = 234;
						break;
					case PadModel.Gamma:
						penLeft = 315;
						break;
					case PadModel.Delta:
						penLeft = 555;
						break;
					case PadModel.Alpha:
						penLeft = 344;
						break;
				}
				// Fadenkeuz-Button Retry (Bild "retry.png" hier nicht notwendig wegen Hintergrundbild)
				this._buttonRetryId = this._stPad.SensorAddHotSpot(penLeft, penTop, penRight, penBottom);
				switch (this._signPad.PadModel)
				{
					case PadModel.Sigma:
					case PadModel.Zeta:
						penLeft = 222;
						break;
					case PadModel.Omega:
						penLeft = 444;
						break;
					case PadModel.Gamma:
						penLeft = 605;
						break;
					case PadModel.Delta:
						penLeft = 960;
						break;
					case PadModel.Alpha:
						penLeft = 658;
						break;
				}
				// Fadenkreuz-Button Confirm (Bild "confirm.png" hier nicht notwendig wegen Hintergrundbild)
				this._buttonConfirmId = this._stPad.SensorAddHotSpot(penLeft, penTop, penRight, penBottom);
				// Erfassung starten
				this._stPad.SignatureStart();
			}
			catch (STPadException ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName);
				return false;
			}
			return true;
		}


		/// <summary>
		/// When the pad is closed this returns DT_PERMANENT without calling the library. Returned
		/// targets from 0 to 2 are normalised to DT_PERMANENT, while other values, negatives
		/// included, pass through and become the stored store IDs.
		/// </summary>
		private DisplayTarget SetTarget(DisplayTarget target)
		{
			if (!this._signPad.Open)
			{
				return DisplayTarget.DT_PERMANENT;
			}
			DisplayTarget displayTarget = this._stPad.DisplaySetTarget(target);
			try
			{
				if ((int)displayTarget < 3 && (int)displayTarget >= 0)
				{
					displayTarget = DisplayTarget.DT_PERMANENT;
				}
				if (this._stPad.DisplayTargetHeight - this._stPad.DisplayHeight > 0)
				{
					int left;
					int top;
					this._stPad.DisplayGetScrollPos(out left, out top);
				}
			}
			catch (STPadException)
			{
			}
			return displayTarget;
		}

		private bool DisplayConfigPen()
		{
			if (!this._signPad.Open)
				return false;
			try
			{
				this._stPad.DisplayConfigPen(3, Color.Blue);
			}
			catch (STPadException)
			{
				return false;
			}
			return true;
		}

		public void CloseDevice()
		{
			// Capture is cancelled before the device closes; any library error from closing is
			// ignored so that the hot spot reset still runs.
			this.CancelProcess(true);
			try
			{
				this._signPad.DeviceClose();
			}
			catch (STPadException)
			{
			}
			this.ResetAfterClose();
			try
			{
				this.ClearHotSpots();
			}
			catch
			{
			}
		}

		private void CancelProcess(bool silent)
		{
            try
            {
				// SignatureState is true while a capture is running, so the capture is cancelled;
				// otherwise the display is cleared instead.
				if (this._stPad.SignatureState)
				{
					// Signaturerfassung im Pad-Store abbrechen. Direktzeichnung läuft weiter
					// Hierbei wird SignatureStat() nicht verändert.
					this._stPad.SignatureCancel();
				}
				else
				{
					// Schriftzug-Erfassung beenden
					this._stPad.SensorSetPenScrollingEnabled(false);
					// Anzeigebereich löschen
					this._stPad.DisplayErase();
				}
				this.ClearHotSpots();
			}
			catch (STPadException) { }
		}

		private void ResetAfterClose()
		{
		}
		private void ClearHotSpots()
		{
			try
			{
				// Alle alten Hotspots löschen.
				this._stPad.SensorClearHotSpots();
				this.ClearKeypadEntries();
			}
			catch (STPadException ex)
			{
				// Error code -22 is tolerated and any other library error is rethrown; on the
				// tolerated path the button IDs are still reset.
				if (ex.ErrorCode != -22)
				{
					throw ex;
				}
			}
			// Persönliche Variablen, IDs, auf Ausgangswert setzen.
			this._buttonCancelId = -1;
			this._buttonRetryId = -1;
			this._buttonConfirmId = -1;
		}

		private void ClearKeypadEntries()
		{
			// Keypad entries are cleared only on pads that report keypad support, and errors there
			// are ignored.
			if (this._signPad.SupportsKeypad)
			{
				try
				{
					// Alle alten Keypad Einträge löschen.
					this._stPad.SensorClearKeypadEntries();
				}
				catch (STPadException)
				{
				}
			}
		}

		private void frmSignotec_FormClosing(object sender, FormClosingEventArgs e)
		{
			// _signPad is null when Load found no pad, so there is no device to close.
			if (this._signPad != null)
			{
				this.CloseDevice();
			}
			// Unsubscribing stops the STPadLib instance from calling into this form after it has
			// closed.
			this._stPad.DeviceDisconnected -= STPad_DeviceDisconnected;
			this._stPad.SensorHotSpotPressed -= STPad_SensorHotSpotPressed;
			this._stPad.SensorTimeoutOccured -= STPad_SensorTimeoutOccured;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lbSignStatus = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbSignStatus
			// 
			this.lbSignStatus.AutoSize = true;
			this.lbSignStatus.BackColor = System.Drawing.Color.Transparent;
			this.lbSignStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbSignStatus.Location = new System.Drawing.Point(268, 207);
			this.lbSignStatus.Name = "lbSignStatus";
			this.lbSignStatus.Size = new System.Drawing.Size(203, 20);
			this.lbSignStatus.TabIndex = 0;
			this.lbSignStatus.Text = "Warte auf Unterschrift...";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(339, 250);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(132, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Erfassung abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BackgroundImage = Properties.Resources.Logo_Gamma;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.lbSignStatus);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(483, 293);
			this.panel1.TabIndex = 2;
			// 
			// frmSignotec
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightGray;
			this.ClientSize = new System.Drawing.Size(489, 299);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSignotec";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSignotec_FormClosing);
			this.Load += new System.EventHandler(this.frmSignotec_Load);
			this.Shown += new System.EventHandler(this.frmSignotec_Shown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
