namespace prireTec.classes.solsaTec
{
    public partial class cylatroEbay_user
    {
        /// <summary>Die Firma, für die das Konto verkauft.</summary>
        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        /// <summary>Die Firma <see cref="kFirma"/>.</summary>
        public cylatroFirma Firma => new cylatroFirma(kFirma);
    }
}
