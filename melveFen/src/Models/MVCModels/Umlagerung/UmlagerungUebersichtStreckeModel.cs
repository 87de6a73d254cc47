namespace melveFen.Models.MVCModels.Umlagerung;

/// <summary>
/// The goods in drop-ship warehouses: per article and drop-ship warehouse (a transfer's kStreckenLager) the stock that
/// transfers have booked there and not yet booked out, with the age of its oldest entry; the selected row's positions
/// are the transfers that hold it (<see cref="UmlagerungUebersichtAbfrage" />). The period filters the entries' date.
/// In no file of the first commit.
/// </summary>
internal class UmlagerungUebersichtStreckeModel : UmlagerungUebersichtModelBase
{
    public UmlagerungUebersichtStreckeModel(UmlagerungUebersichtMode umlagerungUebersichtMode)
        : base(umlagerungUebersichtMode)
    {
    }
}
