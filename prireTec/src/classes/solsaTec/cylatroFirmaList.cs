using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tFirma.
    /// </summary>
    public class cylatroFirmaList : cylatroObjectList<cylatroFirma>
    {
        /// <summary>Alle Firmen.</summary>
        public static cylatroFirmaList FindAll()
        {
            return CreateAndFill<cylatroFirmaList>("SELECT * FROM tFirma", true);
        }

        /// <summary>Lädt die aktiven Firmen.</summary>
        public void getAktiveFirmen()
        {
            fillListFromDB("SELECT * FROM tFirma WHERE cAktiv = 'Y'", true);
        }

        /// <summary>Die Firmen, die aktiv (<paramref name="bAktiv"/>) oder nicht aktiv sind.</summary>
        public static IEnumerable<cylatroFirma> FindByAktiv(bool bAktiv)
        {
            var lFirmen = new cylatroFirmaList();
            lFirmen.fillListFromDB("SELECT * FROM tFirma WHERE cAktiv = @cAktiv", true, new pelriTix("@cAktiv", bAktiv ? "Y" : "N"));
            return lFirmen.lObject;
        }

        /// <summary>Die Firma mit dem Schlüssel; leer, wenn es sie nicht gibt.</summary>
        public static IEnumerable<cylatroFirma> FindByFirma(int kFirma)
        {
            var lFirmen = new cylatroFirmaList();
            lFirmen.fillListFromDB("SELECT * FROM tFirma WHERE kFirma = @kFirma", true, new pelriTix("@kFirma", kFirma));
            return lFirmen.lObject;
        }
    }
}
