using System;
using System.Collections.Generic;
using System.Text;

namespace Quanolin
{
    // Class Connection (communication with a printer)
    public class Connection : AbstractConnection
    {

        /// <summary>
        /// This leaves the connection closed. Call Open before using any other member.
        /// </summary>
        public Connection() : base()
        {
        }
        /// <summary>
        /// Both of these constructors open at once, but a failed open is not reported. Check
        /// GetContext for IntPtr.Zero.
        /// </summary>
        public Connection(Device d, OpenMode mode = OpenMode.AUTO) : base(d, mode)
        {
        }
        public Connection(string name, OpenMode mode = OpenMode.AUTO) : base(name, mode)
        {
        }

        ///<summary>Réserver la connection au process courant</summary>
        ///<returns>true si la connection est reserver</returns>
        /// @see ReturnCode
        public bool Reserve()
        {
            // 5000 ms is the same value as Quanolin.SESSION_WAIT, and session 0 is used.
            return Reserve(Quanolin.SESSION_WAIT);
        }

        ///<summary>Réserver la connection au process courant</summary>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si la connection est reserver</returns>
        /// @see ReturnCode
        [Obsolete("Use Reserve() instead")]
        public bool Reserve(out ReturnCode rc)
        {
            // This behaves the same as Reserve(): session 0 and a 5000 ms wait.
            bool ret = Reserve(0, Quanolin.SESSION_WAIT);
            rc = GetLastError();
            return ret;
        }

        ///<summary>Réserver la connection au process courant</summary>
        ///<param name="waitMs">Le temps de reservation en Ms</param>
        ///<returns>true si la connection est reserver</returns>
        /// @see ReturnCode
        public bool Reserve(int waitMs)
        {
            // This always reserves with session 0.
            return Reserve(0, waitMs);
        }

        ///<summary>Réserver la connection au process courant</summary>
        ///<param name="waitMs">Le temps de reservation en Ms</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si la connection est reserver</returns>
        /// @see ReturnCode
        [Obsolete("Use Reserve(int) instead")]
        public bool Reserve(int waitMs, out ReturnCode rc)
        {
            bool ret = Reserve(0, waitMs);
            rc = GetLastError();
            return ret;
        }

        ///<summary>Réserver une connection à un process externe</summary>
        ///<param name="session">Le numero de process externe</param>
        ///<param name="waitMs">Le temps de reservation en Ms si la connection est deja prise</param>
        ///<returns>true si la connection est reserver</returns>
        /// @see ReturnCode
        public bool Reserve(int session, int waitMs)
        {
            // Success here is any positive return code, while most methods in this class require
            // exactly OK. _lastError still receives the mapped code.
            int returnCode = Wrapper.quanolin_reserve(_context, session, waitMs);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            if (returnCode > 0)
            {
                return true;
            }
            return false;
        }

        ///<summary>Réserver une connection à un process externe</summary>
        ///<param name="session">Le numero de process externe</param>
        ///<param name="waitMs">Le temps de reservation en Ms si la connection est deja prise</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si la connection est reserver</returns>
        /// @see ReturnCode
        [Obsolete("Use Reserve(int, int) instead")]
        public bool Reserve(int session, int waitMs, out ReturnCode rc)
        {
            bool ret = Reserve(session, waitMs);
            rc = GetLastError();
            return ret;
        }

        ///<summary>Liberer la reservation de la connexion</summary>
        ///<returns>true si la connection à ete liberer</returns>
        /// @see ReturnCode
        public bool Release()
        {
            // Unlike Reserve, Release succeeds only on an exact OK.
            int returnCode = Wrapper.quanolin_release(_context);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>Liberer la reservation de la connexion</summary>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si la connection à ete liberer</returns>
        /// @see ReturnCode
        [Obsolete("Use Release() instead")]
        public bool Release(out ReturnCode rc)
        {
            bool ret = Release();
            rc = GetLastError();
            return ret;
        }

        ///<summary>recupere l'activition de la reservation de la connection</summary>
        ///<returns>true si la resevation est active</returns>
        /// @see ReturnCode
        public bool GetSessionManagement() => Wrapper.quanolin_get_session_management(_context);

        ///<summary>active/desactive la reservation de la connection</summary>
        ///<param name="on">true to reserver la comm ou false to liberer</param>
        /// @see ReturnCode
        public void SetSessionManagement(bool on)
        {
            // The native setter returns nothing, so _lastError is reset to OK up front and no
            // failure can ever be reported.
            _lastError = ReturnCode.OK;
            Wrapper.quanolin_set_session_management(_context, on);
        }

        ///<summary>recupere l'activition de l'emulation d'erreur de l'imprimante</summary>
        ///<param name="em">Le mode de gestion des erreurs (UI, Service ou Software)</param>
        ///<returns>true si getter a fonctionné</returns>
        /// @see ReturnCode
        /// @see ErrorManagement
        public bool GetErrorManagement(out ErrorManagement em)
        {
            // UNKNOWN is what remains when native code does not write em.
            em = ErrorManagement.UNKNOWN;
            int returnCode = Wrapper.quanolin_get_error_management(_context, ref em);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>recupere l'activition de l'emulation d'erreur de l'imprimante</summary>
        ///<param name="em">Le mode de gestion des erreurs (UI, Service ou Software)</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si getter a fonctionné</returns>
        /// @see ReturnCode
        /// @see ErrorManagement
        [Obsolete("Use GetErrorManagement(out ErrorManagement) instead")]
        public bool GetErrorManagement(out ErrorManagement em, out ReturnCode rc)
        {
            bool ret = GetErrorManagement(out em);
            rc = GetLastError();
            return ret;
        }

        ///<summary>active/desactive la gestion des errors en mode logiciel/imprimante</summary>
        ///<param name="em">le mode de gestion des erreurs</param>
        ///<returns>true si la gestion des erreurs est defini</returns>
        /// @see ReturnCode
        /// @see ErrorManagement
        public bool SetErrorManagement(ErrorManagement em)
        {
            int returnCode = Wrapper.quanolin_set_error_management(_context, em);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>récupérer le status de l'imprimante</summary>
        /// @deprecated
        ///<param name="s">récuperer un status continu</param>
        ///<returns>true si recuperation de l'etat reussite</returns>
        /// @see ReturnCode
        /// @see Status
        public bool GetStatus(out Status s)
        {
            // s starts out zeroed. On failure, its fields hold whatever native code left in them.
            s = new Status();
            int returnCode = Wrapper.quanolin_status(_context, ref s);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>récupérer le status de l'imprimante</summary>
        /// @deprecated
        ///<param name="s">récuperer un status continu</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si recuperation de l'etat reussite</returns>
        /// @see ReturnCode
        /// @see Status
        [Obsolete("Use GetErrorManagement(out Status) instead")]
        public bool GetStatus(out Status s, out ReturnCode rc)
        {
            bool ret = GetStatus(out s);
            rc = GetLastError();
            return ret;
        }

        ///<summary>Envoi de la commande de requete de status continue sans attendre de reponse
        /// L'envoi doit etre effectué apres une connection, une reservation
        /// et en mode service (Erreur emulator active) ou sans interraction a l'interface</summary>
        ///<returns>true si la commande est envoyé correctement</returns>
        /// @see ReturnCode
        public bool EnableStatus()
        {
            // This only sends the request; no status is read back here.
            int returnCode = Wrapper.quanolin_status_enable(_context);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>Envoi de la commande de requete de status ponctuelle sans attendre de reponse
        /// L'envoi doit etre effectué apres une connection, une reservation
        /// et en mode service (Erreur emulator active) ou sans interraction a l'interface</summary>
        ///<returns>true si la commande est envoyé correctement</returns>
        /// @see ReturnCode
        public bool SendStatusRequest(out Status s)
        {
            // Success means the request was sent. s holds only what native code wrote during this
            // call.
            s = new Status();
            int returnCode = Wrapper.quanolin_status_send_request(_context, ref s);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>Envoi de la commande de requete de status ponctuelle sans attendre de reponse
        /// L'envoi doit etre effectué apres une connection, une reservation
        ///    et en mode service (Erreur emulator active) ou sans interraction a l'interface</summary>
        ///<param name="s">status il sera remplis lors de la lecture des status étendu</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si la commande a été envoyé correctement</returns>
        /// @see ReturnCode
        [Obsolete("Use SendStatusRequest(out Status) instead")]
        public bool SendStatusRequest(out Status s, out ReturnCode rc)
        {
            bool ret = SendStatusRequest(out s);
            rc = GetLastError();
            return ret;
        }

        ///<summary>recuperer l'etat d'une imprimante</summary>
        ///<param name="majorState">etat majeur de l'imprimante</param>
        ///<param name="minorState">etat mineur de l'imprimante</param>
        ///<returns>true si recuperation de l'etat reussite</returns>
        /// @see ReturnCode
        /// @see MajorState
        /// @see MinorState
        public bool GetState(out State.MajorState majorState, out State.MinorState minorState)
        {
            // These starting values come back unchanged whenever native code does not write the
            // refs.
            majorState = State.MajorState.OFF;
            minorState = State.MinorState.PRINTER_UNKNOWN;
            int returnCode = Wrapper.quanolin_get_state(_context, ref majorState, ref minorState);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>recuperer l'etat d'une imprimante</summary>
        ///<param name="majorState">etat majeur de l'imprimante</param>
        ///<param name="minorState">etat mineur de l'imprimante</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si recuperation de l'etat reussite</returns>
        /// @see ReturnCode
        /// @see MajorState
        /// @see MinorState
        [Obsolete("Use GetState(out State.MajorState, out State.MinorState) instead")]
        public bool GetState(out State.MajorState majorState, out State.MinorState minorState, out ReturnCode rc)
        {
            bool ret = GetState(out majorState, out minorState);
            rc = GetLastError();
            return ret;
        }

        ///<summary>recuperer l'etat d'une imprimante</summary>
        ///<param name="state">etat de l'imprimante</param>
        ///<returns>true si recuperation de l'etat reussite</returns>
        /// @see ReturnCode
        /// @see MajorState
        /// @see MinorState
        public bool GetState(out State state)
        {
            // state is built even when the call fails, so check the return value before trusting
            // it.
            bool ret = GetState(out State.MajorState mjs, out State.MinorState mns);
            state = new State(mjs, mns);
            return ret;
        }

        ///<summary>recuperer l'etat d'une imprimante</summary>
        ///<param name="state">etat de l'imprimante</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si recuperation de l'etat reussite</returns>
        /// @see ReturnCode
        /// @see MajorState
        /// @see MinorState
        [Obsolete("Use GetState(out State) instead")]
        public bool GetState(out State state, out ReturnCode rc)
        {
            bool ret = GetState(out state);
            rc = GetLastError();
            return ret;
        }

        ///<summary>recuperer des information de l'imprimante</summary>
        ///<param name="pi">les informations de l'imprimante (Fimrware, serial et type d'imprimante)</param>
        ///<returns>true si recuperation des informations reussite</returns>
        /// @see ReturnCode
        /// @see PrinterInfo
        public bool GetInfo(out PrinterInfo pi)
        {
            // pi starts out zeroed, and its fields are meaningful only on success.
            pi = new PrinterInfo();
            int returnCode = Wrapper.quanolin_get_info(_context, ref pi);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>recuperer des information de l'imprimante</summary>
        ///<param name="pi">les informations de l'imprimante (Fimrware, serial et type d'imprimante)</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si recuperation des informations reussite</returns>
        /// @see ReturnCode
        /// @see PrinterInfo
        [Obsolete("Use GetInfo(out PrinterInfo) instead")]
        public bool GetInfo(out PrinterInfo pi, out ReturnCode rc)
        {
            bool ret = GetInfo(out pi);
            rc = GetLastError();
            return ret;
        }

        ///<summary>recuperer des information de ruban de l'imprimante</summary>
        ///<param name="ri">les informations du ruban (type, Nom du produits et pourcentage restant)</param>
        ///<returns>true si recuperation des informations reussite</returns>
        /// @see ReturnCode
        /// @see RibbonInfo
        public bool GetRibbonInfo(out RibbonInfo ri)
        {
            // The ribbon and the retransfer film share the RibbonInfo type; only the native call
            // differs.
            ri = new RibbonInfo();
            int returnCode = Wrapper.quanolin_get_ribbon(_context, ref ri);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>recuperer des information de ruban de l'imprimante</summary>
        ///<param name="ri">les informations du ruban (type, Nom du produits et pourcentage restant)</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si recuperation des informations reussite</returns>
        /// @see ReturnCode
        /// @see RibbonInfo
        [Obsolete("Use GetRibbonInfo(out RibbonInfo) instead")]
        public bool GetRibbonInfo(out RibbonInfo ri, out ReturnCode rc)
        {
            bool ret = GetRibbonInfo(out ri);
            rc = GetLastError();
            return ret;
        }

        ///<summary>recuperer des information du film en retransfert de l'imprimante</summary>
        ///<param name="ri">les informations du film (type, Nom du produits et pourcentage restant)</param>
        ///<returns>true si recuperation des informations reussite</returns>
        /// @see ReturnCode
        /// @see RibbonInfo
        public bool GetRetransferFilmInfo(out RibbonInfo ri)
        {
            ri = new RibbonInfo();
            int returnCode = Wrapper.quanolin_get_retransfer_film(_context, ref ri);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>recuperer des information du film en retransfert de l'imprimante</summary>
        ///<param name="ri">les informations du film (type, Nom du produits et pourcentage restant)</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si recuperation des informations reussite</returns>
        /// @see ReturnCode
        /// @see RibbonInfo
        [Obsolete("Use GetRetransferFilmInfo(out RibbonInfo) instead")]
        public bool GetRetransferFilmInfo(out RibbonInfo ri, out ReturnCode rc)
        {
            bool ret = GetRetransferFilmInfo(out ri);
            rc = GetLastError();
            return ret;
        }

        ///<summary>recuperer des information de cleaning de l'imprimante</summary>
        ///<param name="ci">les informations du cleaning (type, Nom du produits et pourcentage restant)</param>
        ///<returns>true si recuperation des informations reussite</returns>
        /// @see ReturnCode
        /// @see CleaningInfo
        public bool GetCleaningInfo(out CleaningInfo ci)
        {
            // ci starts out zeroed, and its fields are meaningful only on success.
            ci = new CleaningInfo();
            int returnCode = Wrapper.quanolin_get_cleaning(_context, ref ci);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>recuperer des information de cleaning de l'imprimante</summary>
        ///<param name="ci">les informations du cleaning (type, Nom du produits et pourcentage restant)</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si recuperation des informations reussite</returns>
        /// @see ReturnCode
        /// @see CleaningInfo
        [Obsolete("Use GetCleaningInfo(out CleaningInfo) instead")]
        public bool GetCleaningInfo(out CleaningInfo ci, out ReturnCode rc)
        {
            bool ret = GetCleaningInfo(out ci);
            rc = GetLastError();
            return ret;
        }

        ///<summary>Recupere la gestion de la trappe de recuperation de la carte de l'imprimante.</summary>
        ///<returns>La gestion de la trappe.</returns>
        /// @see BezelBehavior
        public BezelBehavior GetBezelBehavior()
        {
            BezelBehavior bb = BezelBehavior.UNKNOWN;
            int returnCode = Wrapper.quanolin_bezel_get_behavior(_context, ref bb);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            // On failure, the native value is discarded and UNKNOWN is returned.
            if (_lastError != ReturnCode.OK)
            {
                return BezelBehavior.UNKNOWN;
            }
            return bb;
        }

        ///<summary>Set la gestion de la trappe de recuperation de la carte de l'imprimante.</summary>
        ///<param name="bb">La gestion de la trappe.</param>
        /// @see BezelBehavior
        public bool SetBezelBehavior(BezelBehavior bb)
        {
            int returnCode = Wrapper.quanolin_bezel_set_behavior(_context, bb);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>Recupere le delai avant expiration de la carte dans la trappe de recuperation.</summary>
        ///<returns>Le delai avant expiration en seconde.</returns>
        public int GetBezelDelay()
        {
            int iDelay = 0;
            int returnCode = Wrapper.quanolin_bezel_get_delay(_context, ref iDelay);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            // 0 is returned on failure, so a delay of 0 is meaningful only when GetLastError is
            // OK.
            if (_lastError != ReturnCode.OK)
            {
                return 0;
            }
            return iDelay;
        }

        ///<summary>Set le delai avant expiration de la carte dans la trappe de recuperation.</summary>
        ///<param name="seconds">Le delai en seconde</param>
        public bool SetBezelDelay(int seconds)
        {
            // No range check is made here; seconds goes straight to native code.
            int returnCode = Wrapper.quanolin_bezel_set_delay(_context, seconds);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>Recupere l'offset d'ejection de la carte dans la trappe de recuperation.</summary>
        ///<returns>L'offset en mm.</returns>
        public int GetBezelOffset()
        {
            int iOffset = 0;
            int returnCode = Wrapper.quanolin_bezel_get_offset(_context, ref iOffset);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            // 0 is returned on failure, so an offset of 0 is meaningful only when GetLastError is
            // OK.
            if (_lastError != ReturnCode.OK)
            {
                return 0;
            }
            return iOffset;
        }

        ///<summary>definit l'offset d'ejection de la carte dans la trappe de recuperation.</summary>
        ///<param name="mm">L'offset avec une precision en mm</param>
        public bool SetBezelOffset(int mm)
        {
            // The offset is in millimetres and is passed without a range check.
            int returnCode = Wrapper.quanolin_bezel_set_offset(_context, mm);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>recuperer le feeder à utiliser</summary>
        ///<returns>feeder à utiliser pour le prochain insert carte</returns>
        public Feeder GetFeeder()
        {
            Feeder f = Feeder.UNKNOWN;
            int returnCode = Wrapper.quanolin_get_feeder(_context, ref f);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            // Failure gives UNKNOWN, the same value used for an undefined feeder.
            if (_lastError != ReturnCode.OK)
            {
                return Feeder.UNKNOWN;
            }
            return f;
        }

        ///<summary>Définir le feeder à utiliser</summary>
        ///<param name="f">le feeder à utiliser pour le prochain insert carte</param>
        public bool SetFeeder(Feeder f)
        {
            int returnCode = Wrapper.quanolin_set_feeder(_context, f);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>Fonction pour savoi si une laminateur est valide</summary>
        /// Se fonction est appeller si le status à indiquer une erreur
        /// de communication avec la laminateur.
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<returns>true si le laminateur est accessible</returns>
        public bool IsLaminatorValid(LaminatorIndex index)
        {
            // 30000 ms matches Quanolin.TIMEOUT.
            return IsLaminatorValid(index, Quanolin.TIMEOUT);
        }

        ///<summary>Fonction pour savoi si une laminateur est valide</summary>
        /// Se fonction est appeller si le status à indiquer une erreur
        /// de communication avec la laminateur.
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="timeoutMs">delai d'attente de la commande en ms</param>
        ///<returns>true si le laminateur est accessible</returns>
        public bool IsLaminatorValid(LaminatorIndex index, int timeoutMs)
        {
            // True only on an exact OK. Any other code reads as not valid.
            int returnCode = Wrapper.quanolin_laminator_is_validt(_context, index, timeoutMs);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>recupere des information du laminateur</summary>
        ///<param name="li">les informations du laminateur (Firmware, serial, type)</param>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<returns>true si recuperation des informations reussite</returns>
        public bool GetLaminatorInfo(out LaminatorInfo li, LaminatorIndex index)
        {
            // This uses the 30000 ms default, the same as Quanolin.TIMEOUT.
            return GetLaminatorInfo(out li, index, Quanolin.TIMEOUT);
        }

        ///<summary>recupere des information du laminateur</summary>
        ///<param name="li">les informations du laminateur (Firmware, serial, type)</param>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si recuperation des informations reussite</returns>
        [Obsolete("Use GetLaminatorInfo(out LaminatorInfo, LaminatorIndex) instead")]
        public bool GetLaminatorInfo(out LaminatorInfo li, LaminatorIndex index, out ReturnCode rc)
        {
            bool ret = GetLaminatorInfo(out li, index, Quanolin.TIMEOUT);
            rc = GetLastError();
            return ret;
        }

        ///<summary>recupere des information du laminateur</summary>
        ///<param name="li">les informations du laminateur (Firmware, serial, type)</param>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="timeoutMs">delai d'attente de la commande en ms</param>
        ///<returns>true si recuperation des informations reussite</returns>
        public bool GetLaminatorInfo(out LaminatorInfo li, LaminatorIndex index, int timeoutMs)
        {
            // li starts out zeroed, and its fields are meaningful only on success.
            li = new LaminatorInfo();
            int returnCode = Wrapper.quanolin_laminator_infot(_context, index, ref li, timeoutMs);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>recupere des information du laminateur</summary>
        ///<param name="li">les informations du laminateur (Firmware, serial, type)</param>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="timeoutMs">delai d'attente de la commande en ms</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si recuperation des informations reussite</returns>
        [Obsolete("Use GetLaminatorInfo(out LaminatorInfo, LaminatorIndex, int) instead")]
        public bool GetLaminatorInfo(out LaminatorInfo li, LaminatorIndex index, int timeoutMs, out ReturnCode rc)
        {
            bool ret = GetLaminatorInfo(out li, index, timeoutMs);
            rc = GetLastError();
            return ret;
        }

        ///<summary>recupere des information du film du laminateur</summary>
        ///<param name="lfi">les informations du laminateur (nom et pourcentage)</param>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<returns>true si recuperation des informations reussite</returns>
        public bool GetLaminatorFilmInfo(out LaminatorFilmInfo lfi, LaminatorIndex index)
        {
            return GetLaminatorFilmInfo(out lfi, index, Quanolin.TIMEOUT);
        }

        ///<summary>recupere des information du film du laminateur</summary>
        ///<param name="lfi">les informations du laminateur (nom et pourcentage)</param>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si recuperation des informations reussite</returns>
        [Obsolete("Use GetLaminatorFilmInfo(out LaminatorFilmInfo, LaminatorIndex) instead")]
        public bool GetLaminatorFilmInfo(out LaminatorFilmInfo lfi, LaminatorIndex index, out ReturnCode rc)
        {
            bool ret = GetLaminatorFilmInfo(out lfi, index, Quanolin.TIMEOUT);
            rc = GetLastError();
            return ret;
        }

        ///<summary>recupere des information du film du laminateur</summary>
        ///<param name="lfi">les informations du laminateur (nom et pourcentage)</param>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="timeoutMs">delai d'attente de la commande en ms</param>
        ///<returns>true si recuperation des informations reussite</returns>
        public bool GetLaminatorFilmInfo(out LaminatorFilmInfo lfi, LaminatorIndex index, int timeoutMs)
        {
            // lfi starts out zeroed, and its fields are meaningful only on success.
            lfi = new LaminatorFilmInfo();
            int returnCode = Wrapper.quanolin_laminator_filmt(_context, index, ref lfi, timeoutMs);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>recupere des information du film du laminateur</summary>
        ///<param name="lfi">les informations du laminateur (nom et pourcentage)</param>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="timeoutMs">delai d'attente de la commande en ms</param>
        ///<param name="rc">Le code d'erreur</param>
        ///<returns>true si recuperation des informations reussite</returns>
        [Obsolete("Use GetLaminatorFilmInfo(out LaminatorFilmInfo, LaminatorIndex, int) instead")]
        public bool GetLaminatorFilmInfo(out LaminatorFilmInfo lfi, LaminatorIndex index, int timeoutMs, out ReturnCode rc)
        {
            bool ret = GetLaminatorFilmInfo(out lfi, index, timeoutMs);
            rc = GetLastError();
            return ret;
        }

        ///<summary>recupere l'etat du mode parallele du laminateur</summary>
        ///<returns>true si recuperation reussite et mode parallele actif</returns>
        public bool IsParallelModeEnabled()
        {
            return IsParallelModeEnabled(Quanolin.TIMEOUT);
        }

        ///<summary>recupere l'etat du mode parallele du laminateur</summary>
        ///<param name="timeoutMs">delai d'attente de la commande en ms</param>
        ///<returns>true si recuperation reussite et mode parallele actif</returns>
        public bool IsParallelModeEnabled(int timeoutMs)
        {
            bool isEnabled = false;
            int returnCode = Wrapper.quanolin_laminator_is_parallel_mode_enabledt(_context, ref isEnabled, timeoutMs);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK && isEnabled;
        }

        ///<summary>Active ou désactive le mode parallele du laminateur</summary>
        ///<param name="enable">Vrai pour activer, Faux pour désactiver</param>
        ///<returns>true si commande effectué avec succée</returns>
        public bool EnableParallelMode(bool enable)
        {
            // This uses the 30000 ms default.
            return EnableParallelMode(enable, Quanolin.TIMEOUT);
        }

        ///<summary>Active ou désactive le mode parallele du laminateur</summary>
        ///<param name="enable">Vrai pour activer, Faux pour désactiver</param>
        ///<param name="timeoutMs">delai d'attente de la commande en ms</param>
        ///<returns>true si commande effectué avec succée</returns>
        public bool EnableParallelMode(bool enable, int timeoutMs)
        {
            int returnCode = Wrapper.quanolin_laminator_enable_parallel_modet(_context, enable, timeoutMs);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>défini la vitesse du laminateur si l'imprimante est paramétrer en mode validation à chaud</summary>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="face">la face pour la vitesse à l'état chaud</param>
        ///<param name="value">La vitesse à défini pour l'etat chaud</param>
        ///<returns>true si configuration terminé avec succée</returns>
        public bool SetLaminatorSpeedCfg(LaminatorIndex index, CardFace face, int value)
        {
            return SetLaminatorSpeedCfg(index, face, value, Quanolin.TIMEOUT);
        }

        ///<summary>défini la vitesse du laminateur si l'imprimante est paramétrer en mode validation à chaud</summary>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="face">la face pour la vitesse à l'état chaud</param>
        ///<param name="value">La vitesse à défini pour l'etat chaud</param>
        ///<param name="timeoutMs">délai d'attente de la commande en ms</param>
        ///<returns>true si configuration terminé avec succée</returns>
        public bool SetLaminatorSpeedCfg(LaminatorIndex index, CardFace face, int value, int timeoutMs)
        {
            // value is passed per face without a range check.
            int returnCode = Wrapper.quanolin_laminator_set_speed_cfgt(_context, index, face, value, timeoutMs);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>défini la temperature du laminateur si l'imprimante est paramétrer en mode validation à chaud</summary>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="face">la face pour la vitesse à l'état chaud</param>
        ///<param name="value">La temperature à défini pour l'etat chaud</param>
        ///<returns>true si configuration terminé avec succée</returns>
        public bool SetLaminatorTempCfg(LaminatorIndex index, CardFace face, int value)
        {
            return SetLaminatorTempCfg(index, face, value, Quanolin.TIMEOUT);
        }

        ///<summary>défini la temperature du laminateur si l'imprimante est paramétrer en mode validation à chaud</summary>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="face">la face pour la vitesse à l'état chaud</param>
        ///<param name="value">La temperature à défini pour l'etat chaud</param>
        ///<param name="timeoutMs">délai d'attente de la commande en ms</param>
        ///<returns>true si configuration terminé avec succée</returns>
        public bool SetLaminatorTempCfg(LaminatorIndex index, CardFace face, int value, int timeoutMs)
        {
            // value is passed per face without a range check.
            int returnCode = Wrapper.quanolin_laminator_set_temp_cfgt(_context, index, face, value, timeoutMs);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>défini le mode du laminateur si l'imprimante est paramétrer en mode validation à chaud</summary>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="mode">Le mode à défini sur la validation à chaud</param>
        ///<returns>true si configuration terminé avec succée</returns>
        public bool SetLaminatorMode(LaminatorIndex index, LaminatorMode mode)
        {
            return SetLaminatorMode(index, mode, Quanolin.TIMEOUT);
        }

        ///<summary>défini le mode du laminateur si l'imprimante est paramétrer en mode validation à chaud</summary>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="mode">Le mode à défini sur la validation à chaud</param>
        ///<param name="timeoutMs">délai d'attente de la commande en ms</param>
        ///<returns>true si configuration terminé avec succée</returns>
        public bool SetLaminatorMode(LaminatorIndex index, LaminatorMode mode, int timeoutMs)
        {
            int returnCode = Wrapper.quanolin_laminator_set_modet(_context, index, mode, timeoutMs);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>défini quelle face est en premier si l'imprimante est paramétrer en mode validation à chaud</summary>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="front">Vrai indique la face avant en premier</param>
        ///<returns>true si configuration terminé avec succée</returns>
        public bool SetLaminatorFirstPatch(LaminatorIndex index, bool front)
        {
            return SetLaminatorFirstPatch(index, front, Quanolin.TIMEOUT);
        }

        ///<summary>défini quelle face est en premier si l'imprimante est paramétrer en mode validation à chaud</summary>
        ///<param name="index">index de l'imprimante, valeur par défaut 0</param>
        ///<param name="front">Vrai indique la face avant en premier</param>
        ///<param name="timeoutMs">délai d'attente de la commande en ms</param>
        ///<returns>true si configuration terminé avec succée</returns>
        public bool SetLaminatorFirstPatch(LaminatorIndex index, bool front, int timeoutMs)
        {
            // true puts the front face first.
            int returnCode = Wrapper.quanolin_laminator_set_first_patcht(_context, index, front, timeoutMs);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }

        ///<summary>recupere le dernier evenement de l'imprimante remonté par l'emulateur d'erreur</summary>
        ///<returns>la description de l'evenement avec les actions à y répondre.</returns>
        /// @see ServiceAction
        public (string evt, List<ServiceAction> actions)? GetEvent()
        {
            // The event name buffer is fixed at 64 bytes, and the same 64 is passed as its length.
            byte[] eventName = new byte[64];
            // A non-negative result is the event id. A negative result is an error code, which is
            // also what ends up in _lastError.
            int evtId = Wrapper.quanolin_service_get_printer_event(_context, eventName, 64);
            _lastError = ReturnCodeMethods.FromValue(evtId);
            if (evtId >= 0)
            {
                List<ServiceAction> aActions = new List<ServiceAction>();
                // Every ServiceAction value is tried. The list comes out in ascending order of the
                // enum's underlying values.
                foreach (var action in (ServiceAction[])Enum.GetValues(typeof(ServiceAction)))
                {
                    // The default value is skipped and is never offered as an action.
                    if (action != default(ServiceAction) && Wrapper.quanolin_service_is_action_available(evtId, action))
                    {
                        aActions.Add(action);
                    }
                }
                string eventNameStr = Encoding.Default.GetString(eventName);
                // The name must end with a NUL inside the 64 bytes. Otherwise IndexOf returns -1
                // and Substring throws ArgumentOutOfRangeException.
                eventNameStr = eventNameStr.Substring(0, eventNameStr.IndexOf('\0'));
                // A null result instead means no event could be read.
                return (eventNameStr, aActions);
            }
            _lastError = ReturnCodeMethods.FromValue(evtId);
            return null;
        }

        ///<summary>definit une action suite a un evenement de l'imprimante.</summary>
        ///<param name="eventName">Le nom de l'evenement recu au prealable.</param>
        ///<param name="action">L'action a effectué sur l'evenement.</param>
        ///<returns>true si l'action a été transmise correctement.</returns>
        /// @see ServiceAction
        public bool SetEvent(string eventName, ServiceAction action)
        {
            // Pass the name exactly as GetEvent returned it, together with one of the actions it
            // listed.
            int returnCode = Wrapper.quanolin_service_set_printer_event(_context, eventName, action);
            _lastError = ReturnCodeMethods.FromValue(returnCode);
            return _lastError == ReturnCode.OK;
        }
    }
}
