using System;
using System.Text;

namespace Quanolin
{
    /// <summary>
    /// Wraps one native connection handle. _context is IntPtr.Zero while closed. Most calls store
    /// their mapped native result in _lastError, so read GetLastError right after the call you care
    /// about, because the next call overwrites it.
    /// </summary>
    public class AbstractConnection
    {
        protected ReturnCode _lastError;
        /// <summary>
        /// Zero means no connection is open. Open only acts while it is zero, and Close sets it
        /// back to zero.
        /// </summary>
        protected IntPtr _context = IntPtr.Zero;

        /// <summary>
        /// interdit la creation directe de l'objet
        /// </summary>
        protected AbstractConnection() { }

        /// <summary>
        /// constructeur paramétré "Device"
        /// </summary>
        protected AbstractConnection(Device d, OpenMode mode = OpenMode.AUTO)
        {
            // The result of Open is dropped here, so a failed open still yields an object. Check
            // GetContext against IntPtr.Zero, or call Open again.
            Open(d, mode);
        }

        /// <summary>
        /// constructeur paramétré "Name"
        /// </summary>
        protected AbstractConnection(string name, OpenMode mode = OpenMode.AUTO)
        {
            Open(name, mode);
        }

        /// <summary>
        /// Destructeur, fermeture de la connexion
        /// </summary>
        ~AbstractConnection()
        {
            // This runs on the finalizer thread, so the native close happens at an unpredictable
            // time after the object is dropped. Call Close yourself to let the printer go
            // promptly.
            Close();
        }

        /// <summary>
        /// This is the raw handle, shared with helpers such as MagSession. Any copy of it goes
        /// stale once Close runs.
        /// </summary>
        public IntPtr GetContext()
        {
            return _context;
        }

        ///<summary>Donne la derniere erreur de la connection, utilisé en interne</summary>
        ///<returns>la derniere erreur</returns>
        /// @see ReturnCode
        public ReturnCode GetLastError()
        {
            return _lastError;
        }

        ///<summary>Utilisé principalement interne mais permet de forcer la derniere erreur à un certain code</summary>
        ///<param name="returnCode">le code d'erreur à définir</param>
        /// @see ReturnCode
        public void SetLastError(ReturnCode returnCode)
        {
            _lastError = returnCode;
        }

        ///<summary>ouvre une connexion avec la device</summary>
        ///<param name="d">La device de communication</param>
        ///<param name="mode"> Le mode d'ouverture de la connection</param>
        ///<returns>true si la connexion a reussit (la device etait disponible)</returns>
        /// @see Device
        /// @see OpenMode
        public bool Open(Device d, OpenMode mode = OpenMode.AUTO)
        {
            // Only d.name is used. A null Device throws NullReferenceException here.
            return Open(d.name, mode);
        }

        ///<summary>ouvre une connexion avec une device par le biais de son nom</summary>
        ///<param name="name">Le nom de la device de communication</param>
        ///<param name="mode">Le mode d'ouverture de la connection</param>
        ///<returns>true si la connexion a reussit (la device etait disponible)</returns>
        /// @see OpenMode
        public bool Open(string name, OpenMode mode = OpenMode.AUTO)
        {
            // Opening a connection that is already open does nothing and returns false, leaving
            // _lastError as it was. Close first to switch to another device or mode.
            if (_context == IntPtr.Zero)
            {
                _context = Wrapper.quanolin_open_with_mode(name, mode);
                // A zero handle from native code means the open failed. _context then stays zero,
                // so a later Open can retry.
                return _context != IntPtr.Zero;
            }
            return false;
        }

        ///<summary>récupére le mode d'ouverture de la connection</summary>
        ///<returns>Le mode d'ouverture de la connection</returns>
        /// @see OpenMode
        public OpenMode GetOpenMode()
        {
            // AUTO comes back whenever native code leaves mode unwritten, so check GetLastError to
            // tell a failure from a real AUTO.
            OpenMode mode = OpenMode.AUTO;
            int returnCode = Wrapper.quanolin_get_open_mode(_context, ref mode);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return mode;
        }

        ///<summary>récupére le mode d'ouverture de la connection</summary>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>Le mode d'ouverture de la connection</returns>
        /// @see OpenMode
        [Obsolete("Use GetOpenMode() instead")]
        public OpenMode GetOpenMode(out ReturnCode rc)
        {
            // Obsolete overloads like this one only copy _lastError into rc straight after the
            // call. They behave exactly like the newer overload.
            OpenMode mode = GetOpenMode();
            rc = GetLastError();
            return mode;
        }

        ///<summary>Donne l'etat de la connexion</summary>
        ///<returns>true si une connection est active</returns>
        [Obsolete("Please use GetState() instead.")]
        public bool IsOpen() => _context != IntPtr.Zero;

        ///<summary>ferme la connexion</summary>
        ///<returns>aucune : Remplace la derniere erreur par celle de la connection</returns>
        /// @see GetLastError
        public void Close()
        {
            // Closing twice does nothing extra, because the handle goes to native close only while
            // it is non-zero.
            if (_context != IntPtr.Zero)
            {
                Wrapper.quanolin_close(_context);
                _context = IntPtr.Zero;
            }
            // This always reports OK, even when nothing was open, and it replaces whatever error
            // came before.
            _lastError = ReturnCode.OK;
        }

        ///<summary>Lecture de donnée depuis la connexion</summary>
        ///<param name="size">taille du tampon de lecture, par défaut 1024</param>
        ///<param name="timeout">délai de la commande, par défaut 30000ms</param>
        ///<returns>Les données lues ou null si lecture impossible.</returns>
        ///
        public byte[] Read(int size = 1024, int timeout = 30000)
        {
            byte[] buffer = null;
            // Read checks for an open handle first. With none, it allocates nothing and reports
            // EUNDEFINED.
            if (_context != IntPtr.Zero)
            {
                buffer = new byte[size];
                // A positive result is the number of bytes read. Zero or a negative code means
                // there is nothing to return.
                int returnCode = Wrapper.quanolin_readt(_context, buffer, size, timeout);
                _lastError = ReturnCodeMethods.FromValue(returnCode);
                if (returnCode > 0)
                {
                    // The buffer is trimmed to what was read. For example, 12 bytes read into a
                    // 1024-byte buffer come back as a 12-byte array.
                    Array.Resize(ref buffer, returnCode);
                }
                else
                {
                    // Zero bytes and errors both return null. Use GetLastError to tell them apart.
                    buffer = null;
                }
            }
            else
            {
                _lastError = ReturnCode.EUNDEFINED;
            }
            return buffer;
        }

        ///<summary>Ecriture de donnée sur la connexion</summary>
        ///<param name="data">La donnée a écrire</param>
        ///<param name="timeoutMs">délai de la commande, par défaut 30000ms</param>
        ///<returns>true si la commande se deroule correctement.</returns>
        ///
        public bool Write(byte[] data, int timeoutMs = 30000)
        {
            // data must not be null, since its Length is read before the native call.
            int rc = Wrapper.quanolin_writet(_context, data, data.Length, timeoutMs);
            _lastError = ReturnCodeMethods.FromValue(rc);
            // Success means exactly OK. Any other code, positive or negative, returns false.
            return _lastError == ReturnCode.OK;
        }

        ///<summary>Envoi une commande (string) en format de sortie ASCII</summary>
        ///<param name="cmd">La commande</param>
        ///<param name="replySize">taille du tampon de lecture, par défaut 1024</param>
        ///<param name="timeoutMs">délai de la commande, par défaut 30000ms</param>
        ///<returns>la reponse a la commande ou null si pas de reponse.</returns>
        /// @see OutputFormat
        /// @see Command
        public string SendCommand(string cmd, int replySize = 1024, int timeoutMs = 30000)
        {
            // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
            // Core. Non-ASCII characters in cmd can therefore produce different bytes depending on
            // the runtime.
            byte[] bCmd = Encoding.Default.GetBytes(cmd);
            byte[] bReply = SendCommand(bCmd, replySize, timeoutMs);
            if (bReply != null)
            {
                // The reply is decoded with the same encoding as the command. It is not cut at a
                // NUL byte.
                return Encoding.Default.GetString(bReply);
            }

            return null;
        }

        ///<summary>Envoi une commande (byte[]) en format de sortie ASCII</summary>
        ///<param name="cmd">La commande</param>
        ///<param name="replySize">taille du tampon de lecture, par défaut 1024</param>
        ///<param name="timeoutMs">délai de la commande, par défaut 30000ms</param>
        ///<returns>la reponse a la commande ou null si pas de reponse.</returns>
        /// @see OutputFormat
        /// @see Command
        public byte[] SendCommand(byte[] cmd, int replySize = 1024, int timeoutMs = 30000)
        {
            // replySize is the buffer length handed to native code, so it is the largest reply
            // that can come back.
            byte[] buffer = new byte[replySize];
            // cmd must not be null, because its Length is taken here.
            int returnCode = Wrapper.quanolin_commandt(_context, cmd, cmd.Length, buffer, replySize, timeoutMs);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            if (returnCode > 0)
            {
                // A positive return code is the reply length, and only that many bytes are copied
                // out. For example, a result of 40 gives a 40-byte array from the 1024-byte
                // buffer.
                return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(buffer, returnCode));
            }
            // No reply and an error both give null. Check GetLastError.
            return null;
        }

        ///<summary>Recupere le système de transport carte de la connexion</summary>
        ///<returns>Le système de transport carte de la connexion</returns>
        /// @see InputTray
        public InputTray GetInputTray()
        {
            // default(InputTray) is returned whenever native code leaves the value unwritten, so
            // check GetLastError before trusting it.
            InputTray tray = default(InputTray);
            int returnCode = Wrapper.quanolin_get_input_tray(_context, ref tray);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return tray;
        }

        ///<summary>Recupere le système de transport carte de la connexion</summary>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>Le système de transport carte de la connexion</returns>
        /// @see InputTray
        [Obsolete("Use GetInputTray() instead")]
        public InputTray GetInputTray(out ReturnCode rc)
        {
            InputTray tray = GetInputTray();
            rc = GetLastError();
            return tray;
        }

        ///<summary>definit le système de transport carte de la connexion</summary>
        ///<param name="tray">Le système de transport carte de la connexion</param>
        /// @see InputTray
        public bool SetInputTray(InputTray tray)
        {
            int returnCode = Wrapper.quanolin_set_input_tray(_context, tray);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>definit le système de transport carte de la connexion</summary>
        ///<param name="tray">Le système de transport carte de la connexion</param>
        ///<param name="rc">Le code d'erreur</param>
        /// @see InputTray
        [Obsolete("Use SetInputTray(InputTray) instead")]
        public bool SetInputTray(InputTray tray, out ReturnCode rc)
        {
            bool ret = SetInputTray(tray);
            rc = GetLastError();
            return ret;
        }

        ///<summary>Recupere le systeme de transport carte de sortie de la connexion</summary>
        ///<returns>Le système de transport carte de sortie de la connexion</returns>
        /// @see OutputTray
        public OutputTray GetOutputTray()
        {
            // default(OutputTray) is returned whenever native code leaves the value unwritten, so
            // check GetLastError.
            OutputTray tray = default(OutputTray);
            int returnCode = Wrapper.quanolin_get_output_tray(_context, ref tray);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return tray;
        }

        ///<summary>Recupere le systeme de transport carte de sortie de la connexion</summary>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>Le système de transport carte de sortie de la connexion</returns>
        /// @see OutputTray
        [Obsolete("Use GetOutputTray() instead")]
        public OutputTray GetOutputTray(out ReturnCode rc)
        {
            OutputTray tray = GetOutputTray();
            rc = GetLastError();
            return tray;
        }

        ///<summary>definit le systeme de transport carte de sortie de la connexion</summary>
        ///<param name="tray">Le système de transport carte de sortie de la connexion</param>
        /// @see OutputTray
        public bool SetOutputTray(OutputTray tray)
        {
            int returnCode = Wrapper.quanolin_set_output_tray(_context, tray);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>definit le systeme de transport carte de sortie de la connexion</summary>
        ///<param name="tray">Le système de transport carte de sortie de la connexion</param>
        ///<param name="rc">Le code d'erreur</param>
        /// @see OutputTray
        [Obsolete("Use SetOutputTray(OutputTray) instead")]
        public bool SetOutputTray(OutputTray tray, out ReturnCode rc)
        {
            bool ret = SetOutputTray(tray);
            rc = GetLastError();
            return ret;
        }

        ///<summary>Recupere le systeme de transport carte d'erreur en sortie de la connexion</summary>
        ///<returns>Le système de transport carte d'erreur en sortie de la connexion</returns>
        /// @see OutputTray
        public OutputTray GetErrorTray()
        {
            // The error tray uses the OutputTray type, so the same values apply as for the output
            // tray.
            OutputTray tray = default(OutputTray);
            int returnCode = Wrapper.quanolin_get_error_tray(_context, ref tray);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return tray;
        }

        ///<summary>Recupere le systeme de transport carte d'erreur en sortie de la connexion</summary>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>Le système de transport carte d'erreur en sortie de la connexion</returns>
        /// @see OutputTray
        [Obsolete("Use GetErrorTray() instead")]
        public OutputTray GetErrorTray(out ReturnCode rc)
        {
            OutputTray tray = GetErrorTray();
            rc = GetLastError();
            return tray;
        }

        ///<summary>definit le systeme de transport carte d'erreur en sortie de la connexion</summary>
        ///<param name="tray">Le système de transport carte d'erreur en sortie de la connexion</param>
        /// @see OutputTray
        public bool SetErrorTray(OutputTray tray)
        {
            int returnCode = Wrapper.quanolin_set_error_tray(_context, tray);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>definit le systeme de transport carte d'erreur en sortie de la connexion</summary>
        ///<param name="tray">Le système de transport carte d'erreur en sortie de la connexion</param>
        ///<param name="rc">Le code d'erreur</param>
        /// @see OutputTray
        [Obsolete("Use SetErrorTray(OutputTray) instead")]
        public bool SetErrorTray(OutputTray tray, out ReturnCode rc)
        {
            bool ret = SetErrorTray(tray);
            rc = GetLastError();
            return ret;
        }

        ///<summary>definit la position de la carte dans l'imprimante</summary>
        ///<param name="cardPos">a position de la carte dans l'imprimante</param>
        /// @see CardPos
        public bool SetCardPos(CardPos cardPos)
        {
            int returnCode = Wrapper.quanolin_set_card_pos(_context, cardPos);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>definit la position de la carte dans l'imprimante</summary>
        ///<param name="cardPos">La position de la carte dans l'imprimante</param>
        ///<param name="rc">Le code d'erreur</param>
        /// @see CardPos
        [Obsolete("Use SetCardPos(CardPos) instead")]
        public bool SetCardPos(CardPos cardPos, out ReturnCode rc)
        {
            bool ret = SetCardPos(cardPos);
            rc = GetLastError();
            return ret;
        }

        ///<summary>Insere la carte en position dans l'imprimante</summary>
        public bool InsertCard()
        {
            int returnCode = Wrapper.quanolin_insert(_context);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>Ejecte la carte en dehors de l'imprimante</summary>
        public bool EjectCard()
        {
            int returnCode = Wrapper.quanolin_eject(_context);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>Rejete la carte vierge en mode avancé en dehors de l'imprimante</summary>
        public bool RejectCard()
        {
            int returnCode = Wrapper.quanolin_reject(_context);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>Met à jour le firmware de la carte</summary>
        ///<param name="path">Le path complet vers le fichier de mise à jour</param>
        ///<param name="timeoutMs">délai de la commande, par défaut 0ms</param>
        ///<returns>aucun : Remplace la derniere erreur par celle de l'opération</returns>
        /// @see GetLastError
        public bool FirmwareUpdate(string path, int timeoutMs = 0)
        {
            // The default timeout of 0 is passed through to native code unchanged.
            int returnCode = Wrapper.quanolin_firmware_updatet(_context, path, timeoutMs);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>Met à jour le firmware de la carte</summary>
        ///<param name="data">Le fichier de mise à jour</param>
        ///<param name="timeoutMs">délai de la commande, par défaut 0ms</param>
        ///<returns>aucun : Remplace la derniere erreur par celle de l'opération</returns>
        /// @see GetLastError
        public bool FirmwareUpdate(byte[] data, int timeoutMs = 0)
        {
            // data must not be null. Its Length is sent along with it.
            int returnCode = Wrapper.quanolin_firmware_updatebt(_context, data, data.Length, timeoutMs);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>Redemarre l'imprimante</summary>
        ///<returns>aucun : Remplace la derniere erreur par celle de l'opération</returns>
        /// @see GetLastError
        public bool Reset()
        {
            // This passes 0 as the timeout. The unit here is seconds, unlike the millisecond
            // timeouts elsewhere in this class.
            return Reset(0);
        }

        ///<summary>Redemarre l'imprimante</summary>
        ///<param name="timeoutInSeconds">délai de la commande en secondes</param>
        ///<returns>aucun : Remplace la derniere erreur par celle de l'opération</returns>
        /// @see GetLastError
        public bool Reset(int timeoutInSeconds)
        {
            // The third native argument is always null from this class.
            int returnCode = Wrapper.quanolin_reset(_context, timeoutInSeconds, null);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }
    }
}
