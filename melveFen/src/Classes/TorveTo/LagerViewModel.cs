using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;
using prireTec;

namespace melveFen.Classes.TorveTo;

/// <summary>
/// The warehouse that a merchant's storage settings show (the settings' warehouse box): the fulfiller's warehouses, the one
/// chosen, and its assignment to the network, which its key there (FulfillmentNetwork.tWarenlager) marks. Assigning announces
/// the warehouse to the network for the merchant's user, releasing drops its key, matching sends the merchant's stock
/// (<see cref="IFulfillmentNetwork"/>).
/// </summary>
public class LagerViewModel : ObservableObject, ILagerViewModel
{
    private readonly int _kLieferant;
    private readonly string _fulfillmentUserId;
    private LagerModel _selectedLager;

    public LagerViewModel(int kLieferant, string fulfillmentUserId)
    {
        _kLieferant = kLieferant;
        _fulfillmentUserId = fulfillmentUserId;
        Lager = DB.getDataRows("SELECT kWarenLager, cName FROM dbo.tWarenLager ORDER BY cName").Rows.Cast<DataRow>()
            .Select(zeile => new LagerModel { Id = Convert.ToInt32(zeile["kWarenLager"]), Name = Convert.ToString(zeile["cName"]) })
            .ToList();
        _selectedLager = Lager.FirstOrDefault();
        ZuweisenAction = Zuweisen;
        ZuweisungAufhebenAction = ZuweisungAufheben;
        StartBestandsAbgleichAction = () => this.GetDependencyResolver().GetInstance<IFulfillmentNetwork>().SendStockAdjustment(_kLieferant);
    }

    public IList<LagerModel> Lager { get; }

    public LagerModel SelectedLager
    {
        get => _selectedLager;
        set
        {
            _selectedLager = value;
            RaisePropertiesChanged(nameof(SelectedLager), nameof(IsActive));
        }
    }

    public bool IsActive => _selectedLager != null
        && !string.IsNullOrEmpty(DB.getScalar("SELECT cJfwid FROM FulfillmentNetwork.tWarenlager WHERE kWarenLager = @kWarenLager", new pelriTix("@kWarenLager", _selectedLager.Id)));

    public Action ZuweisenAction { get; }

    public Action ZuweisungAufhebenAction { get; }

    public Action StartBestandsAbgleichAction { get; }

    private void Zuweisen()
    {
        this.GetDependencyResolver().GetInstance<IFulfillmentNetwork>().SendWarehouseCall(_selectedLager.Id, _fulfillmentUserId);
        RaisePropertiesChanged(nameof(IsActive));
    }

    private void ZuweisungAufheben()
    {
        DB.executeNonQuery("DELETE FROM FulfillmentNetwork.tWarenlager WHERE kWarenLager = @kWarenLager", new pelriTix("@kWarenLager", _selectedLager.Id));
        RaisePropertiesChanged(nameof(IsActive));
    }
}
