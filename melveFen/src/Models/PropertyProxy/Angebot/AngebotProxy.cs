using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;
using melveFen.Models.PropertyProxy.Kunde;
using prireTec.classes.virtualDBClasses;

namespace melveFen.Models.PropertyProxy.Angebot;

/// <summary>
/// The quotation (Verkauf.tAuftrag) as workflows see it, with the customer it is made out to.
/// </summary>
[DisplayName("Angebote")]
public class AngebotProxy : PropertyProxyBaseClass<DispatchableAngebot>
{
    public AngebotProxy(int kAngebot) : base(new DispatchableAngebot(kAngebot))
    {
    }

    [Description("")]
    [DisplayName("--Suchen--")]
    [Visible(VisibleAttributeModes.Report)]
    public override int BrowsePK => _proxyObject.BrowsePK;

    /// <summary>The quotation number, as the workflow log names the object.</summary>
    public override string DisplayValue => _proxyObject.cAuftragsNr;

    /// <summary>The customer the quotation is made out to.</summary>
    [DisplayName("Kunde")]
    public KundendetailsProxy Kunde => new KundendetailsProxy(_proxyObject.Kunde.kKunde);
}
