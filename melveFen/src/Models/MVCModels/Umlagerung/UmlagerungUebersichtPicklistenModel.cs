namespace melveFen.Models.MVCModels.Umlagerung;

/// <summary>
/// The pick lists of transfers (pick lists with a position of a transfer's order) that are not delivered yet, and the
/// selected one's positions (<see cref="UmlagerungUebersichtAbfrage" />). The source warehouse filter is the pick list's
/// warehouse, the transfer search its number. In no file of the first commit.
/// </summary>
internal class UmlagerungUebersichtPicklistenModel : UmlagerungUebersichtModelBase
{
    public UmlagerungUebersichtPicklistenModel(UmlagerungUebersichtMode umlagerungUebersichtMode)
        : base(umlagerungUebersichtMode)
    {
    }
}
