using System.Collections.Generic;
using System.Linq;
using cyteVo;

namespace prireTec.BusinessLayer.Artikelverwaltung.KundenIndividuellePreiseKunde
{
    /// <summary>
    /// Ein Kunde zur Wahl für kundenindividuelle Preise: der Kunde (tkunde) mit seiner Standard-Rechnungsadresse (tAdresse, nTyp 1,
    /// nStandard 1), die Spalten, die 001's Browserzeile KundenIndividuellePreiseKunde sucht und zeigt.
    /// </summary>
    public class cylatroKundenIndividuellePreiseKunde : cylatroObject, IBrowsableObject
    {
        private const string SelectSql = "SELECT tkunde.kKunde, tkunde.cKundenNr, tAdresse.cFirma, tAdresse.cName, tAdresse.cVorname, tAdresse.cPLZ, " +
            "tAdresse.cOrt, tAdresse.cLand FROM dbo.tkunde " +
            "JOIN tAdresse on tKunde.kKunde = tAdresse.kKunde AND tAdresse.nTyp = 1 AND tAdresse.nStandard = 1 WHERE tkunde.kKunde = @kKunde";

        public cylatroKundenIndividuellePreiseKunde()
            : base("dbo.tkunde", "kKunde")
        {
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public string cKundenNr => get("cKundenNr", true);

        public string cFirma => get("cFirma", true);

        public string cName => get("cName", true);

        public string cVorname => get("cVorname", true);

        public string cPLZ => get("cPLZ", true);

        public string cOrt => get("cOrt", true);

        public string cLand => get("cLand", true);

        public int BrowsePK => kKunde;

        /// <summary>Die Kundennummer, die erste Spalte der Zeile.</summary>
        public string DisplayValue => cKundenNr;

        public IEnumerable<IBrowsableObject> FilterList => Enumerable.Empty<IBrowsableObject>();

        /// <summary>Lädt den Kunden mit seiner Adresse, wie die Suche ihn liest.</summary>
        public void fillByBrowsePK(int browsePK)
        {
            fillFromDB(SelectSql, new pelriTix("@kKunde", browsePK));
        }
    }
}
