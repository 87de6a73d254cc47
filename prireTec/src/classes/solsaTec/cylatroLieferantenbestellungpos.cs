namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferantenBestellungPos.
    /// </summary>
    public partial class cylatroLieferantenbestellungpos : cylatroLieferantenbestellungposBase
    {
        /// <summary>
        /// Die Arten von Positionen, die das Duplizieren einer Preisanfrage auslässt: Beschaffungsverwaltungs Fassung lässt an
        /// derselben Stelle die Zahlen 11, 6 und 10 aus, Einkaufsverwaltungs Artikel, Gutschein und Ueberzahlung.
        /// </summary>
        public enum PosType
        {
            Gutschein = 6,
            Ueberzahlung = 10,
            Artikel = 11
        }

        public cylatroLieferantenbestellungpos()
            : base("tLieferantenBestellungPos", "kLieferantenBestellungPos")
        {
        }

        /// <summary>Lädt die Position mit dem Schlüssel.</summary>
        public cylatroLieferantenbestellungpos(int kLieferantenBestellungPos)
            : this()
        {
            fillFromDB(kLieferantenBestellungPos);
        }

        public int kLieferantenBestellungPos
        {
            get { return getInt("kLieferantenBestellungPos"); }
            set { set("kLieferantenBestellungPos", value); }
        }

        public int kLieferantenBestellung
        {
            get { return getInt("kLieferantenBestellung"); }
            set { set("kLieferantenBestellung", value); }
        }

        /// <summary>Die bestellte Menge.</summary>
        public double fMenge
        {
            get { return getDouble("fMenge"); }
            set { set("fMenge", value); }
        }

        /// <summary>Die schon gelieferte Menge.</summary>
        public double fMengeGeliefert
        {
            get { return getDouble("fMengeGeliefert"); }
            set { set("fMengeGeliefert", value); }
        }

        /// <summary>Der Tag, an dem die Position ganz geliefert war.</summary>
        public System.DateTime dLieferdatum
        {
            get { return getDate("dLieferdatum"); }
            set { set("dLieferdatum", value); }
        }

        public string cHinweis
        {
            get { return get("cHinweis", true); }
            set { set("cHinweis", value); }
        }

        /// <summary>Die Bestellung der Position.</summary>
        public cylatroLieferantenbestellung Lieferantenbestellung
        {
            get { return new cylatroLieferantenbestellung(kLieferantenBestellung); }
        }

        public string cArtNr
        {
            get { return get("cArtNr", true); }
            set { set("cArtNr", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Die Bezeichnung des Lieferanten.</summary>
        public string cLieferantenBezeichnung
        {
            get { return get("cLieferantenBezeichnung", true); }
            set { set("cLieferantenBezeichnung", value); }
        }

        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }

        public Positionstypen nPosTyp
        {
            get { return (Positionstypen)getInt("nPosTyp"); }
            set { set("nPosTyp", (int)value); }
        }

        /// <summary>Die Artikelnummer des Lieferanten.</summary>
        public string cLieferantenArtNr
        {
            get { return get("cLieferantenArtNr", true); }
            set { set("cLieferantenArtNr", value); }
        }

        /// <summary>Der Netto-Einkaufspreis der Position.</summary>
        public double fEKNetto
        {
            get { return getDouble("fEKNetto"); }
            set { set("fEKNetto", value); }
        }

        /// <summary>Der Steuersatz der Position (fUST).</summary>
        public decimal MwStEinzel
        {
            get { return (decimal)getDouble("fUST"); }
        }

        /// <summary>Die bestellte Menge.</summary>
        public decimal Menge
        {
            get { return (decimal)fMenge; }
        }

        /// <summary>Der Name jedes Positionstyps.</summary>
        public static readonly System.Collections.Generic.Dictionary<Positionstypen, string> PosTypeList = new System.Collections.Generic.Dictionary<Positionstypen, string>
        {
            { Positionstypen.Artikel, "Artikel" },
            { Positionstypen.Versandkosten, "Versandkosten" },
            { Positionstypen.Mindermengenzuschlag, "Mindermengenzuschlag" },
            { Positionstypen.Rabatt, "Rabatt" }
        };
    }
}
