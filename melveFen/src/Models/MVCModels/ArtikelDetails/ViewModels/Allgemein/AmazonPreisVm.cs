/*
 * Wraps a marketplace price record for display, exposing its fields read-only except the new
 * price, which writes back to the wrapped model and raises a change notification.
 */
using melveFen.Models.MVCModels.ViewModels;
using melveFen.Models.MVCModels.ViewModels.Interfaces;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein;

[Obsolete("Verwendet LegacyCode")]
public class AmazonPreisVm : BasicViewModel<IAmazonPreis>, IAmazonPreisVm
{
    public AmazonPreisVm(IAmazonPreis model) : base(model)
    {
        // A positive new price that differs from the current one is kept. Otherwise it is reset to
        // the current price, e.g. 0 with current 19.99 becomes 19.99, and the model is marked
        // clean.
        if (NeuerPreis > 0d && NeuerPreis != AktuellerPreis)
        {
            return;
        }

        NeuerPreis = AktuellerPreis;
        Model.MarkClean();
    }

    public string Marktplatz => Model.Marktplatz;
    public string ASIN1 => Model.ASIN1;
    public string Account => Model.Account;
    public string Angebotsname => Model.Angebotsname;
    public string Sku => Model.SellerSKU;
    public double AktuellerPreis => Model.AktuellerPreis;

    public double NeuerPreis
    {
        get => Model.NeuerPreis;
        set
        {
            // An equal value neither writes to the model nor raises a notification.
            if (value.Equals(Model.NeuerPreis))
            {
                return;
            }
            
            Model.NeuerPreis = value;
            RaisePropertyChanged();
        }
    }

    public string Waehrung => Model.Waehrung;
    public int PlattformKey => Model.nPlattform;
    public int UserKey => Model.kUser;
}
