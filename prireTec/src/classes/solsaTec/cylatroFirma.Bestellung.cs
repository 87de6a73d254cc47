namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Kontaktdaten der eigenen Firma, die die Lieferantenbestellung als Rechnungs- oder Lieferadresse übernimmt.
    /// </summary>
    public partial class cylatroFirma
    {
        public string cTel
        {
            get { return get("cTel", true); }
            set { set("cTel", value); }
        }

        public string cFax
        {
            get { return get("cFax", true); }
            set { set("cFax", value); }
        }

        public string cEMail
        {
            get { return get("cEMail", true); }
            set { set("cEMail", value); }
        }

        /// <summary>Der Inhaber oder Zusatz der Firma.</summary>
        public string cUnternehmer
        {
            get { return get("cUnternehmer", true); }
            set { set("cUnternehmer", value); }
        }
    }
}
