using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// The customer's country and language as records, as the POS order mapping reads them (in no file, written from its
    /// callers).
    /// </summary>
    public partial class cylatroKunde
    {
        /// <summary>Das Land des Kunden (tLand, nach seinem ISO-Code); ein leeres, wo es keins gibt.</summary>
        public cylatroLand Land => cylatroLandList.FindByISO(cISO).FirstOrDefault() ?? new cylatroLand();

        /// <summary>Die Lieferanschriften des Kunden (tAdresse, nTyp 0), die Standardanschrift zuerst.</summary>
        public cylatroAdresseList Lieferadressen
        {
            get
            {
                var lAdressen = new cylatroAdresseList();
                lAdressen.fillListFromDB("SELECT * FROM tAdresse WHERE kKunde = @kKunde AND nTyp = 0 ORDER BY nStandard DESC, kAdresse", true, new pelriTix("@kKunde", kKunde));
                return lAdressen;
            }
        }

        /// <summary>Die Sprache des Kunden (tSpracheUsed); ohne eine solche eine leere.</summary>
        public cylatroSpracheused Sprache
        {
            get
            {
                var oSprache = new cylatroSpracheused();
                if (kSprache > 0)
                    oSprache.fillFromDB("SELECT * FROM dbo.tSpracheUsed WHERE kSprache = @kSprache", new pelriTix("@kSprache", kSprache));
                return oSprache;
            }
        }
    }
}
