namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Was der Umlagerungseditor an einer Auftragsposition liest.
    /// </summary>
    public partial class cylatroAuftragposition
    {
        /// <summary>Ob der Artikel der Position eine angelegte Stückliste hat (die Position also ein Stücklistenkopf ist, keine Komponente).</summary>
        public bool IstStücklisteAngelegt
        {
            get { return (kArtikel ?? 0) > 0 && Artikel.kStueckliste > 0; }
        }

        /// <summary>Die interne Artikelnummer (der Schlüssel des Artikels, 0 ohne Artikel), wie die Etiketten sie drucken.</summary>
        public int InterneArtikelnummer
        {
            get { return kArtikel ?? 0; }
        }
    }
}
