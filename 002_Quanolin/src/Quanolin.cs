using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Quanolin
{
    // Quanolin Static tools (device selection, logging, ...)
    public class Quanolin
    {

#pragma warning disable IDE1006 // Nommage des styles
        /// <summary>
        /// These are milliseconds. 30000 is 30 s, the default for most commands, and PRINT_TIMEOUT
        /// 300000 is 5 minutes.
        /// </summary>
        public const int TIMEOUT = 30000;
        public const int PRINT_TIMEOUT = 300000;
        public const int SESSION_FREE = 0;
        public const int SESSION_MANAGE = 1;
        public const int SESSION_PRINT = 2;
        public const int SESSION_UI = 3;
        /// <summary>
        /// This is the same 5000 ms wait that Connection.Reserve() uses.
        /// </summary>
        public const int SESSION_WAIT = 5000;
        public const int SESSION_TIMEOUT = 45;
#pragma warning restore IDE1006 // Nommage des styles

        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "LoadLibrary")]
        private static extern IntPtr LoadLibrary(string librayName);

        ///<summary>Récupére la version courante de la bibliothèque</summary>
        ///<returns>la version courant au format texte</returns>
        public static string GetVersion() => Marshal.PtrToStringAnsi(Wrapper.quanolin_version());

        ///<summary>Défini le niveau de log actif de l'api imprimante.</summary>
        ///<param name="level">Le niveau de log de l'api imprimante.</param>
        ///<returns>Void</returns>
#pragma warning disable IDE1006 // Nommage des styles
        public static void SetLogLevel(LogLevel level)
#pragma warning restore IDE1006 // Nommage des styles
        {
            Wrapper.quanolin_log_set_level(level);
        }

        ///<summary>Défini le path des fichiers de logs.</summary>
        ///<param name="path">Le path du fichier de log.</param>
        ///<returns>Void</returns>
#pragma warning disable IDE1006 // Nommage des styles
        public static void SetLogPath(string path)
#pragma warning restore IDE1006 // Nommage des styles
        {
            Wrapper.quanolin_log_set_path(path);
        }

        ///<summary>Défini l'activité de l'api imprimante vers la sortie console.</summary>
        ///<param name="on">L'activité du logging vers la sortie console.</param>
        ///<returns>Void</returns>
#pragma warning disable IDE1006 // Nommage des styles
        public static void SetConsoleOutput(bool on)
#pragma warning restore IDE1006 // Nommage des styles
        {
            Wrapper.quanolin_log_set_console(on);
        }

        ///<summary>Recupere la liste des imprimantes avec l'Api d'impression</summary>
        ///<returns>La liste des device</returns>
        /// @see Device
#pragma warning disable IDE1006 // Nommage des styles
        public static List<Device> GetDevices()
#pragma warning restore IDE1006 // Nommage des styles
        {
            IntPtr pDevices;
            pDevices = new IntPtr();
            List<Device> ret = new List<Device>();
            // Returns the count and sets pDevices to a native array of Device structs, which is
            // freed below.
            int deviceCount = Wrapper.quanolin_get_devices(ref pDevices, 0);
            if (deviceCount > 0)
            {
                for (int i = 0; i < deviceCount; i++)
                {
                    // Element i sits i structure sizes past the start. For example, with a
                    // 300-byte Device, element 2 is at offset 600. ToInt64 keeps this arithmetic
                    // correct for 64-bit addresses.
                    Device d = (Device)Marshal.PtrToStructure(new IntPtr(pDevices.ToInt64() + (i * Marshal.SizeOf(new Device()))), typeof(Device));
                    ret.Add(d);
                }
                // Each Device was copied into managed memory above, so freeing the native array
                // leaves the list intact. It is freed only when the count is positive.
                Wrapper.quanolin_free_devices(pDevices);
            }
            return ret;
        }

        ///<summary>Charge la dll a l'emplacement specifié par path</summary>
        ///<param name="path">le chemin d'accés de la dll</param>
        public static void LoadQuanolinDll(string path)
        {
            if (path != null)
            {
                // Loading by full path first lets later P/Invoke calls on Windows resolve to this
                // already loaded module. The handle and any failure are ignored.
                LoadLibrary(path);
            }
        }
    }
}
