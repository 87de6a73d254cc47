using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Zeile aus dbo.tCryptoVault: der Inhalt eines Datentresor-Fachs, verschlüsselt mit dem Schlüssel des Fachs.
    /// </summary>
    [Table("tCryptoVault", Schema = "dbo")]
    public class cylatroCryptovault
    {
        [Key]
        public int kCryptoVault { get; set; }

        public int nSlotId { get; set; }

        public byte[] bIv { get; set; }

        public byte[] bDaten { get; set; }
    }
}
