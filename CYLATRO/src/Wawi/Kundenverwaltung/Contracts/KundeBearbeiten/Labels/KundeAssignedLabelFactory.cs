/*
 * Creates label assignments for the customer fixed at construction, pairing each given label key
 * with that stored customer key.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Stammdaten.Labels.Core.Contracts;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten.Labels;

public class KundeAssignedLabelFactory : IAssignedLabelFactory
{
    private readonly KundeKey _kundeKey;

    /// <summary>
    /// The customer key is not checked here, only later inside KundeAssignedLabel.
    /// </summary>
    public KundeAssignedLabelFactory(KundeKey kundeKey)
    {
        _kundeKey = kundeKey;
    }

    public IAssignedLabel CreateContextAssignedLabel(LabelKey labelKey)
    {
        return new KundeAssignedLabel(labelKey, _kundeKey);
    }
}
