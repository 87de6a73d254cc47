using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Ein Bild eines Artikels auf einer Plattform: seine Zuordnung in tArtikelbildPlattform.
    /// </summary>
    public class Artikelbild : IArtikelbild
    {
        private readonly jallaZabildplattform _oZuordnung;

        /// <summary>Das Artikelbild der Zuordnung.</summary>
        public Artikelbild(jallaZabildplattform oZuordnung)
        {
            _oZuordnung = oZuordnung;
        }

        /// <summary>Das Bild (tBild.kBild).</summary>
        public int kBild => _oZuordnung.kBild;

        /// <summary>Nimmt das Bild vom Artikel: löscht seine Zuordnung (das Bild in tBild bleibt).</summary>
        public void Delete()
        {
            if (_oZuordnung.kArtikelbildPlattform > 0)
                DB.executeCommandSQL("DELETE FROM dbo.tArtikelbildPlattform WHERE kArtikelbildPlattform = @kArtikelbildPlattform",
                    new pelriTix("@kArtikelbildPlattform", _oZuordnung.kArtikelbildPlattform));
        }
    }
}
