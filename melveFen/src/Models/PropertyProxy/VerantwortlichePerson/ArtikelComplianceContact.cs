using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Models.PropertyProxy.VerantwortlichePerson;

/// <summary>
/// Maps one row of Contact.tProductComplianceContact; both keys are stored as SQL decimal, so they
/// stay decimal here rather than int.
/// </summary>
[Table("tProductComplianceContact", Schema = "Contact")]
public class ArtikelComplianceContact
{
    /// <summary>
    /// Der eindeutige Schlüssel des Verknüpften Compliance-Kontaktes
    /// </summary>
    [Column("kProductComplianceContact", TypeName = "decimal")]
    public decimal kProductComplianceContact { get; set; }

    /// <summary>
    /// Kontakt des Kontaktes 
    /// </summary>
    [Column("kContact", TypeName = "decimal")]
    public decimal kContact { get; set; }
}
