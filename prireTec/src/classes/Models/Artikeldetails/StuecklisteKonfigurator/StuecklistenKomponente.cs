using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Artikeldetails.StuecklisteKonfigurator
{
    /// <summary>
    /// Eine Komponente der Stückliste eines Artikels: ihre Zeile in tStueckliste (Artikel und Anzahl).
    /// </summary>
    public class StuecklistenKomponente
    {
        public StuecklistenKomponente(cylatroStueckliste cylatroStueckliste)
        {
            CylatroStueckliste = cylatroStueckliste;
        }

        public cylatroStueckliste CylatroStueckliste { get; }
    }
}
