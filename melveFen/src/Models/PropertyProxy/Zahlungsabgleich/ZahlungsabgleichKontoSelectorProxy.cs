/*
 * Wraps a DispatchableZahlungsabgleichKonto so that a payment-matching account can be picked and
 * browsed by name. The parameterless constructor chains to the one-argument constructor with a new
 * account, and the base class holds the wrapped object. Browsing delegates to the account's
 * BrowsePK and fillByBrowsePK.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Attributes;
using melveFen.Models.MVCModels.Browser.ProxyClasses;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using cyteVo.Core;
using System.ComponentModel;

namespace melveFen.Models.PropertyProxy.Zahlungsabgleich;

public sealed class ZahlungsabgleichKontoSelectorProxy : ProxyBaseClass<DispatchableZahlungsabgleichKonto>, IPropertyObject, IDispatchableObjekt, IBrowsableObject
{
    public ZahlungsabgleichKontoSelectorProxy() : this(new DispatchableZahlungsabgleichKonto())
    {
    }

    public ZahlungsabgleichKontoSelectorProxy(DispatchableZahlungsabgleichKonto konto) : base(konto)
    {
    }

    public bool DoNotRefreshDispatchableObject { get; set; }

    [DisplayName("Name")]
    [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Details)]
    [ListViewColumn(nameof(Name), DisplayIndex = 1)]
    [SortProperty(1)]
    public string Name => _proxyObject.cName;

    [DisplayName("--Suchen--")]
    [Visible(VisibleAttributeModes.Details)]
    [SortProperty(0)]
    public override int BrowsePK => _proxyObject.BrowsePK;

    /// <summary>
    /// Implemented explicitly: reads through IPropertyObject return the wrapped account, but the
    /// setter discards any assigned value, so the wrapped account stays the one passed at
    /// construction.
    /// </summary>
    IDispatchableObjekt IPropertyObject.ProxyObject
    {
        get => _proxyObject;
        set { }
    }

    public override void fillByBrowsePK(int browsePK)
    {
        _proxyObject.fillByBrowsePK(browsePK);
    }

    public cylatroObjektEventList GetEvents()
    {
        // No events are supplied, so callers that iterate the result must check it for null first.
        return null;
    }
}
