using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using prireTec.classes.Models.Rechteverwaltung;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Zeilen aus dbo.tCryptoSlot: wer welches Datentresor-Fach öffnen kann.
    /// </summary>
    public static class cylatroCryptoslotList
    {
        /// <summary>Die Fächer des Benutzers in der Datenbank des Mandanten.</summary>
        public static IList<cylatroCryptoslot> FindByBenutzerAndMandant(int kBenutzer, string cMandant)
        {
            using (IDatabaseConnection oConnection = DbConnectionManager.CreateConnectionManager(cMandant).GetDatabaseConnection())
            {
                return oConnection.Query<cylatroCryptoslot>("SELECT * FROM dbo.tCryptoSlot WHERE kBenutzer = @kBenutzer", new { kBenutzer });
            }
        }

        /// <summary>Die Fächer aller Benutzer in den Datenbanken aller Mandanten (eazybusiness.dbo.tMandant), jedes mit seinem Mandanten.</summary>
        public static IList<CryptoSlotMandant> FillListFromAllTorsatorn()
        {
            var oMandanten = new cylatroMandantList();
            oMandanten.fillListFromDB("SELECT * FROM eazybusiness.dbo.tMandant", true);
            var lSlots = new List<CryptoSlotMandant>();
            foreach (cylatroMandant oMandant in oMandanten)
            {
                using (IDatabaseConnection oConnection = DbConnectionManager.CreateConnectionManager(oMandant.cDB).GetDatabaseConnection())
                {
                    lSlots.AddRange(oConnection.Query<cylatroCryptoslot>("SELECT * FROM dbo.tCryptoSlot").Select(oSlot => new CryptoSlotMandant(oSlot, oMandant)));
                }
            }
            return lSlots;
        }

        /// <summary>Das Fach <paramref name="nSlotId"/> des Benutzers (keins oder eins).</summary>
        public static IList<cylatroCryptoslot> FindByBenutzerAndSlot(int kBenutzer, int nSlotId)
        {
            using (IDatabaseConnection oConnection = DB.DatabaseConnection())
            {
                return oConnection.Query<cylatroCryptoslot>("SELECT * FROM dbo.tCryptoSlot WHERE kBenutzer = @kBenutzer AND nSlotId = @nSlotId", new { kBenutzer, nSlotId });
            }
        }

        /// <summary>Schreibt die Fächer: das Fach eines Benutzers, das es schon gibt, bekommt den neuen Schlüssel.</summary>
        public static void Merge(IEnumerable<cylatroCryptoslot> lSlots)
        {
            Schreiben(lSlots, "UPDATE dbo.tCryptoSlot SET bCryptedSlotkey = @bCryptedSlotkey, kBenutzerZugewiesenDurch = @kBenutzerZugewiesenDurch WHERE kBenutzer = @kBenutzer AND nSlotId = @nSlotId; "
                + "IF @@ROWCOUNT = 0 ");
        }

        /// <summary>Schreibt die Fächer, die der Benutzer noch nicht hat; ein vorhandenes bleibt, wie es ist.</summary>
        public static void InsertIfNotExists(IEnumerable<cylatroCryptoslot> lSlots)
        {
            Schreiben(lSlots, "IF NOT EXISTS (SELECT 1 FROM dbo.tCryptoSlot WHERE kBenutzer = @kBenutzer AND nSlotId = @nSlotId) ");
        }

        /// <summary>Nimmt dem Benutzer das Fach.</summary>
        public static void DeleteBySlotIdAndBenutzer(int nSlotId, int kBenutzer)
        {
            using (IDatabaseConnection oConnection = DB.DatabaseConnection())
            {
                oConnection.ExecuteNonQuery("DELETE FROM dbo.tCryptoSlot WHERE nSlotId = @nSlotId AND kBenutzer = @kBenutzer", new { nSlotId, kBenutzer });
            }
        }

        /// <summary>Nimmt allen Benutzern das Fach.</summary>
        public static void DeleteBySlotId(int nSlotId)
        {
            using (IDatabaseConnection oConnection = DB.DatabaseConnection())
            {
                oConnection.ExecuteNonQuery("DELETE FROM dbo.tCryptoSlot WHERE nSlotId = @nSlotId", new { nSlotId });
            }
        }

        private static void Schreiben(IEnumerable<cylatroCryptoslot> lSlots, string cBedingung)
        {
            using (IDatabaseConnection oConnection = DB.DatabaseConnection())
            {
                foreach (cylatroCryptoslot oSlot in lSlots)
                {
                    oConnection.ExecuteNonQuery(cBedingung + "INSERT INTO dbo.tCryptoSlot (kBenutzer, nSlotId, bCryptedSlotkey, kBenutzerZugewiesenDurch) "
                        + "VALUES (@kBenutzer, @nSlotId, @bCryptedSlotkey, @kBenutzerZugewiesenDurch)",
                        new { oSlot.kBenutzer, oSlot.nSlotId, oSlot.bCryptedSlotkey, oSlot.kBenutzerZugewiesenDurch });
                }
            }
        }
    }
}
