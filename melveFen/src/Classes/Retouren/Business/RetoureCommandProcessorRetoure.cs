using prireTec.classes.solsaTec;

namespace melveFen.Classes.Retouren.Business;

/// <summary>
/// The return as the command processor changes it, on its record (tRMRetoure), as <see cref="RetoureCommandProcessorRetoureLabel"/>
/// wraps the label's.
/// </summary>
public class RetoureCommandProcessorRetoure
{
    public RetoureCommandProcessorRetoure(cylatroRmretoure retoure)
    {
        CylatroRetoure = retoure;
    }

    public cylatroRmretoure CylatroRetoure { get; }
}
