using System.ComponentModel.DataAnnotations;
using CYLATRO.Database;
using System.ComponentModel.DataAnnotations.Schema;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Zeile aus dbo.tCryptoSlot: der Schlüssel eines Datentresor-Fachs, verschlüsselt mit dem Passwort eines Benutzers,
    /// dem ihn ein Benutzer (<see cref="kBenutzerZugewiesenDurch"/>) freigegeben hat.
    /// </summary>
    [Table("tCryptoSlot", Schema = "dbo")]
    public class cylatroCryptoslot
    {
        [Key]
        public int kCryptoSlot { get; set; }

        public int kBenutzer { get; set; }

        public int nSlotId { get; set; }

        public byte[] bCryptedSlotkey { get; set; }

        public int kBenutzerZugewiesenDurch { get; set; }

        /// <summary>Nimmt dem Benutzer dieses Fach in der Datenbank <paramref name="cDB"/> des Mandanten; die Fächer anderer Mandanten bleiben.</summary>
        public void DeleteByMandant(string cDB)
        {
            using (IDatabaseConnection oConnection = DbConnectionManager.CreateConnectionManager(cDB).GetDatabaseConnection())
            {
                oConnection.ExecuteNonQuery("DELETE FROM dbo.tCryptoSlot WHERE kBenutzer = @kBenutzer AND nSlotId = @nSlotId", new { kBenutzer, nSlotId });
            }
        }
    }
}
