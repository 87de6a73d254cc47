/*
 * Adds the columns that tie the payment data to a shop's internet order and that carry its bank
 * and card details. Each one is read as text or int and written through the base class's get,
 * getInt and set.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroInetzahlungsinfo
    {
        /// <summary>
        /// A separate column from kBestellung in the other part of the class, and nothing here
        /// keeps the two keys in step.
        /// </summary>
        public int kInetBestellung
        {
            get { return getInt("kInetBestellung"); }
            set { set("kInetBestellung", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        public string cBankName
        {
            get { return get("cBankName", true); }
            set { set("cBankName", value); }
        }

        /// <summary>
        /// The bank code and account number sit beside cIBAN and cBIC as separate columns, and
        /// neither pair is derived from the other.
        /// </summary>
        public string cBLZ
        {
            get { return get("cBLZ", true); }
            set { set("cBLZ", value); }
        }

        public string cKontoNr
        {
            get { return get("cKontoNr", true); }
            set { set("cKontoNr", value); }
        }

        public string cKartenNr
        {
            get { return get("cKartenNr", true); }
            set { set("cKartenNr", value); }
        }

        /// <summary>
        /// Stored as plain text with no format or date check.
        /// </summary>
        public string cGueltigkeit
        {
            get { return get("cGueltigkeit", true); }
            set { set("cGueltigkeit", value); }
        }

        public string cCVV
        {
            get { return get("cCVV", true); }
            set { set("cCVV", value); }
        }

        public string cKartenTyp
        {
            get { return get("cKartenTyp", true); }
            set { set("cKartenTyp", value); }
        }

        public string cInhaber
        {
            get { return get("cInhaber", true); }
            set { set("cInhaber", value); }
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
