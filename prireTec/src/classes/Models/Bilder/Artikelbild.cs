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

        public int InterneBildNummer => _oZuordnung.InterneBildNummer;

        public cylatroPlattform.PlattformTyp InternerPlattformTyp => (cylatroPlattform.PlattformTyp)_oZuordnung.kPlattform;

        public int InternePlattformNummer => _oZuordnung.kShop;

        public int Nummer { get => _oZuordnung.nNr; set => _oZuordnung.nNr = value; }

        public bool Sync { get => _oZuordnung.Sync; set => _oZuordnung.Sync = value; }

        /// <summary>Nimmt das Bild vom Artikel: löscht seine Zuordnung (das Bild in tBild bleibt).</summary>
        public void Delete()
        {
            if (_oZuordnung.kArtikelbildPlattform > 0)
                DB.executeCommandSQL("DELETE FROM dbo.tArtikelbildPlattform WHERE kArtikelbildPlattform = @kArtikelbildPlattform",
                    new pelriTix("@kArtikelbildPlattform", _oZuordnung.kArtikelbildPlattform));
        }
    }
}
