/*
 * Typed accessors for further columns of the position record, each reading and writing its named
 * column through the base record helpers. Decimals are read through GetDecimalOrDefault, flags are
 * stored as integers, and optional keys come back as null when the column text is empty. fAnzahl
 * and cName use the same columns as Menge and Bezeichnung, so either pair changes the same value.
 */
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;

namespace prireTec.classes.solsaTec.Verkauf
{
    public partial class cylatroAuftragposition
    {
        /// <summary>
        /// Tax rate in percent: 19 turns a net of 10 into a gross unit price of 11.90 in
        /// BruttopreisEinzel.
        /// </summary>
        public decimal fMwSt
        {
            get { return GetDecimalOrDefault("fMwSt"); }
            set { set("fMwSt", value); }
        }

        /// <summary>
        /// Same column as Menge; writing either one changes the other.
        /// </summary>
        public decimal fAnzahl
        {
            get { return GetDecimalOrDefault("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        /// <summary>
        /// Discount in percent, taken off in BruttopreisGesamt.
        /// </summary>
        public decimal fRabatt
        {
            get { return GetDecimalOrDefault("fRabatt"); }
            set { set("fRabatt", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public decimal fVkNetto
        {
            get { return GetDecimalOrDefault("fVkNetto"); }
            set { set("fVkNetto", value); }
        }

        public string cEinheit
        {
            get { return get("cEinheit", true); }
            set { set("cEinheit", value); }
        }

        /// <summary>
        /// Any nonzero stored value reads as true; the setter writes 1 or 0.
        /// </summary>
        public bool nHatUpload
        {
            get { return getInt("nHatUpload") != 0; }
            set { set("nHatUpload", value ? 1 : 0); }
        }

        public decimal fEkNetto
        {
            get { return GetDecimalOrDefault("fEkNetto"); }
            set { set("fEkNetto", value); }
        }

        public string cNameStandard
        {
            get { return get("cNameStandard", true); }
            set { set("cNameStandard", value); }
        }

        public bool nReserviert
        {
            get { return getInt("nReserviert") != 0; }
            set { set("nReserviert", value ? 1 : 0); }
        }

        /// <summary>
        /// An empty column reads as null, otherwise getInt parses it.
        /// </summary>
        public int? kKonfigItem
        {
            get { return string.IsNullOrEmpty(get("kKonfigItem", true)) ? (int?)null : getInt("kKonfigItem"); }
            set { set("kKonfigItem", value); }
        }

        public int? kAmazonBestellungPos
        {
            get { return string.IsNullOrEmpty(get("kAmazonBestellungPos", true)) ? (int?)null : getInt("kAmazonBestellungPos"); }
            set { set("kAmazonBestellungPos", value); }
        }

        public int? kSteuerklasse
        {
            get { return string.IsNullOrEmpty(get("kSteuerklasse", true)) ? (int?)null : getInt("kSteuerklasse"); }
            set { set("kSteuerklasse", value); }
        }

        public int? kSteuerschluessel
        {
            get { return string.IsNullOrEmpty(get("kSteuerschluessel", true)) ? (int?)null : getInt("kSteuerschluessel"); }
            set { set("kSteuerschluessel", value); }
        }

        public decimal fFaktor
        {
            get { return GetDecimalOrDefault("fFaktor"); }
            set { set("fFaktor", value); }
        }

        /// <summary>
        /// Written together with fVkBruttoGesamt by GesamtpreiseAktualisieren, and not recomputed
        /// when price or amount change on their own.
        /// </summary>
        public decimal fVkNettoGesamt
        {
            get { return GetDecimalOrDefault("fVkNettoGesamt"); }
            set { set("fVkNettoGesamt", value); }
        }

        public decimal fVkBruttoGesamt
        {
            get { return GetDecimalOrDefault("fVkBruttoGesamt"); }
            set { set("fVkBruttoGesamt", value); }
        }

        /// <summary>
        /// When this equals kAuftragPosition the position is a bill-of-materials head; its
        /// components carry the head's key here.
        /// </summary>
        public int? kAuftragStueckliste
        {
            get { return string.IsNullOrEmpty(get("kAuftragStueckliste", true)) ? (int?)null : getInt("kAuftragStueckliste"); }
            set { set("kAuftragStueckliste", value); }
        }
    }
}
