using System;

namespace Quanolin
{
    /// <summary>
    /// Holds one set of magnetic track data in _tracks. SetTrack and SetFormat change only this
    /// copy; nothing is sent to the printer until Write.
    /// </summary>
    public class MagSession
    {
        MagTracks _tracks;

        IntPtr _context = IntPtr.Zero;

        ///<summary>Initialise un acces de lecture encodage magnetique</summary>
        ///<param name="co">la communication a utiliser pour les actions magnetique</param>
        public MagSession(ref Connection co)
        {
            // The handle is copied once. Closing or reopening the Connection later is not seen
            // here.
            _context = co.GetContext();
            Init();
        }

        ///<summary>Initialise l'acces aux pistes</summary>
        public void Init()
        {
            // This runs once from the constructor. Calling it again reinitialises _tracks through
            // native code.
            Wrapper.quanolin_mag_init(ref _tracks);
        }

        ///<summary>recupere la coercitivité magnetique du magnetique</summary>
        ///<returns>MagCoercivity</returns>
        public MagCoercivity GetCoercivity() => _tracks.coercivity;

        ///<summary>definit la coercitivité en lecture magnetique</summary>
        ///<param name="mc">La valeur de coercitivité</param>
        ///@see MagCoercivity
        public void SetCoercivity(MagCoercivity mc)
        {
            _tracks.coercivity = mc;
        }

        ///<summary>recupere le format de la piste a lire</summary>
        ///@param t
        ///<returns>le format de lecture (binaire, ascii etc...)</returns>
        ///@see MagFormat
        [Obsolete("Deprecated.")]
        public MagFormat GetFormat(int t)
        {
            // Only track indexes 0 to 2 exist; any other index gives UNKNOWN.
            if (t >= 0 && t <= 2)
            {
                return _tracks.formats[t];
            }
            return MagFormat.UNKNOWN;
        }

        ///<summary>recupere le format de la piste a lire</summary>
        ///<param name="t">Le type de la piste</param>
        ///<returns>le format de lecture (binaire, ascii etc...)</returns>
        public MagFormat GetFormat(MagTrackNumber t) => GetFormat((int)t);

        ///<summary>definit le format de la piste a écrire</summary>
        ///@param t
        ///@param f
        ///@see MagFormat
        [Obsolete("Deprecated.")]
        public void SetFormat(int t, MagFormat f)
        {
            // An index outside 0 to 2 is ignored without any error.
            if (t >= 0 && t <= 2)
            {
                _tracks.formats[t] = f;
            }
        }

        ///<summary>definit le format de la piste a écrire</summary>
        ///<param name="t">Le type de la piste</param>
        ///<param name="f">le format de la piste</param>
        ///@see MagFormat
        public void SetFormat(MagTrackNumber t, MagFormat f) => SetFormat((int)t, f);

        ///<summary>Recupere le contenu d'une piste de lecture magnetique</summary>
        ///<param name="t">le numero de la piste a lire</param>
        ///<returns>Les données de la piste, null si piste inconnue</returns>
        ///@see MagTracks
        public string GetData(MagTrackNumber t) => GetData((int)t);

        [Obsolete("Deprecated.")]
        public string GetData(int t)
        {
            // Tracks are numbered 0 to 2 here, while ReadTracks names its flags track1 to track3.
            switch (t)
            {
                case 0:
                    return _tracks.track0;
                case 1:
                    return _tracks.track1;
                case 2:
                    return _tracks.track2;
            }
            return null;
        }

        ///<summary>Recupere le retour de lecture/ecriture magnetique d'une piste</summary>
        ///<param name="t">le numero de la piste a lire</param>
        ///<returns>Le status de la lecture/ecriture de la piste</returns>
        ///@see ReturnCode
        public ReturnCode GetStatus(MagTrackNumber t) => GetStatus((int)t);

        [Obsolete("Deprecated.")]
        public ReturnCode GetStatus(int t)
        {
            if (t >= 0 && t <= 2)
            {
                // The per-track results are filled by Read or Write. Before that, they hold
                // whatever Init set.
                return ReturnCodeMethods.FromValue(_tracks.results[t]);
            }
            // EUNDEFINED is returned for any index outside 0 to 2.
            return ReturnCode.EUNDEFINED;
        }

        ///<summary>ecrire sur une piste magnetique</summary>
        ///<param name="t">le numero de la piste a ecrire</param>
        ///<param name="f">Format de la donnée à écrire (binaire ou ascii)</param>
        ///<param name="data">Les données a écrire</param>
        ///<returns>un message indiquant indique si la piste est prete a l'ecriture</returns>
        ///@see ReturnCode
        public int SetTrack(MagTrackNumber t, MagFormat f, string data) => Wrapper.quanolin_mag_set_track(ref _tracks, (int)t, f, data);

        /// <summary>
        /// This returns the raw native int, not mapped to a ReturnCode.
        /// </summary>
        [Obsolete("Deprecated.")]
        public int SetTrack(int t, MagFormat f, string data) => Wrapper.quanolin_mag_set_track(ref _tracks, t, f, data);

        ///<summary>Ecrire des données sur une piste magnetique</summary>
        ///Cette commande necessite que la carte soit en position de magpassthru/magdecode pour fonctionner
        ///<param name="timeoutMs">Delai d'attente de la commande</param>
        ///<returns>le resultat l'ecriture magnetique</returns>
        ///@see ReturnCode
        public ReturnCode Write(int timeoutMs = Quanolin.TIMEOUT)
        {
            // The result is returned directly and is never stored in the Connection's last error.
            int returnCode = Wrapper.quanolin_mag_writet(_context, ref _tracks, timeoutMs);
            return ReturnCodeMethods.FromValue(returnCode);
        }

        ///<summary>Lire les pistes magnetiques</summary>
        ///Cette commande necessite que la carte soit en position de magpassthru/magdecode pour fonctionner
        ///<param name="timeoutMs">Delai d'attente de la commande</param>
        ///<returns>le resultat de la lecture magnetique</returns>
        ///@see ReturnCode
        public ReturnCode Read(int timeoutMs = Quanolin.TIMEOUT)
        {
            // The result is returned directly and is never stored in the Connection's last error.
            int ret = Wrapper.quanolin_mag_readt(_context, ref _tracks, timeoutMs);
            return ReturnCodeMethods.FromValue(ret);
        }

        ///<summary>Lire les pistes magnetiques</summary>
        ///Cette commande necessite que la carte soit en position de magpassthru/magdecode pour fonctionner
        ///<param name="track1">Boolean pour indiquer la lecture de la piste 1</param>
        ///<param name="track2">Boolean pour indiquer la lecture de la piste 2</param>
        ///<param name="track3">Boolean pour indiquer la lecture de la piste 3</param>
        ///<param name="timeoutMs">Delai d'attente de la commande</param>
        ///<returns>le resultat de la lecture magnetique</returns>
        ///@see ReturnCode
        public ReturnCode ReadTracks(bool track1, bool track2, bool track3, int timeoutMs = Quanolin.TIMEOUT)
        {
            // Only the tracks flagged true are requested.
            int ret = Wrapper.quanolin_mag_read_trackst(_context, ref _tracks, track1, track2, track3, timeoutMs);
            return ReturnCodeMethods.FromValue(ret);
        }
    }
}
