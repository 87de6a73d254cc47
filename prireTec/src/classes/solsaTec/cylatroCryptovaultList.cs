using System.Collections.Generic;
using CYLATRO.Database;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Zeilen aus dbo.tCryptoVault: der verschlüsselte Inhalt der Datentresor-Fächer, eine Zeile je Fach.
    /// </summary>
    public static class cylatroCryptovaultList
    {
        /// <summary>Der Inhalt des Fachs (keiner oder einer).</summary>
        public static IList<cylatroCryptovault> FindBySlotId(int nSlotId)
        {
            using (IDatabaseConnection oConnection = DB.DatabaseConnection())
            {
                return oConnection.Query<cylatroCryptovault>("SELECT * FROM dbo.tCryptoVault WHERE nSlotId = @nSlotId", new { nSlotId });
            }
        }

        /// <summary>Schreibt den Inhalt der Fächer; der bisherige Inhalt eines Fachs wird ersetzt.</summary>
        public static void Merge(IEnumerable<cylatroCryptovault> lVaults)
        {
            using (IDatabaseConnection oConnection = DB.DatabaseConnection())
            {
                foreach (cylatroCryptovault oVault in lVaults)
                {
                    oConnection.ExecuteNonQuery("UPDATE dbo.tCryptoVault SET bIv = @bIv, bDaten = @bDaten WHERE nSlotId = @nSlotId; "
                        + "IF @@ROWCOUNT = 0 INSERT INTO dbo.tCryptoVault (nSlotId, bIv, bDaten) VALUES (@nSlotId, @bIv, @bDaten)",
                        new { oVault.nSlotId, oVault.bIv, oVault.bDaten });
                }
            }
        }

        /// <summary>Leert das Fach.</summary>
        public static void DeleteBySlotId(int nSlotId)
        {
            using (IDatabaseConnection oConnection = DB.DatabaseConnection())
            {
                oConnection.ExecuteNonQuery("DELETE FROM dbo.tCryptoVault WHERE nSlotId = @nSlotId", new { nSlotId });
            }
        }
    }
}
