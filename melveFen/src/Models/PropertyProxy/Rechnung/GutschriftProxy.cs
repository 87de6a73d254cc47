using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;
using melveFen.Models.PropertyProxy.Kunde;
using prireTec.classes.solsaTec;

namespace melveFen.Models.PropertyProxy.Rechnung;

/// <summary>
/// The credit note (tGutschrift) as workflows see it, with the customer it is made out to.
/// </summary>
[DisplayName("Gutschriften")]
public class GutschriftProxy : PropertyProxyBaseClass<cylatroGutschrift>
{
    public GutschriftProxy(int kGutschrift) : base(new cylatroGutschrift(kGutschrift))
    {
    }

    [Description("")]
    [DisplayName("--Suchen--")]
    [Visible(VisibleAttributeModes.Report)]
    public override int BrowsePK => _proxyObject.kGutschrift;

    /// <summary>The credit note number, as the workflow log names the object.</summary>
    public override string DisplayValue => _proxyObject.cGutschriftNr;

    /// <summary>The platform of the credit note (tgutschrift.kPlattform); 0 where it has none.</summary>
    [Browsable(false)]
    public int kPlattform => _proxyObject.kPlattform ?? 0;

    /// <summary>The customer the credit note is made out to.</summary>
    [DisplayName("Kunde")]
    public KundendetailsProxy Kunde => new KundendetailsProxy(_proxyObject.kKunde);
}
