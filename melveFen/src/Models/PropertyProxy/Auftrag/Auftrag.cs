using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;
using melveFen.Models.PropertyProxy.Kunde;
using prireTec.classes.virtualDBClasses;

namespace melveFen.Models.PropertyProxy.Auftrag;

/// <summary>
/// The order (Verkauf.tAuftrag) as workflows see it: the order of a delivery note (<see cref="Versand.LieferscheinProxy"/>),
/// which the split action reads its key from.
/// </summary>
[DisplayName("Aufträge")]
public class Auftrag : PropertyProxyBaseClass<DispatchableAuftrag>
{
    public Auftrag(int kAuftrag) : base(new DispatchableAuftrag(kAuftrag))
    {
    }

    [Description("")]
    [DisplayName("--Suchen--")]
    [Visible(VisibleAttributeModes.Report)]
    public override int BrowsePK => _proxyObject.kAuftrag;

    /// <summary>The order's customer.</summary>
    [DisplayName("Kunde")]
    public KundendetailsProxy Kunde => new KundendetailsProxy(_proxyObject.Kunde.kKunde);
}
