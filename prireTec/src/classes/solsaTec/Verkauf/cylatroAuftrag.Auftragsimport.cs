/*
 * Adds the columns used by the order import to the order record, each as a typed property over the
 * record's string-keyed getters and setters. Optional keys and the expected delivery date turn an
 * empty stored value into null instead of calling the typed getter. Enum-typed properties cast the
 * stored integer in both directions, and flags are stored as 0 or 1. Nothing is cached, so every
 * read goes back to the record's values and every write replaces them.
 */
using System;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;

namespace prireTec.classes.solsaTec.Verkauf
{
    public partial class cylatroAuftrag
    {
        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public string cAuftragsNr
        {
            get { return get("cAuftragsNr", true); }
            set { set("cAuftragsNr", value); }
        }

        public DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        public int? kVersandArt
        {
            // An empty or missing value reads as null, and getInt is called only when a value is
            // present, so null stays distinct from a key of 0. The setter passes the nullable on
            // unchanged.
            get { return string.IsNullOrEmpty(get("kVersandArt", true)) ? (int?)null : getInt("kVersandArt"); }
            set { set("kVersandArt", value); }
        }

        public string cWaehrung
        {
            get { return get("cWaehrung", true); }
            set { set("cWaehrung", value); }
        }

        public decimal fFaktor
        {
            // fFaktor, fSkonto and fVersandlandWaehrungFaktor are read through GetDecimalOrDefault
            // rather than a plain getter, while their setters store the decimal as given.
            get { return GetDecimalOrDefault("fFaktor"); }
            set { set("fFaktor", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public string cExterneAuftragsnummer
        {
            get { return get("cExterneAuftragsnummer", true); }
            set { set("cExterneAuftragsnummer", value); }
        }

        public int kZahlungsart
        {
            get { return getInt("kZahlungsart"); }
            set { set("kZahlungsart", value); }
        }

        /// <summary>Wie weit der Auftrag ausgeliefert ist.</summary>
        public KomplettAusgeliefertStatus KomplettAusgeliefertStatus
        {
            // The stored integer is cast without a check, so a number with no named member comes
            // back as an unnamed enum value rather than an error.
            get { return (KomplettAusgeliefertStatus)getInt("nKomplettAusgeliefert"); }
            set { set("nKomplettAusgeliefert", (int)value); }
        }

        public int? kKunde
        {
            // This follows the same empty-to-null rule as kVersandArt: a stored empty value gives
            // null, and a stored 0 gives 0.
            get { return string.IsNullOrEmpty(get("kKunde", true)) ? (int?)null : getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public string cKundenNr
        {
            get { return get("cKundenNr", true); }
            set { set("cKundenNr", value); }
        }

        public int kKundenGruppe
        {
            // The column key is spelled kKundengruppe, so renaming the property does not change
            // the column it reads.
            get { return getInt("kKundengruppe"); }
            set { set("kKundengruppe", value); }
        }

        /// <summary>Der Shop des Auftrags; ohne einen null (wie 001's SepaService und AuftragExtensions ihn lesen).</summary>
        public int? kShop
        {
            get { return string.IsNullOrEmpty(get("kShop", true)) ? (int?)null : getInt("kShop"); }
            set { set("kShop", value); }
        }

        public int? kPlattform
        {
            get { return string.IsNullOrEmpty(get("kPlattform", true)) ? (int?)null : getInt("kPlattform"); }
            set { set("kPlattform", value); }
        }

        public string cEbayUsername
        {
            get { return get("cEbayUsername", true); }
            set { set("cEbayUsername", value); }
        }

        public bool nHatUpload
        {
            // Any nonzero stored number reads as true, while the setter only ever writes 1 or 0;
            // for example, a stored 2 reads as true and is written back as 1.
            get { return getInt("nHatUpload") != 0; }
            set { set("nHatUpload", value ? 1 : 0); }
        }

        public string cOutboundId
        {
            get { return get("cOutboundId", true); }
            set { set("cOutboundId", value); }
        }

        public int nZahlungszielTage
        {
            get { return getInt("nZahlungszielTage"); }
            set { set("nZahlungszielTage", value); }
        }

        /// <summary>Auftrag oder Angebot.</summary>
        public Auftragstyp Auftragstyp
        {
            // The stored column is nType, not a column named after the property.
            get { return (Auftragstyp)getInt("nType"); }
            set { set("nType", (int)value); }
        }

        /// <summary>Der Shopauftrag (tInetBestellung) des Auftrags; ohne einen null (wie 001's SepaService und AuftragExtensions ihn lesen).</summary>
        public int? kShopauftrag
        {
            get { return string.IsNullOrEmpty(get("kShopauftrag", true)) ? (int?)null : getInt("kShopauftrag"); }
            set { set("kShopauftrag", value); }
        }

        public int nSteuereinstellung
        {
            get { return getInt("nSteuereinstellung"); }
            set { set("nSteuereinstellung", value); }
        }

        public Steuersonderbehandlung Steuersonderbehandlung
        {
            // The value is cast from nSteuersonderbehandlung with no range check, like the other
            // enum columns.
            get { return (Steuersonderbehandlung)getInt("nSteuersonderbehandlung"); }
            set { set("nSteuersonderbehandlung", (int)value); }
        }

        public decimal fSkonto
        {
            get { return GetDecimalOrDefault("fSkonto"); }
            set { set("fSkonto", value); }
        }

        public string cVersandlandISO
        {
            get { return get("cVersandlandISO", true); }
            set { set("cVersandlandISO", value); }
        }

        public ReadOnlyTyp nIstReadOnly
        {
            get { return (ReadOnlyTyp)getInt("nIstReadOnly"); }
            set { set("nIstReadOnly", (int)value); }
        }

        public ExterneRechnungTyp nIstExterneRechnung
        {
            // Only the member Nein counts as not external in IstExterneRechnung; every other
            // stored number, named or not, makes that property true.
            get { return (ExterneRechnungTyp)getInt("nIstExterneRechnung"); }
            set { set("nIstExterneRechnung", (int)value); }
        }

        /// <summary>Ob die Rechnung des Auftrags außerhalb der Wawi erstellt wurde (<see cref="nIstExterneRechnung"/> nicht Nein).</summary>
        public bool IstExterneRechnung => nIstExterneRechnung != ExterneRechnungTyp.Nein;

        public bool nInet
        {
            // This uses the same 0/1 convention as nHatUpload.
            get { return getInt("nInet") != 0; }
            set { set("nInet", value ? 1 : 0); }
        }

        public int nLieferPrioritaet
        {
            get { return getInt("nLieferPrioritaet"); }
            set { set("nLieferPrioritaet", value); }
        }

        public string cUstId
        {
            get { return get("cUstId", true); }
            set { set("cUstId", value); }
        }

        /// <summary>Welche Beschreibung der Artikel die Positionen drucken.</summary>
        public Artikelbeschreibungstyp Artikelbeschreibungstyp
        {
            // It is backed by the column nArtikelbeschreibung and cast like the other enum
            // columns.
            get { return (Artikelbeschreibungstyp)getInt("nArtikelbeschreibung"); }
            set { set("nArtikelbeschreibung", (int)value); }
        }

        public string cVersandlandWaehrung
        {
            get { return get("cVersandlandWaehrung", true); }
            set { set("cVersandlandWaehrung", value); }
        }

        public decimal fVersandlandWaehrungFaktor
        {
            get { return GetDecimalOrDefault("fVersandlandWaehrungFaktor"); }
            set { set("fVersandlandWaehrungFaktor", value); }
        }

        /// <summary>Das voraussichtliche Lieferdatum; null, wenn keins gesetzt ist (wie der Umlagerungseditor es liest).</summary>
        public DateTime? dVoraussichtlichesLieferdatum
        {
            // An empty value means no date and yields null; getDate is called only when a value is
            // stored.
            get { return string.IsNullOrEmpty(get("dVoraussichtlichesLieferdatum", true)) ? (DateTime?)null : getDate("dVoraussichtlichesLieferdatum"); }
            set { set("dVoraussichtlichesLieferdatum", value); }
        }
    }
}
