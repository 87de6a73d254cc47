using System.ComponentModel;
using System.Data;

namespace prireTec.classes.Models.Artikeldetails
{
    /// <summary>
    /// Ein Artikel mit Nummer und Name, aus tArtikel und seiner Beschreibung in der Standardsprache gelesen.
    /// </summary>
    public class Artikel : IArtikel
    {
        private string _artikelnummer;
        private string _name;

        public Artikel(int kArtikel)
        {
            this.kArtikel = kArtikel;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int kArtikel { get; }

        public string Artikelnummer
        {
            get => _artikelnummer;
            set
            {
                _artikelnummer = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Artikelnummer)));
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        /// <summary>
        /// Liest Nummer und Name des Artikels; null, wenn es ihn nicht gibt.
        /// </summary>
        public static Artikel Laden(int kArtikel)
        {
            DataRow oZeile = DB.getSingleDataRow(
                "SELECT tArtikel.cArtNr, ISNULL(tArtikelBeschreibung.cName, '') AS cName FROM dbo.tArtikel " +
                "LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kPlattform = 1 " +
                "AND tArtikelBeschreibung.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) " +
                "WHERE tArtikel.kArtikel = @kArtikel",
                new pelriTix("@kArtikel", kArtikel));
            if (oZeile == null)
                return null;
            return new Artikel(kArtikel) { Artikelnummer = oZeile["cArtNr"] as string, Name = oZeile["cName"] as string };
        }

        /// <summary>
        /// Legt eine Kopie des Artikels (tArtikel und seine Beschreibungen) mit der Nummer und dem Namen des Ziels an und
        /// gibt ihren Schlüssel zurück. Der Name geht in die Beschreibung der Standardsprache, mit
        /// <paramref name="bAlleNamenUeberschreiben"/> in alle Beschreibungen.
        /// </summary>
        public static int Duplizieren(int kQuellArtikel, IArtikelProperties oZiel, bool bAlleNamenUeberschreiben)
        {
            string cNeu = DB.getScalar(
                "SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                "SELECT * INTO #Artikel FROM dbo.tArtikel WHERE kArtikel = @kArtikel; " +
                "ALTER TABLE #Artikel DROP COLUMN kArtikel; " +
                "UPDATE #Artikel SET cArtNr = @cArtNr; " +
                "INSERT INTO dbo.tArtikel SELECT * FROM #Artikel; " +
                "DECLARE @kNeu INT = SCOPE_IDENTITY(); " +
                "SELECT * INTO #Beschreibung FROM dbo.tArtikelBeschreibung WHERE kArtikel = @kArtikel; " +
                "UPDATE #Beschreibung SET kArtikel = @kNeu, cName = CASE WHEN @nAlleNamen = 1 OR (kPlattform = 1 " +
                "AND kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1)) THEN @cName ELSE cName END; " +
                "INSERT INTO dbo.tArtikelBeschreibung SELECT * FROM #Beschreibung; " +
                "COMMIT; SELECT @kNeu;",
                new pelriTix("@kArtikel", kQuellArtikel),
                new pelriTix("@cArtNr", oZiel.Artikelnummer ?? ""),
                new pelriTix("@cName", oZiel.Name ?? ""),
                new pelriTix("@nAlleNamen", bAlleNamenUeberschreiben ? 1 : 0));
            return int.Parse(cNeu);
        }
    }
}
