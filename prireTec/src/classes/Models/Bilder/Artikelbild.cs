using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Ein Bild eines Artikels auf einer Plattform: seine Zuordnung in tArtikelbildPlattform.
    /// </summary>
    public class Artikelbild : IArtikelbild
    {
        private readonly jallaZabildplattform _oZuordnung;
        private readonly Bild _oBild;

        /// <summary>Das Artikelbild der Zuordnung.</summary>
        public Artikelbild(jallaZabildplattform oZuordnung)
        {
            _oZuordnung = oZuordnung;
        }

        /// <summary>Ein neues Bild des Artikels: <see cref="Save"/> speichert das Bild und seine Zuordnung.</summary>
        public Artikelbild(Bild oBild, jallaZabildplattform oZuordnung)
            : this(oZuordnung)
        {
            _oBild = oBild;
        }

        /// <summary>
        /// Speichert das neue Bild (tBild) und ordnet es als nächstes Bild des Artikels auf der Plattform zu.
        /// </summary>
        public void Save()
        {
            if (_oBild != null && _oBild.InterneBildNummer == 0)
                _oBild.Save();
            if (_oBild != null)
                _oZuordnung.kBild = _oBild.InterneBildNummer;
            if (_oZuordnung.nNr == 0)
                _oZuordnung.nNr = System.Convert.ToInt32(DB.getScalar("SELECT ISNULL(MAX(nNr), 0) + 1 FROM dbo.tArtikelbildPlattform WHERE kArtikel = @kArtikel AND kPlattform = @kPlattform AND kShop = @kShop",
                    new pelriTix("@kArtikel", _oZuordnung.kArtikel), new pelriTix("@kPlattform", _oZuordnung.kPlattform), new pelriTix("@kShop", _oZuordnung.kShop)));
            _oZuordnung.saveInDB();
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
