/*
 * Bridges the application to a native image-processing dialog in an external DLL, and converts
 * images to and from Base64 strings. OpenImgProc copies the language and start folder into
 * unmanaged UTF-16 memory and passes the stored camera settings from HardwareConfig by reference.
 * It reads back the chosen image as a Base64 string and saves the updated camera settings only
 * when that string is non-empty, then decodes it into a Bitmap. The remaining helpers encode
 * images as Base64, either through PNG, JPEG and BMP attempts in turn or through ImageConverter.
 */
using NorvaLix.src.Configuration;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace NorvaLix.src.ImgProc
{
    public static class ImgProcWrapper
    {
        #region External Code Calls

        /// <summary>
        /// The ref parameters carry values both ways: pCapturesImage receives a wide-string pointer
        /// that FreeWideChar releases, and lastIndex, ipSetting and useIP return the camera choice.
        /// </summary>
        [DllImport(@"lib\external\ImgProc\ImgProcDll.dll")]
        public static extern void OpenImgProc(IntPtr parent, IntPtr pLang, IntPtr pInitDir, int wRatio, int hRatio, ref IntPtr pCapturesImage, int currentIndex, ref int lastIndex, ref IntPtr ipSetting, ref int useIP);

        [DllImport(@"lib\external\ImgProc\ImgProcDll.dll")]
        public static extern void FreeWideChar(IntPtr pFreeMe);

        /// <summary>
        /// StdCall signature for a native callback that takes two integers.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TCodingCallback(int wParam, int lParam);

        private static TCodingCallback fpCodingCallback;

        #endregion External Code Calls

        /// <summary>
        /// Returns the decoded Bitmap, or null when the dialog yields an empty string or any step
        /// throws; imgStringForApp is assigned only on success.
        /// </summary>
        public static Bitmap OpenImgProc(IntPtr parent, string lang, string initPictureDir, int wRatio, int hRatio, ref string imgStringForApp)
        {
            // The lang argument is discarded and replaced by the configured application language.
            lang = Properties.Settings.Default.ApplicationLanguage.ToLower();
            // Only "de" passes unchanged: for "fr", !Equals("de") is true so it becomes "en", and
            // empty or "en" also end as "en".
            if (string.IsNullOrEmpty(lang) || !lang.Equals("de") || lang.Equals("en"))
            {
                lang = "en";
            }

            // Both buffers are released in the finally block, whatever path the call takes.
            IntPtr pLang = Marshal.StringToHGlobalUni(lang);
            IntPtr pInitDir = Marshal.StringToHGlobalUni(initPictureDir);

            IntPtr rImage = IntPtr.Zero;

            string imgString = null;

            try
            {
                var hardwareSettings = new HardwareConfig().GetHardwareSettings();

                // lastCameraIndex is an output filled by the native call, while currentIndex
                // passes the saved index in.
                int lastCameraIndex = 0;
                int currentIndex = hardwareSettings.lastCameraIndex;
                IntPtr ipCamAddress = Marshal.StringToHGlobalUni(hardwareSettings.ipCamAddr);
                int useIPCam = hardwareSettings.useIPCam;

                OpenImgProc(parent, pLang, pInitDir, wRatio, hRatio, ref rImage, currentIndex, ref lastCameraIndex, ref ipCamAddress, ref useIPCam);

                // The native side may rewrite the pointer behind ipCamAddress, so the address is
                // read back only after the call.
                string ipAdr = Marshal.PtrToStringUni(ipCamAddress);
                imgString = Marshal.PtrToStringUni(rImage);

                // An empty result leaves the stored camera settings untouched.
                if (!string.IsNullOrEmpty(imgString))
                {
                    hardwareSettings.lastCameraIndex = lastCameraIndex;
                    hardwareSettings.ipCamAddr = ipAdr;
                    hardwareSettings.useIPCam = useIPCam;
                    new HardwareConfig().SaveHardwareSettings(hardwareSettings);
                }

                if (!string.IsNullOrEmpty(imgString))
                {
                    imgStringForApp = imgString;
                    return GetImgFromString(imgString);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs even when the hardware settings or the decoding throw, since the catch
                // above swallows the exception.
                FreeWideChar(rImage);
                Marshal.FreeHGlobal(pLang);
                Marshal.FreeHGlobal(pInitDir);
            }

            return null;
        }

        public static Bitmap GetImgFromString(string imgString)
        {
            if (!string.IsNullOrEmpty(imgString))
            {
                // Throws FormatException for text that is not Base64; callers other than
                // OpenImgProc see that exception.
                byte[] bytes = Convert.FromBase64String(imgString);
                Bitmap img;

                using (var ms = new System.IO.MemoryStream(bytes))
                {
                    var image = Image.FromStream(ms);

                    // GDI+ images loaded from a stream depend on that stream, so copying into a
                    // new Bitmap lets the result outlive the disposed MemoryStream.
                    img = new Bitmap(image);
                    ms.Close();
                }

                return img;
            }
            return null;
        }

        /// <summary>
        /// Tries PNG, then JPEG, then BMP, and returns savedValue only when all three saves throw;
        /// a null img gives an empty string.
        /// </summary>
        public static string GetImageString(Bitmap img, string savedValue = "")
        {
            string imgString = "";

            try
            {
                if (img != null)
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        ImageFormat imgFormat = ImageFormat.Png;
                        img.Save(ms, imgFormat);
                        imgString = Convert.ToBase64String(ms.GetBuffer());
                    }
                }
            }
            catch (Exception)
            {
                try
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        ImageFormat imgFormat = ImageFormat.Jpeg;
                        img.Save(ms, imgFormat);
                        imgString = Convert.ToBase64String(ms.GetBuffer());
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                        {
                            ImageFormat imgFormat = ImageFormat.Bmp;
                            img.Save(ms, imgFormat);
                            imgString = Convert.ToBase64String(ms.GetBuffer());
                        }
                    }
                    catch (Exception)
                    {
                        imgString = savedValue;
                    }
                }
            }
            return imgString;
        }

        public static string GetStringFromImage(Image image)
        {
            if (image != null)
            {
                ImageConverter converter = new ImageConverter();
                // InsertLineBreaks splits the Base64 output into lines of 76 characters, unlike
                // GetImageString; a null image yields null.
                return Convert.ToBase64String((byte[])converter.ConvertTo(image, typeof(byte[])), Base64FormattingOptions.InsertLineBreaks);
            }
            return null;
        }

        public static byte[] ImageToByte(Image img)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }

        /// <summary>
        /// Chosen at compile time over the Image overload for Bitmap arguments; the conversion is
        /// the same.
        /// </summary>
        public static byte[] ImageToByte(Bitmap img)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }
    }
}
