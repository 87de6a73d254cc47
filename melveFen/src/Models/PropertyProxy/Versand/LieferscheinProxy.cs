using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;
using prireTec.classes.solsaTec;

namespace melveFen.Models.PropertyProxy.Versand;

/// <summary>
/// The delivery note (tLieferschein) as workflows see it, with the order it delivers.
/// </summary>
[DisplayName("Lieferscheine")]
public class LieferscheinProxy : PropertyProxyBaseClass<cylatroLieferschein>
{
    public LieferscheinProxy(int kLieferschein) : base(new cylatroLieferschein(kLieferschein))
    {
    }

    [Description("")]
    [DisplayName("--Suchen--")]
    [Visible(VisibleAttributeModes.Report)]
    public override int BrowsePK => _proxyObject.kLieferschein;

    /// <summary>The order that the delivery note delivers.</summary>
    [DisplayName("Auftrag")]
    public Auftrag.Auftrag Auftrag => new Auftrag.Auftrag(_proxyObject.kBestellung);
}
