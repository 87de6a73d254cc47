/*
 * Creates a default warehouse for the logged-in user's company, then a default storage location
 * inside it. The warehouse copies its address and company key from that company and is inserted.
 * Its key may then be re-read by name, and a modal contact-person dialog is shown for it. After
 * that dialog closes, the location is created using the warehouse key.
 */
using System.Windows.Forms;
using melveFen.Forms.DBTools;
using melveFen.Properties;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung {
    /// <summary>
    /// Dieses Programm dient zur Erstellung eines Warenlagers
    /// </summary>
    public static class WarenLagerFuerNeuenTorsatorn {
        
        /// <summary>
        /// Legt das Standardwarenlager mit einem Standardlagerplatz für die Firma des angemeldeten Benutzers an
        /// </summary>
        public static void ErstelleWarenLager() {


            //Warenlager generieren
            var oWarenlager = new cylatroWarenlager { cName = "Lager1", cKuerzel = "LAG1", cBeschreibung = "Standardwarenlager", nLagerplatzVerwaltung = 0, nAuslieferungsPrio = 1, nFulfillment =0 };
            var oFirma = DB.AngemeldeterBenutzer.Firma;
            oWarenlager.cStrasse = oFirma.cStrasse;
            oWarenlager.cPLZ = oFirma.cPLZ;
            oWarenlager.cOrt = oFirma.cOrt;
            oWarenlager.cLand = oFirma.cLand;
            oWarenlager.kFirma = (int) oFirma.kFirma;
            oWarenlager.insertInDB();

            // For a key of zero or more after the insert, the key is replaced by a lookup by name,
            // "Lager1"; a negative key is kept.
            if (oWarenlager.kWarenLager >= 0)
                oWarenlager.kWarenLager = oWarenlager.GetWarenLagerByName(oWarenlager.cName);
                    
                    //Ansprechpartner für das Warenlager festlegen
            using (var frmAnsprechpartner = new DBWarenLagerMigrationAnsprechpartner(oWarenlager))
            {
                // Blocks until the dialog closes, so the storage location is only inserted
                // afterwards.
                frmAnsprechpartner.ShowDialog();
            }


            var oLagerplatz = new cylatroWarenlagerplatz
                {
                    kWarenLager = oWarenlager.kWarenLager,
                    cKommentar = "Standardlagerplatz" 
                };

            // Links the location to the warehouse through the key set above.
            oLagerplatz.insertInDB();
        }
    }
}
