namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tFormular.
    /// </summary>
    public partial class cylatroFormular : cylatroFormularBase
    {
        public cylatroFormular()
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kFormular
        {
            get { return getInt("kFormular"); }
            set { set("kFormular", value); }
        }

        private cylatroFormulardruckeinstellung _oDruckEinstellung;
        private cylatroFormularfaxeinstellung _oFaxEinstellung;

        /// <summary>Der angemeldete Benutzer und der Name dieses Rechners, für die die Druck- und Faxeinstellungen gelten.</summary>
        public static void GetBenutzernameUndRechner(out int kBenutzer, out string cRechner)
        {
            kBenutzer = DB.kAngemeldeterBenutzer;
            cRechner = System.Environment.MachineName;
        }

        /// <summary>Die Druckeinstellung des Formulars für den Benutzer an diesem Rechner; eine neue, wenn es keine gibt.</summary>
        public cylatroFormulardruckeinstellung DruckEinstellung
        {
            get
            {
                if (_oDruckEinstellung == null)
                {
                    GetBenutzernameUndRechner(out int kBenutzer, out string cRechner);
                    _oDruckEinstellung = new cylatroFormulardruckeinstellung();
                    if (!_oDruckEinstellung.fillFromDB(kFormular, kBenutzer, cRechner))
                    {
                        _oDruckEinstellung.kFormular = kFormular;
                        _oDruckEinstellung.kBenutzer = kBenutzer;
                        _oDruckEinstellung.cRechnername = cRechner;
                    }
                }
                return _oDruckEinstellung;
            }
        }

        /// <summary>Die Faxeinstellung des Formulars für den Benutzer an diesem Rechner; eine neue, wenn es keine gibt.</summary>
        public cylatroFormularfaxeinstellung FaxEinstellung
        {
            get
            {
                if (_oFaxEinstellung == null)
                {
                    GetBenutzernameUndRechner(out int kBenutzer, out string cRechner);
                    _oFaxEinstellung = new cylatroFormularfaxeinstellung();
                    if (!_oFaxEinstellung.fillFromDB(kFormular, kBenutzer, cRechner))
                    {
                        _oFaxEinstellung.kFormular = kFormular;
                        _oFaxEinstellung.kBenutzer = kBenutzer;
                        _oFaxEinstellung.cRechnername = cRechner;
                    }
                }
                return _oFaxEinstellung;
            }
        }

        /// <summary>Art eines Formulars (nTyp).</summary>
        public enum cFormulare
        {
            cArtikelEtikett = 1
        }
    }
}
