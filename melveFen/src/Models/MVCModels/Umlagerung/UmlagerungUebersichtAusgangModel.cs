using talteNor.Actions;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.CustomerQueries.Contracts;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.FbaInbounds;
using melveFen.Forms.Verkaufsverwaltung.Service;

namespace melveFen.Models.MVCModels.Umlagerung;

/// <summary>
/// The outgoing transfers: the orders (Verkauf.tAuftrag) that ship a transfer's goods out of its source warehouse, and
/// the selected one's positions with their stock (<see cref="UmlagerungUebersichtAbfrage" />), and the outgoing side's
/// actions; closing is the base's. In no file of the first commit.
/// </summary>
internal class UmlagerungUebersichtAusgangModel : UmlagerungUebersichtModelBase, IUmlagerungUebersichtAusgangModel
{

    public UmlagerungUebersichtAusgangModel(UmlagerungUebersichtMode umlagerungUebersichtMode)
        : base(umlagerungUebersichtMode)
    {
    }

    public cylatroAction<string> ActionRequestWarenausgangDialog { get; } = cylatroActionFactory.ForAnyArguments<string>();

    public int CurrentSelectedUmlagerungId => GetSelectedParentKey("kUmlagerung");

    public int CurrentSelectedBestellungId => GetSelectedParentKey("kAuftrag");

    /// <summary>The selected transfer's order has pick positions that are not yet delivered (status below 40).</summary>
    public bool IsUmlagerungAufOffenerPickliste =>
        CurrentSelectedBestellungId > 0
        && DB.getScalar(
            "SELECT COUNT(*) FROM dbo.tPicklistePos WHERE tPicklistePos.kBestellung = @kBestellung AND tPicklistePos.nStatus < @nAusgeliefert",
            new pelriTix("@kBestellung", CurrentSelectedBestellungId),
            new pelriTix("@nAusgeliefert", (int)cylatroPicklisteposstatusBase.Status.Ausgeliefert)) != "0";

    protected override CustomerQueryContext? QueryKontext => CustomerQueryContext.Order;

    protected override string QueryKeySpalte => "kAuftrag";

    /// <summary>
    /// Deletes the selected transfer: its order goes through the sales area's deletion (which refuses an order with
    /// delivery notes or an invoice), then the transfer's row.
    /// </summary>
    public void DeleteUmlagerung()
    {
        var umlagerung = new cylatroUmlagerung(CurrentSelectedUmlagerungId);
        if (umlagerung.kUmlagerung <= 0)
        {
            return;
        }

        if (umlagerung.kBestellung <= 0 || VerkaufsverwaltungActionService.GetDefaultInstance().Auftrag.Loeschen(new[] { umlagerung.kBestellung }))
        {
            umlagerung.Delete();
        }
    }

    /// <summary>The selected transfer is announced to Amazon FBA: it has an FBA inbound (<see cref="IFbaInboundService.FbaInboundExists" />).</summary>
    public bool IsAngemeldeteFBAUmlagerung() =>
        this.GetDependencyResolver().GetInstance<IFbaInboundService>().FbaInboundExists(new UmlagerungKey(CurrentSelectedUmlagerungId));
}
