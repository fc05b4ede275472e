/*
 * Drives a signature capture on the pad at library index 0 and leaves the result in the public
 * bitmap field. GetSignPad wraps that pad in a SignPad, and OpenDevice opens and configures it.
 * StartDefaultCapturing draws the model-specific capture screen, sets the sign area and adds
 * cancel, retry and confirm hotspots; the library's hotspot event then routes presses to cancel,
 * retry or ConfirmCapturing. GetSignPad must succeed before OpenDevice or StartDefaultCapturing,
 * since both dereference the SignPad it creates. CloseDevice cancels any capture, closes the pad
 * and clears hotspots, and a disconnect of index 0 resets state and re-enumerates.
 */
using NorvaLix.Properties;
using NorvaLix.src.CustomerData;
using signotec.STPadLibNet;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace NorvaLix.src.Signotec
{
    public class SignotecWrapper
    {
        private enum ProcessState
        {
            Start,
            Terms,
            Capturing,
            Stopped
        }

        /// <summary>
        /// One library instance serves every call in this class and is handed to each SignPad that
        /// GetSignPad creates. The event handlers attached in the constructor therefore stay in
        /// place across re-enumeration.
        /// </summary>
        private STPadLib _stPad = new STPadLib();
        private SignPad _signPad;
        /// <summary>
        /// -1 marks a display store that is not yet allocated. StartDefaultCapturing replaces it
        /// with the id SetTarget returns and reuses that id on later captures; OpenDevice resets it
        /// to -1.
        /// </summary>
        private DisplayTarget _storeIdSigning = unchecked((DisplayTarget)(-1));
        private DisplayTarget _storeIdOverlay = unchecked((DisplayTarget)(-1));
        /// <summary>
        /// Start after open, cancel or confirm; Capturing after SignatureStart; Stopped after
        /// CloseDevice.
        /// </summary>
        private ProcessState _processState;
        /// <summary>
        /// Hotspot ids returned by SensorAddHotSpot, where -1 means no such hotspot. ClearHotSpots
        /// and OpenDevice reset them to -1, so a stale id cannot match a press.
        /// </summary>
        private int _buttonCancelId = -1;
        private int _buttonRetryId = -1;
        private int _buttonConfirmId = -1;
        /// <summary>
        /// While true, SensorHotSpotPressed ignores every press. OpenDevice sets it to false.
        /// </summary>
        private bool _keypadModeActive = false;
        /// <summary>
        /// Warning text chosen in OpenDevice by whether the pad reports a 32-entry keypad.
        /// </summary>
        private string _keypadWarningWindow_CacheFull;
        /// <summary>
        /// Filled by ConfirmCapturing with the saved signature image.
        /// </summary>
        public Bitmap bitmap;
        ucAddNewCustomer master;
        /// <summary>
        /// Handlers are attached once to the shared library instance, so they keep firing for
        /// whichever pad is opened later.
        /// </summary>
        public SignotecWrapper()
        {
            this._stPad.DeviceDisconnected += STPad_DeviceDisconnected;
            this._stPad.SensorHotSpotPressed += STPad_SensorHotSpotPressed;
            this._stPad.SensorTimeoutOccured += STPad_SensorTimeoutOccured;
        }
        /// <summary>
        /// Returns without effect when no pad is found. Closing before opening gives a fresh open
        /// session even if the pad was already open.
        /// </summary>
        public void SetStandbyImage()
        {
            if (!GetSignPad())
            {
                return;
            }

            CloseDevice();
            OpenDevice();

            // A clone is passed, so the library receives its own bitmap rather than the resource
            // instance.
            var img = (Bitmap)Resources.Sky_Splash.Clone();

            // Any failure of the standby upload is swallowed, and the pad is closed either way.
            try
            {
                this._stPad.DisplaySetStandbyImage(img);
            }
            catch (Exception)
            {
            }

            CloseDevice();
        }

        private void STPad_DeviceDisconnected(object sender, DeviceDisconnectedEventArgs e)
        {
            DeviceDisconnected(sender, e);
        }

        /// <summary>
        /// Only index 0 is handled, because GetSignPad always wraps index 0. Hotspot errors are
        /// ignored since the pad is gone. GetSignPad then re-enumerates: if a pad now sits at index
        /// 0 it replaces _signPad, and if none is present the old SignPad is kept.
        /// </summary>
        private void DeviceDisconnected(object sender, DeviceDisconnectedEventArgs e)
        {
            if (e.index == 0)
            {
                ResetAfterClose();
                _processState = ProcessState.Start;
                try
                {
                    ClearHotSpots();
                }
                catch { }
                GetSignPad();
            }
        }

        private void STPad_SensorHotSpotPressed(object sender, SensorHotSpotPressedEventArgs e)
        {
            SensorHotSpotPressed(sender, e);
        }

        /// <summary>
        /// Presses are matched against the three ids StartDefaultCapturing stored. Unknown ids are
        /// shown one-based, so hotspot id 0 reports as 1.
        /// </summary>
        private void SensorHotSpotPressed(object sender, SensorHotSpotPressedEventArgs e)
        {
            Console.WriteLine("Hotspot pressed");
            if (!this._keypadModeActive)
            {
                if (e.hotSpotId == this._buttonCancelId)
                {
                    // This cancel is non-silent: if the library throws while cancelling, the state
                    // is left unchanged.
                    this.CancelProcess(false);
                }
                else if (e.hotSpotId == this._buttonRetryId)
                {
                    this.RetrySignature();
                }
                else if (e.hotSpotId == this._buttonConfirmId)
                {
                    this.ButtonConfirm_Click(this, EventArgs.Empty);
                }
                else
                {
                    MessageBox.Show(
                        string.Format("Hot Spot {0} clicked.", e.hotSpotId + 1),
                        Application.ProductName);
                }
            }
        }

        private void ButtonConfirm_Click(object sender, EventArgs e)
        {
            this.ConfirmCapturing();
        }

        /// <summary>
        /// SignatureConfirm returns the number of captured points. A signature judged too short
        /// restarts capture with a fresh screen and returns before anything is saved.
        /// </summary>
        private void ConfirmCapturing()
        {
            try
            {
                int pointCount = this._stPad.SignatureConfirm();
                if (!this.CheckForValidSignature(pointCount))
                {
                    this.StartDefaultCapturing();
                    return;
                }

                // Clearing resets the button ids to -1, so a later press no longer matches cancel,
                // retry or confirm.
                this.ClearHotSpots();
                this._processState = ProcessState.Start;
            }
            catch (STPadException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName);
            }

            // The flags ask for a transparent background and an image trimmed to the signature
            // rectangle.
            SignatureImageFlag flags = 0;
            var format = ImageFormat.Png;
            flags |= SignatureImageFlag.TransparentBackground;
            flags |= SignatureImageFlag.TrimSignatureRect;

            // Output width is 300 with a horizontal whitespace value of 3. Both pre-rendering
            // sizes are 0, and black is passed as the pen colour override.
            int width = 300;
            int preRenderingWidth = 0;
            int preRenderingHeight = 0;
            int whiteSpaceUsedHorizontal = 3;
            var penColorOverride = Color.Black;

            // The returned bitmap replaces whatever the public field held before.
            this.bitmap = this._stPad.SignatureSaveAsStreamEx(width, preRenderingWidth, preRenderingHeight, whiteSpaceUsedHorizontal, penColorOverride, flags);

        }

        /// <summary>
        /// Rejects a signature whose point count covers 0.2 seconds or less at the pad's sample
        /// rate. At 500 Hz, 100 points give 0.2 and fail while 101 pass; at 125 Hz the limit is 25
        /// points.
        /// </summary>
        private bool CheckForValidSignature(int pointCount)
        {
            // Stays at 500 Hz when the mode query throws or returns a mode not listed below.
            float sampleRate = 500;
            try
            {
                switch (this._stPad.SensorGetSampleRateMode())
                {
                    case SampleRate.srm125Hz:
                        sampleRate = 125;
                        break;
                    case SampleRate.srm250Hz:
                        sampleRate = 250;
                        break;
                    case SampleRate.srm280Hz:
                        sampleRate = 280;
                        break;
                    case SampleRate.srm500Hz:
                        sampleRate = 500;
                        break;
                }
            }
            catch (STPadException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName);
            }
            try
            {
                if (((float)pointCount) / sampleRate <= 0.2f)
                    return false;
            }
            catch (STPadException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName);
            }
            return true;
        }

        /// <summary>
        /// Delegates the retry to the library; hotspots, ids and state are left as they are, and
        /// errors are only shown.
        /// </summary>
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
            SensorTimeoutOccured(sender, e);
        }
        /// <summary>
        /// Only reports the point count; capture state and hotspots are not touched.
        /// </summary>
        private void SensorTimeoutOccured(object sender, SensorTimeoutOccuredEventArgs e)
        {
            MessageBox.Show(
                string.Format("Timeout occured! {0} points have been captured.",
                              e.pointsCount),
                Application.ProductName);
        }

        /// <summary>
        /// Returns false when no pad is connected or the library throws. Otherwise it replaces
        /// _signPad with a new, not yet open wrapper for index 0.
        /// </summary>
        public bool GetSignPad()
        {
            try
            {
                if (this._stPad.DeviceGetCount() <= 0)
                    return false;
                _signPad = new SignPad(_stPad, 0);
            }
            catch (STPadException)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns silently for an unsupported type code (PadModel throws) or a failed open. After
        /// a successful open it resets store and hotspot ids, selects display target 0, and sets an
        /// Arial 20 black font and the pen. A font or colour failure returns with the pad left
        /// open, while a pen failure closes it.
        /// </summary>
        public void OpenDevice()
        {
            PadModel model;
            try
            {
                model = this._signPad.PadModel;
            }
            catch (Exception)
            {
                // Non-supported device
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

                // Both stores go back to -1 on every open, so StartDefaultCapturing allocates them
                // again in the new session.
                this._storeIdSigning = unchecked((DisplayTarget)(-1));
                this._storeIdOverlay = unchecked((DisplayTarget)(-1));
                this._keypadModeActive = false;
                this._buttonCancelId = -1;
                this._buttonRetryId = -1;
                this._buttonConfirmId = -1;

                try
                {
                    this.SetTarget((DisplayTarget)0);
                }
                catch
                {
                }

                if (this._stPad.DisplayTargetHeight - this._stPad.DisplayHeight > 0)
                {
                    try
                    {
                        int xOffset, yOffset;
                        this._stPad.DisplayGetScrollPos(out xOffset, out yOffset);
                    }
                    catch
                    {
                    }
                }
                try
                {
                    var inFamily = new FontFamily("Arial");
                    var inStyle = FontStyle.Regular;
                    var font = new Font(inFamily, float.Parse("20"), inStyle);
                    this._stPad.DisplaySetFont(font);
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

                // A false result means the pad is not open or the pen setup threw; the pad is then
                // closed fully.
                if (this.DisplayConfigPen() == false)
                {
                    this.CloseDevice();
                    return;
                }

                SampleRate sampleRate = this._stPad.SensorGetSampleRateMode();

                // SupportsKeypad32 is a live capability query, so this picks the 32- or 8-entry
                // wording for the pad just opened.
                if (this._signPad.SupportsKeypad32)
                {
                    _keypadWarningWindow_CacheFull = "Keypad Cache is already full ( 32 / 32 ).\n(At least one) entry is lost.";
                }
                else
                {
                    _keypadWarningWindow_CacheFull = "Keypad Cache is already full ( 8 / 8 ).\n(At least one) entry is lost.";
                }
            }
            catch (STPadException)
            {
                // Any STPadException not handled above closes the pad, and execution then
                // continues to the Start assignment below.
                this.CloseDevice();
            }

            this._processState = ProcessState.Start;
        }

        /// <summary>
        /// Returns true once SignatureStart has run. If any library call throws, it shows the
        /// message and returns false, which can leave the screen, sign area and hotspots partly set
        /// up.
        /// </summary>
        public bool StartDefaultCapturing()
        {
            try
            {
                this._stPad.SensorSetPenScrollingEnabled(false);

                this._stPad.DisplayErase();

                this.ClearHotSpots();

                // Fast connections draw straight into display target 1. Slower ones first make
                // sure both stores exist, reusing the ids kept from an earlier capture, and the
                // background below is drawn into the signing store.
                if (this._signPad.FastConnection)
                {
                    this.SetTarget((DisplayTarget)1);
                }
                else
                {
                    // non-fast connections
                    if ((int)this._storeIdOverlay < 0)
                    {
                        // With a -1 argument the library picks the target, and SetTarget keeps a
                        // returned id of 3 or more. An id from 0 to 2 is stored as 0, so the
                        // overlay is not requested again.
                        this._storeIdOverlay = this.SetTarget(this._storeIdOverlay);
                    }
                    this._storeIdSigning = this.SetTarget(this._storeIdSigning);
                }

                int posX, posY, width, height;

                Bitmap img = null;

                // Every model PadModel can return has a case, so img is set before it is drawn.
                switch (this._signPad.PadModel)
                {
                    case PadModel.Sigma:
                        img = Resources.Capture_Sigma;
                        break;
                    case PadModel.Zeta:
                        img = Resources.Capture_Zeta;
                        break;
                    case PadModel.Omega:
                        img = Resources.Capture_Omega;
                        break;
                    case PadModel.Gamma:
                        img = Resources.Capture_Gamma;
                        break;
                    case PadModel.Delta:
                        img = Resources.Capture_Delta;
                        break;
                    case PadModel.Alpha:
                        img = Resources.Capture_Alpha;
                        break;

                }
                this._stPad.DisplaySetImage(0, 0, (Bitmap)img);

                // For slow connections the drawn store is copied into target 1, so both branches
                // end with the background in target 1.
                if (!this._signPad.FastConnection)
                {
                    this.SetTarget((DisplayTarget)1);
                    this._stPad.DisplaySetImageFromStore(this._storeIdSigning);
                }

                if (this._signPad.PadModel == PadModel.Alpha)
                {
                    this._stPad.DisplaySetTextInRect(50, 250,
                        this._stPad.DisplayWidth - 100, 300,
                        TextAlignment.Left,
                        "With my signature, I certify that I'm excited about the signotec LCD Signature Pad and the signotec Pad Capture Control. This demo application has blown me away and I can't wait to integrate all these great features in my own application."
                    );
                }
                posX = posY = width = height = 0;

                // Target 1 is copied into target 0 before the sign area and hotspots are set.
                this.SetTarget((DisplayTarget)0);
                this._stPad.DisplaySetImageFromStore((DisplayTarget)1);

                posX = posY = width = height = 0;
                // Sigma through Delta keep width and height at 0 and set only a vertical offset.
                // Alpha gets an explicit 590 by 370 area at 90, 600.
                switch (this._signPad.PadModel)
                {
                    case PadModel.Sigma:
                    case PadModel.Zeta:
                        posY = 50;
                        break;
                    case PadModel.Omega:
                    case PadModel.Gamma:
                    case PadModel.Delta:
                        posY = 100;
                        break;
                    case PadModel.Alpha:
                        posX = 90;
                        posY = 600;
                        width = 590;
                        height = 370;
                        break;
                }
                this._stPad.SensorSetSignRect(posX, posY, width, height);

                // Retry and confirm reuse the cancel rectangle's y, width and height and differ
                // only in x. For example, Omega gives cancel at 24, retry at 234 and confirm at
                // 444, each 170 by 66 at y 18.
                switch (this._signPad.PadModel)
                {
                    case PadModel.Sigma:
                    case PadModel.Zeta:
                        posX = 12;
                        posY = 9;
                        width = 85;
                        height = 33;
                        break;
                    case PadModel.Omega:
                    case PadModel.Gamma:
                        posX = 24;
                        posY = 18;
                        width = 170;
                        height = 66;
                        break;
                    case PadModel.Delta:
                        posX = 150;
                        posY = 18;
                        width = 170;
                        height = 66;
                        break;
                    case PadModel.Alpha:
                        posX = 30;
                        posY = 30;
                        width = 80;
                        height = 80;
                        break;
                }
                // SensorHotSpotPressed compares presses against these returned ids.
                this._buttonCancelId = this._stPad.SensorAddHotSpot(posX, posY, width, height);

                switch (this._signPad.PadModel)
                {
                    case PadModel.Sigma:
                    case PadModel.Zeta:
                        posX = 117;
                        break;
                    case PadModel.Omega:
                        posX = 234;
                        break;
                    case PadModel.Gamma:
                        posX = 315;
                        break;
                    case PadModel.Delta:
                        posX = 555;
                        break;
                    case PadModel.Alpha:
                        posX = 344;
                        break;
                }
                this._buttonRetryId = this._stPad.SensorAddHotSpot(posX, posY, width, height);

                switch (this._signPad.PadModel)
                {
                    case PadModel.Sigma:
                    case PadModel.Zeta:
                        posX = 222;
                        break;
                    case PadModel.Omega:
                        posX = 444;
                        break;
                    case PadModel.Gamma:
                        posX = 605;
                        break;
                    case PadModel.Delta:
                        posX = 960;
                        break;
                    case PadModel.Alpha:
                        posX = 658;
                        break;
                }
                this._buttonConfirmId = this._stPad.SensorAddHotSpot(posX, posY, width, height);

                // start signing
                this._stPad.SignatureStart();
                // Set only after every hotspot was added and signing started; an earlier failure
                // leaves the previous state.
                this._processState = ProcessState.Capturing;
            }
            catch (STPadException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns 0 without calling the library when the pad is not open. Otherwise it switches
        /// the drawing target and normalises the returned id: 3 or more is kept as a permanent
        /// store id, 0 to 2 becomes 0, and negatives pass through. Only errors after the switch are
        /// swallowed; an exception from DisplaySetTarget reaches the caller.
        /// </summary>
        private DisplayTarget SetTarget(DisplayTarget target)
        {
            if (!this._signPad.Open)
            {
                return (DisplayTarget)0;
            }

            DisplayTarget currentTarget = this._stPad.DisplaySetTarget(target);
            try
            {
                if ((int)currentTarget >= 3)  // remember only permanents store
                {
                    string targetinfo =
                       string.Format("Permanent Store - ID {0}", (int)currentTarget);
                }
                else if ((int)currentTarget >= 0)
                {
                    currentTarget = (DisplayTarget)0;
                }
                if (this._stPad.DisplayTargetHeight - this._stPad.DisplayHeight > 0)
                {
                    int xOffset, yOffset;
                    this._stPad.DisplayGetScrollPos(out xOffset, out yOffset);
                }
            }
            catch (STPadException)
            {
            }

            return currentTarget;
        }
        /// <summary>
        /// Sets pen width 3 in blue. Returns false when the pad is not open or the library rejects
        /// the setting.
        /// </summary>
        private bool DisplayConfigPen()
        {
            if (!this._signPad.Open)
            {
                return false;
            }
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
        /// <summary>
        /// The silent cancel runs first, so any running capture is stopped and hotspots cleared
        /// while the pad is still open. The close follows, and SignPad already suppresses its
        /// not-open and not-connected errors. Hotspots are then cleared again with every exception
        /// ignored, since the pad may be gone, and the state ends as Stopped.
        /// </summary>
        public void CloseDevice()
        {
            this.CancelProcess(true);
            try
            {
                this._signPad.DeviceClose();
            }
            catch (STPadException)
            {
            }

            ResetAfterClose();

            try
            {
                ClearHotSpots();
            }
            catch
            {
                // This message appears if the device has been disconnected already
                // and is suppressed
            }
            this._processState = ProcessState.Stopped;
        }



        /// <summary>
        /// Cancels a running signature, or otherwise disables pen scrolling and erases the display,
        /// then clears hotspots. On an STPadException, a non-silent call returns with the state
        /// unchanged, while a silent one still sets Start.
        /// </summary>
        private void CancelProcess(bool silent)
        {
            try
            {
                if (this._stPad.SignatureState)
                {
                    this._stPad.SignatureCancel();
                }
                else
                {
                    this._stPad.SensorSetPenScrollingEnabled(false);
                    this._stPad.DisplayErase();
                }
                this.ClearHotSpots();
            }
            catch (STPadException)
            {
                // This message appears if the device have been disconnected already
                // and is suppressed
                if (!silent)
                {
                    return;
                }
            }
            this._processState = ProcessState.Start;
        }

        private void ResetAfterClose()
        {
        }
        /// <summary>
        /// Only a not-connected error is suppressed. Any other error is rethrown before the ids are
        /// reset, so they keep their old values, and a failure of SensorClearHotSpots also skips
        /// the keypad clear.
        /// </summary>
        private void ClearHotSpots()
        {
            try
            {
                this._stPad.SensorClearHotSpots();
                this.ClearKeypadEntries();
            }
            catch (STPadException ex)
            {
                // This message appears, if the device has been disconnected already
                // and is suppressed
                if (ex.ErrorCode != (int)STErr.ErrNotConnected)
                {
                       throw ex;
                }
            }
            this._buttonCancelId = -1;
            this._buttonRetryId = -1;
            this._buttonConfirmId = -1;
        }

        /// <summary>
        /// Runs only for pads with a keypad, and its errors are ignored, so it never aborts
        /// ClearHotSpots.
        /// </summary>
        private void ClearKeypadEntries()
        {
            if (this._signPad.SupportsKeypad)
            {
                try
                {
                    this._stPad.SensorClearKeypadEntries();
                }
                catch (STPadException)
                {
                }
            }
        }
    }
}
