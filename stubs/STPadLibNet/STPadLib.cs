// Stand-in for the signature-pad SDK's main class (the managed wrapper over the native
// signature-pad library that talks to the pad over USB, serial or IP). No pad hardware or native
// library exists here: it offers one pad with a 640 x 480 colour display, keeps what the program
// draws on the display, shows that display in a plain window while a signature is being taken
// (a click on a hot spot raises SensorHotSpotPressed, a drag in the sign area counts as pen points)
// and gives back the signature as a blank image of the sign area's proportions.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace signotec.STPadLibNet
{
    public class STPadLib
    {
        // The one pad: type 11 (colour pad on USB), connection type 1 (USB).
        private const int PadType = 11;
        private const int PadConnectionType = 1;
        private const string PadSerial = "000001";
        private const string PadVersion = "1.0.0";
        private const int PadWidth = 640;
        private const int PadHeight = 480;
        // Ids below this are the display (0) and the temporary buffers; reserved stores count up
        // from here.
        private const int FirstStoreId = 3;

        private bool open;
        private int currentTarget;
        private int nextStoreId = FirstStoreId;
        private readonly Dictionary<int, Bitmap> targets = new Dictionary<int, Bitmap>();
        private Font font = new Font("Arial", 20);
        private Color fontColor = Color.Black;
        private int penWidth = 1;
        private Color penColor = Color.Black;
        private bool penScrollingEnabled;
        private Rectangle signRect = new Rectangle(0, 0, PadWidth, PadHeight);
        private readonly List<Rectangle> hotSpots = new List<Rectangle>();
        private bool signing;
        private int pointsCount;
        private DateTime lastPenMove;
        private Bitmap standbyImage;
        private PadWindow window;

        public event DeviceDisconnectedEventHandler DeviceDisconnected;
        public event SensorHotSpotPressedEventHandler SensorHotSpotPressed;
        public event SensorTimeoutOccuredEventHandler SensorTimeoutOccured;

        // ---- Device ----

        public int DeviceGetCount()
        {
            return 1;
        }

        public void DeviceGetInfo(ref string serial, ref int type, int index)
        {
            serial = PadSerial;
            type = PadType;
        }

        public int DeviceGetConnectionType(int index)
        {
            return PadConnectionType;
        }

        public string DeviceGetVersion(int index)
        {
            return PadVersion;
        }

        /// <summary>The pad is on USB, so it has no COM port (0).</summary>
        public int DeviceGetComPort(int index)
        {
            return 0;
        }

        /// <summary>The pad is on USB, so it has no IP address.</summary>
        public string DeviceGetIPAddress(int index)
        {
            return "";
        }

        public PadCapabilities DeviceGetCapabilities(int index)
        {
            return new PadCapabilities { HasDisplay = true, HasColorDisplay = true };
        }

        public void DeviceOpen(int index)
        {
            open = true;
            currentTarget = (int)DisplayTarget.DT_PERMANENT;
        }

        /// <summary>
        /// Ends a running signature, forgets the hot spots and closes the pad window.
        /// </summary>
        public void DeviceClose(int index)
        {
            CheckOpen();
            open = false;
            signing = false;
            hotSpots.Clear();
            if (window != null)
            {
                // Closed once the current message is handled, since this may run inside the
                // window's own click handler.
                PadWindow closing = window;
                window = null;
                closing.Hide();
                closing.BeginInvoke(new Action(closing.Close));
            }
        }

        // ---- Display ----

        public int DisplayWidth
        {
            get { return PadWidth; }
        }

        public int DisplayHeight
        {
            get { return PadHeight; }
        }

        /// <summary>The targets are the size of the display, so there is nothing to scroll.</summary>
        public int DisplayTargetHeight
        {
            get { return PadHeight; }
        }

        public void DisplayErase()
        {
            CheckOpen();
            using (Graphics g = Graphics.FromImage(GetTarget(currentTarget)))
            {
                g.Clear(Color.White);
            }
            RefreshWindow();
        }

        public void DisplaySetFont(Font font)
        {
            CheckOpen();
            this.font = font;
        }

        public void DisplaySetFontColor(Color color)
        {
            CheckOpen();
            fontColor = color;
        }

        public void DisplayConfigPen(int width, Color color)
        {
            CheckOpen();
            penWidth = width;
            penColor = color;
        }

        /// <summary>
        /// Selects where later drawing goes and returns the selected target. A negative target
        /// reserves a new store; its id comes back.
        /// </summary>
        public DisplayTarget DisplaySetTarget(DisplayTarget target)
        {
            CheckOpen();
            int id = (int)target;
            if (id < 0)
            {
                id = nextStoreId++;
            }
            currentTarget = id;
            GetTarget(id);
            return (DisplayTarget)id;
        }

        public void DisplayGetScrollPos(out int x, out int y)
        {
            CheckOpen();
            x = 0;
            y = 0;
        }

        public void DisplaySetImage(int x, int y, Bitmap image)
        {
            CheckOpen();
            using (Graphics g = Graphics.FromImage(GetTarget(currentTarget)))
            {
                g.DrawImage(image, x, y, image.Width, image.Height);
            }
            RefreshWindow();
        }

        /// <summary>Copies a target or store onto the selected target.</summary>
        public void DisplaySetImageFromStore(DisplayTarget store)
        {
            CheckOpen();
            Bitmap source = GetTarget((int)store);
            using (Graphics g = Graphics.FromImage(GetTarget(currentTarget)))
            {
                g.DrawImage(source, 0, 0, PadWidth, PadHeight);
            }
            RefreshWindow();
        }

        public void DisplaySetTextInRect(int x, int y, int width, int height, TextAlignment alignment, string text)
        {
            CheckOpen();
            using (Graphics g = Graphics.FromImage(GetTarget(currentTarget)))
            using (Brush brush = new SolidBrush(fontColor))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Near;
                g.DrawString(text, font, brush, new RectangleF(x, y, width, height), format);
            }
            RefreshWindow();
        }

        /// <summary>The image the pad shows while idle.</summary>
        public void DisplaySetStandbyImage(Bitmap image)
        {
            CheckOpen();
            standbyImage = new Bitmap(image);
        }

        /// <summary>The image the pad shows while idle; the file must exist.</summary>
        public void DisplaySetStandbyImageFromFile(string path)
        {
            CheckOpen();
            using (Image fromFile = Image.FromFile(path))
            {
                standbyImage = new Bitmap(fromFile);
            }
        }

        // ---- Sensor ----

        public void SensorSetPenScrollingEnabled(bool enabled)
        {
            CheckOpen();
            penScrollingEnabled = enabled;
        }

        /// <summary>
        /// Sets the area the pen signs in. A width or height of 0 reaches to the display edge.
        /// </summary>
        public void SensorSetSignRect(int x, int y, int width, int height)
        {
            CheckOpen();
            if (width == 0)
            {
                width = PadWidth - x;
            }
            if (height == 0)
            {
                height = PadHeight - y;
            }
            signRect = new Rectangle(x, y, width, height);
            RefreshWindow();
        }

        /// <summary>Adds a hot spot and returns its id, counted from 0.</summary>
        public int SensorAddHotSpot(int x, int y, int width, int height)
        {
            CheckOpen();
            hotSpots.Add(new Rectangle(x, y, width, height));
            RefreshWindow();
            return hotSpots.Count - 1;
        }

        public void SensorClearHotSpots()
        {
            CheckOpen();
            hotSpots.Clear();
            RefreshWindow();
        }

        /// <summary>The pad has no keypad, so there are no entries to clear.</summary>
        public void SensorClearKeypadEntries()
        {
            CheckOpen();
        }

        public SampleRate SensorGetSampleRateMode()
        {
            CheckOpen();
            return SampleRate.SR_MODE_500_HZ;
        }

        // ---- Signature ----

        public bool SignatureState
        {
            get { return signing; }
        }

        /// <summary>
        /// Starts taking a signature and shows the pad window. The program starts it while its
        /// modal wait dialog is being shown, before that dialog's loop disables every window
        /// open at that moment; so the window is shown from that loop, and takes clicks while the
        /// dialog waits, as the pad takes the pen.
        /// </summary>
        public void SignatureStart()
        {
            CheckOpen();
            signing = true;
            pointsCount = 0;
            if (window == null)
            {
                window = new PadWindow(this);
            }
            RefreshWindow();
            PadWindow shown = window;
            SynchronizationContext.Current.Post(state =>
            {
                if (window == shown)
                {
                    shown.Show();
                }
            }, null);
        }

        /// <summary>Ends the signature and returns how many pen points it has.</summary>
        public int SignatureConfirm()
        {
            CheckOpen();
            signing = false;
            return pointsCount;
        }

        /// <summary>Throws away the points taken so far; the signature goes on.</summary>
        public void SignatureRetry()
        {
            CheckOpen();
            pointsCount = 0;
        }

        public void SignatureCancel()
        {
            CheckOpen();
            signing = false;
            pointsCount = 0;
        }

        /// <summary>
        /// The signature as an image <paramref name="width"/> pixels wide, in the proportions of
        /// the sign area. No pen exists here, so it holds no strokes: white, or transparent when a
        /// transparent flag is given.
        /// </summary>
        public Bitmap SignatureSaveAsStreamEx(int width, int param2, int param3, int penWidth, Color penColor, SignatureImageFlag flags)
        {
            CheckOpen();
            int height = Math.Max(1, signRect.Height * width / Math.Max(1, signRect.Width));
            Bitmap image = new Bitmap(width, height);
            if ((flags & (SignatureImageFlag.Transparent | SignatureImageFlag.TransparentBackground)) == 0)
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                }
            }
            return image;
        }

        // ---- Stand-in internals ----

        private void CheckOpen()
        {
            if (!open)
            {
                throw new STPadException((int)STErr.ErrNotOpen, "The device is not open.");
            }
        }

        private Bitmap GetTarget(int id)
        {
            Bitmap target;
            if (!targets.TryGetValue(id, out target))
            {
                target = new Bitmap(PadWidth, PadHeight);
                using (Graphics g = Graphics.FromImage(target))
                {
                    g.Clear(Color.White);
                }
                targets[id] = target;
            }
            return target;
        }

        /// <summary>The window shows the display (target 0) with the sign area and hot spots.</summary>
        private void RefreshWindow()
        {
            if (window == null)
            {
                return;
            }
            Bitmap view = new Bitmap(GetTarget((int)DisplayTarget.DT_PERMANENT));
            using (Graphics g = Graphics.FromImage(view))
            {
                using (Pen signPen = new Pen(Color.LightGray))
                {
                    g.DrawRectangle(signPen, signRect);
                }
                // Hot spots are outlined and numbered from 1, in the order they were added.
                using (Pen hotSpotPen = new Pen(Color.DarkGray, 2))
                using (Font numberFont = new Font("Arial", 12))
                {
                    for (int i = 0; i < hotSpots.Count; i++)
                    {
                        g.DrawRectangle(hotSpotPen, hotSpots[i]);
                        g.DrawString((i + 1).ToString(), numberFont, Brushes.DimGray, hotSpots[i].X + 2, hotSpots[i].Y + 2);
                    }
                }
            }
            window.SetView(view);
        }

        /// <summary>A click on the pad window at display point (x, y).</summary>
        internal void WindowClicked(int x, int y)
        {
            for (int i = 0; i < hotSpots.Count; i++)
            {
                if (hotSpots[i].Contains(x, y))
                {
                    if (SensorHotSpotPressed != null)
                    {
                        SensorHotSpotPressed(this, new SensorHotSpotPressedEventArgs(i));
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// The pen moved on the pad window at display point (x, y). The pad samples at 500 Hz, so
        /// each millisecond of movement in the sign area adds half a point; a pause of over 100 ms
        /// starts a new stroke.
        /// </summary>
        internal void WindowPenMoved(int x, int y)
        {
            DateTime now = DateTime.Now;
            if (signing && signRect.Contains(x, y) && now - lastPenMove < TimeSpan.FromMilliseconds(100))
            {
                pointsCount += (int)((now - lastPenMove).TotalMilliseconds / 2);
            }
            lastPenMove = now;
        }

        internal void WindowClosed(PadWindow closed)
        {
            if (window == closed)
            {
                window = null;
            }
        }
    }
}
