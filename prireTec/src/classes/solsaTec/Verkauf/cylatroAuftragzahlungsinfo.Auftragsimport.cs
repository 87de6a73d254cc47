/*
 * Decides whether an order's payment record carries bank data, and exposes the four account
 * columns it checks.
 */
namespace prireTec.classes.solsaTec.Verkauf
{
    public partial class cylatroAuftragzahlungsinfo
    {
        /// <summary>Wahr, wenn der Datensatz Zahlungsdaten hält (Inhaber, Bank, IBAN oder BIC).</summary>
        public bool IstBelegt()
        {
            // Any single non-empty field counts: only cBIC set gives true; null or empty in all
            // four gives false, while a value of only spaces still counts as filled.
            return !string.IsNullOrEmpty(cKontoInhaber) || !string.IsNullOrEmpty(cBankname) || !string.IsNullOrEmpty(cIBAN) || !string.IsNullOrEmpty(cBIC);
        }

        public string cKontoInhaber
        {
            get { return get("cKontoInhaber", true); }
            set { set("cKontoInhaber", value); }
        }

        public string cBankname
        {
            get { return get("cBankname", true); }
            set { set("cBankname", value); }
        }

        public string cIBAN
        {
            get { return get("cIBAN", true); }
            set { set("cIBAN", value); }
        }

        public string cBIC
        {
            get { return get("cBIC", true); }
            set { set("cBIC", value); }
        }
    }
}
