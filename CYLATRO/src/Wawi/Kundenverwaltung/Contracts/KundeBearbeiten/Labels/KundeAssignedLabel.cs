/*
 * Links one label to one customer. Both keys pass CodeGuard.ArgumentNotNull before they are
 * stored, and they cannot change afterward.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Stammdaten.Labels.Core.Contracts;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten.Labels;

public sealed class KundeAssignedLabel : IAssignedLabel
{
    public KundeAssignedLabel(LabelKey labelKey, KundeKey kundeKey)
    {
        CodeGuard.ArgumentNotNull(labelKey);
        CodeGuard.ArgumentNotNull(kundeKey);

        LabelKey = labelKey;
        KundeKey = kundeKey;
    }

    public KundeKey KundeKey { get; }

    public LabelKey LabelKey { get; }
}
