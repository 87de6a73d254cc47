/*
 * Writes the price calculation log to the database. CreateLogbuchPreiseBerechnen inserts one entry
 * per run and returns its key from the insert. Every later CreateLogbuchEintrag call needs that
 * key to file its price change under the run. The run entry stores the mode's name, a fixed
 * category and a subject that carries the number of prices.
 */
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation;
using melveFen.Forms.Preiskalkulation;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Forms.Preiskalkulationslogbuch
{
    /// <summary>
    /// Das Logbuch der Preiskalkulation in der Datenbank (<see cref="cylatroPreiskalkulationlogbuch"/>,
    /// <see cref="dbPreiskalkulationlogbuchdetails"/>).
    /// </summary>
    public class PreiskalkulationLogbuchService : IPreiskalkulationLogbuchService
    {
        public int CreateLogbuchPreiseBerechnen(PreiskalkulationModus modus, int nAnzahl)
        {
            var oLogbuch = new cylatroPreiskalkulationlogbuch();
            // The platform is stored as the enum member's name text.
            oLogbuch.SetValue("cPlattform", modus.ToString());
            oLogbuch.SetValue("cKategorie", PreiskalkulationResources.LogbuchTab_PreiskalkulationsLogbuchKategorieEintrag);
            // The count fills the resource's format placeholder, so the subject names how many
            // prices the run computes.
            oLogbuch.SetValue("cBetreff", string.Format(PreiskalkulationResources.LogbuchTab_PreiskalkulationsLogbuchBetreffEintrag, nAnzahl));
            return oLogbuch.insertInDB();
        }

        public void CreateLogbuchEintrag(int kLogbuch, PreiskalkulationModus modus, string cArtNr, string cSellerSKU, double fPreisNeu, string cPreisNeuName,
            string cPreisNeuWaehrung, double fPreisAlt, string cPreisAltName, string cDifferenz, string cName)
        {
            var oDetail = new dbPreiskalkulationlogbuchdetails();
            oDetail.set("kLogbuch", kLogbuch);
            // In Amazon mode the seller SKU goes into the article number column, so a single
            // column identifies the item in both modes.
            oDetail.set("cArtNr", modus == PreiskalkulationModus.Amazon ? cSellerSKU : cArtNr);
            oDetail.set("cName", cName);
            oDetail.set("cPreisAlt", cPreisAltName);
            oDetail.set("fPreisAlt", fPreisAlt);
            oDetail.set("cPreisNeu", cPreisNeuName);
            oDetail.set("fPreisNeu", fPreisNeu);
            oDetail.set("cDifferenz", cDifferenz);
            oDetail.set("cWaehrung", cPreisNeuWaehrung);
            oDetail.insert(false);
        }
    }
}
