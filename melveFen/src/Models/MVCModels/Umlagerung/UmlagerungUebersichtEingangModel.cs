using talteNor.Actions;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.CustomerQueries.Contracts;

namespace melveFen.Models.MVCModels.Umlagerung;

/// <summary>
/// The incoming transfers: the supplier orders (tLieferantenBestellung) through which a transfer's goods come into its
/// target warehouse, and the selected one's positions (<see cref="UmlagerungUebersichtAbfrage" />), with goods-in and
/// closing. In no file of the first commit.
/// </summary>
internal class UmlagerungUebersichtEingangModel : UmlagerungUebersichtModelBase, IUmlagerungUebersichtEingangModel
{
    public UmlagerungUebersichtEingangModel(UmlagerungUebersichtMode umlagerungUebersichtMode)
        : base(umlagerungUebersichtMode)
    {
    }

    public cylatroAction<string> ActionRequestWareneingangDialog { get; } = cylatroActionFactory.ForAnyArguments<string>();

    public int CurrentSelectedUmlagerungId => GetSelectedParentKey("kUmlagerung");

    public int CurrentSelectedLieferantenBestellungId => GetSelectedParentKey("kLieferantenBestellung");

    protected override CustomerQueryContext? QueryKontext => CustomerQueryContext.Einkauf;

    protected override string QueryKeySpalte => "kLieferantenBestellung";

    /// <summary>Asks for goods-in of the selected transfer's supplier order, named by its own order number.</summary>
    public void Wareneingang()
    {
        var lieferantenbestellung = new cylatroLieferantenbestellung(CurrentSelectedLieferantenBestellungId);
        if (lieferantenbestellung.kLieferantenBestellung > 0)
        {
            ActionRequestWareneingangDialog.Fire(lieferantenbestellung.cEigeneBestellnummer);
        }
    }
}
