using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarenLager.
    /// </summary>
    public class cylatroWarenlagerList : cylatroObjectList<cylatroWarenlager>
    {

        /// <summary>Lädt die Lager ohne Lagerplatzverwaltung (kein WMS).</summary>
        public void getAlleNormalenLagerOhneWms()
        {
            fillListFromDB("SELECT * FROM tWarenLager WHERE nLagerplatzVerwaltung = 0", true);
        }

        /// <summary>Lädt alle Lager.</summary>
        public void getAlleLager()
        {
            fillListFromDB("SELECT * FROM tWarenLager", true);
        }

        /// <summary>Alle Lager.</summary>
        public static IEnumerable<cylatroWarenlager> FindAll()
        {
            var lLager = new cylatroWarenlagerList();
            lLager.fillListFromDB("SELECT * FROM tWarenLager", true);
            return lLager.lObject;
        }

        /// <summary>Die aktiven (wahr) oder inaktiven (falsch) Lager (nAktiv), nach Schlüssel.</summary>
        public static IEnumerable<cylatroWarenlager> FindByAktiv(bool bAktiv)
        {
            var lLager = new cylatroWarenlagerList();
            lLager.fillListFromDB("SELECT * FROM tWarenLager WHERE nAktiv = @nAktiv ORDER BY kWarenLager", true, new pelriTix("@nAktiv", bAktiv ? 1 : 0));
            return lLager.lObject;
        }

        /// <summary>Die aktiven Lager mit (wahr) oder ohne (falsch) Lagerplatzverwaltung.</summary>
        public static IEnumerable<cylatroWarenlager> FindByLagerplatzVerwaltung(bool bLagerplatzVerwaltung)
        {
            var lLager = new cylatroWarenlagerList();
            lLager.fillListFromDB("SELECT * FROM tWarenLager WHERE nAktiv = 1 AND nLagerplatzVerwaltung = @nLagerplatzVerwaltung", true,
                new pelriTix("@nLagerplatzVerwaltung", bLagerplatzVerwaltung ? 1 : 0));
            return lLager.lObject;
        }

        /// <summary>Die aktiven Standardlager (ohne Lagerplatzverwaltung, kein Fulfillment-Lager), das älteste zuerst.</summary>
        public static IEnumerable<cylatroWarenlager> FindAllAktivStandardLager()
        {
            var lLager = new cylatroWarenlagerList();
            lLager.fillListFromDB("SELECT * FROM tWarenLager WHERE nAktiv = 1 AND nLagerplatzVerwaltung = 0 AND nFulfillment = 0 ORDER BY kWarenLager", true);
            return lLager.lObject;
        }

        /// <summary>Lädt die aktiven Lager, in die umgelagert werden kann.</summary>
        public void FillWithUmlagerungsLager()
        {
            fillListFromDB("SELECT * FROM tWarenLager WHERE nAktiv = 1 ORDER BY cName", true);
        }

        /// <summary>Lädt das erste aktive Standardlager (ohne Lagerplatzverwaltung, kein Fulfillment-Lager).</summary>
        public void GetFirstAktivStandardWarenlager()
        {
            fillListFromDB("SELECT TOP 1 * FROM tWarenLager WHERE nAktiv = 1 AND nLagerplatzVerwaltung = 0 AND nFulfillment = 0 ORDER BY kWarenLager", true);
        }
    }
}
