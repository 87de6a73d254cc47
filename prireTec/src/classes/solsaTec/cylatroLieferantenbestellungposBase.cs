namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tLieferantenBestellungPos: der bestellte Artikel.
    /// </summary>
    public class cylatroLieferantenbestellungposBase : cylatroObject
    {
        protected cylatroLieferantenbestellungposBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>Der bestellte Artikel (leer bei einer Freiposition).</summary>
        public jallaZa Artikel
        {
            get { return new jallaZa(kArtikel); }
        }

        /// <summary>Die Art der Position (nPosTyp), wie die der Auftragsposition: 1 ein Artikel.</summary>
        public enum Positionstypen
        {
            Artikel = 1,
            /// <summary>Eine Position ohne Artikel, mit Nummer und Namen von Hand (0, wie der Wareneingang und das WMS sie lesen).</summary>
            Freiposition = 0,
            /// <summary>Die Frachtkosten des Lieferanten.</summary>
            Versandkosten = 3,
            /// <summary>Der Zuschlag des Lieferanten unter seinem Mindestbestellwert.</summary>
            Mindermengenzuschlag = 4,
            // Keine Datei gibt die Zahlen der beiden folgenden; sie folgen auf die höchste, ohne die 6, die PosType Gutschein gibt.
            /// <summary>Eine Position, die die Bestellung aus der Einkaufsliste dazulegt (die Fracht).</summary>
            Sonderposition = 5,
            /// <summary>Der Rabatt der Rabattstaffel des Lieferanten, ein negativer Preis.</summary>
            Rabatt = 7
        }
    }
}
