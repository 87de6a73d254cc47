using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;
using melveFen.Models.PropertyProxy.Kunde;
using prireTec.classes.solsaTec;

namespace melveFen.Models.PropertyProxy.Rechnung;

/// <summary>
/// The invoice (tRechnung) as workflows see it: the workflow object of the invoices' kind, which the dunning action
/// reads its key from.
/// </summary>
[DisplayName("Rechnungen")]
public class Rechnung : PropertyProxyBaseClass<cylatroRechnung>
{
    public Rechnung(int kRechnung) : base(new cylatroRechnung(kRechnung))
    {
    }

    [Description("")]
    [DisplayName("--Suchen--")]
    [Visible(VisibleAttributeModes.Report)]
    public override int BrowsePK => _proxyObject.kRechnung;

    /// <summary>
    /// The invoice number, as the workflow log names the object.
    /// </summary>
    public override string DisplayValue => _proxyObject.cRechnungsNr;

    /// <summary>The customer the invoice is made out to.</summary>
    [DisplayName("Kunde")]
    public KundendetailsProxy Kunde => new KundendetailsProxy(_proxyObject.tKunde_kKunde);
}
