using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// The bank details of a customer or supplier (dbo.tkontodaten): the accounts that an outgoing payment is offered to.
    /// </summary>
    [Table("tkontodaten", Schema = "dbo")]
    public class KontodatenEntity
    {
        [Key]
        [Column("kKontoDaten")]
        public int Id { get; set; }

        [Column("kKunde")]
        public int? KundeId { get; set; }

        [Column("kLieferant")]
        public int? LieferantId { get; set; }

        [Column("cInhaber")]
        public string Inhaber { get; set; }

        [Column("cIBAN")]
        public string IBAN { get; set; }

        [Column("cBIC")]
        public string BIC { get; set; }

        [Column("cBankName")]
        public string BankName { get; set; }

        /// <summary>The columns that a change of the bank details writes, by the key.</summary>
        [Table("tkontodaten", Schema = "dbo")]
        public class ForUpdate
        {
            [Key]
            [Column("kKontoDaten")]
            public int Id { get; set; }

            [Column("cIBAN")]
            public string IBAN { get; set; }

            [Column("cBIC")]
            public string BIC { get; set; }

            [Column("cBankName")]
            public string BankName { get; set; }
        }
    }
}
