namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Datensatz aus tMailVersand: die globalen Einstellungen des Mailversands.
    /// </summary>
    public class cylatroMailversand : cylatroObject
    {
        public cylatroMailversand()
            : base("tMailVersand", "kMailVersand")
        {
        }

        /// <summary>Die Einstellungen, bei jedem Zugriff aus der Datenbank gelesen.</summary>
        public static cylatroMailversand Instance
        {
            get
            {
                var oMailversand = new cylatroMailversand();
                oMailversand.fillFromDB("SELECT TOP 1 * FROM tMailVersand ORDER BY kMailVersand");
                return oMailversand;
            }
        }

        public int kMailVersand
        {
            get { return getInt("kMailVersand"); }
            set { set("kMailVersand", value); }
        }

        public string cMail
        {
            get { return get("cMail", true); }
            set { set("cMail", value); }
        }

        public string cBCC
        {
            get { return get("cBCC", true); }
            set { set("cBCC", value); }
        }

        public string cServerSMTP
        {
            get { return get("cServerSMTP", true); }
            set { set("cServerSMTP", value); }
        }

        public int nPortNrSMTP
        {
            get { return getInt("nPortNrSMTP"); }
            set { set("nPortNrSMTP", value); }
        }

        public string cTLS
        {
            get { return get("cTLS", true); }
            set { set("cTLS", value); }
        }

        public string cBenutzerPOP3
        {
            get { return get("cBenutzerPOP3", true); }
            set { set("cBenutzerPOP3", value); }
        }

        public string cPasswortPOP3
        {
            get { return get("cPasswortPOP3", true); }
            set { set("cPasswortPOP3", value); }
        }

        /// <summary>Der Befehl, mit dem ein PDF vor dem Versand signiert wird; leer: ohne Signatur.</summary>
        public string cSigBefehl
        {
            get { return get("cSigBefehl", true); }
            set { set("cSigBefehl", value); }
        }

        /// <summary>Größer 0: die PDF-Dateien werden nach dem Versand gelöscht.</summary>
        public int nPDFDelete
        {
            get { return getInt("nPDFDelete"); }
            set { set("nPDFDelete", value); }
        }

        /// <summary>0: die Dokumente als HTML in der Mail; größer 0: als PDF angehängt.</summary>
        public int nPDFMail
        {
            get { return getInt("nPDFMail"); }
            set { set("nPDFMail", value); }
        }
    }
}
