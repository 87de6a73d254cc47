/*
 * Holds a company's SMTP sending settings from tFirmaMailEinstellung: the sender address, BCC
 * address, server, port, security setting and login. Each column is read through get or getInt and
 * written through set.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tFirmaMailEinstellung: der SMTP-Versand einer Firma.
    /// </summary>
    public class cylatroFirmamaileinstellung : cylatroObject
    {
        /// <summary>
        /// The record's primary key is kFirma itself, so a company's settings are loaded by the
        /// company key, with no separate settings key.
        /// </summary>
        public cylatroFirmamaileinstellung()
            : base("tFirmaMailEinstellung", "kFirma")
        {
        }

        /// <summary>Die Einstellung der Firma; null, wenn sie keine hat.</summary>
        public static cylatroFirmamaileinstellung FetchSingle(int kFirma)
        {
            var oEinstellung = new cylatroFirmamaileinstellung();
            // fillFromDB with the single key value reports whether a row was found. When none was,
            // null is returned instead of an empty object, so callers must test for null before
            // reading the server or the login.
            return oEinstellung.fillFromDB(kFirma) ? oEinstellung : null;
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        public string cMailAdresse
        {
            get { return get("cMailAdresse", true); }
            set { set("cMailAdresse", value); }
        }

        public string cBCC
        {
            get { return get("cBCC", true); }
            set { set("cBCC", value); }
        }

        public string cSMTPServer
        {
            get { return get("cSMTPServer", true); }
            set { set("cSMTPServer", value); }
        }

        public int nPort
        {
            get { return getInt("nPort"); }
            set { set("nPort", value); }
        }

        public int nSecure
        {
            get { return getInt("nSecure"); }
            set { set("nSecure", value); }
        }

        public string cBenutzerName
        {
            get { return get("cBenutzerName", true); }
            set { set("cBenutzerName", value); }
        }

        public string cPass
        {
            get { return get("cPass", true); }
            set { set("cPass", value); }
        }
    }
}
