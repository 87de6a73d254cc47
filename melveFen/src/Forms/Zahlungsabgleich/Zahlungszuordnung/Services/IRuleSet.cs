namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

/// <summary>
/// The rules that together score a transaction against an open item.
/// </summary>
internal interface IRuleSet
{
    /// <summary>Adds every rule's contribution to the scoring.</summary>
    void ApplyToScoring(IOffenerUmsatz umsatz, IPostenScoring scoring);
}
