using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;
using melveFen.Models.PropertyProxy;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Retouren.Workflows;

/// <summary>
/// The return (dbo.tRMRetoure) as workflows see it: its number and its customer.
/// </summary>
[DisplayName("Retouren")]
public class RetoureWorkflowProxy : PropertyProxyBaseClass<cylatroRmretoure>
{
    public RetoureWorkflowProxy(int kRMRetoure) : base(new cylatroRmretoure(kRMRetoure))
    {
    }

    /// <summary>An empty return, on which the workflow management reads the property paths of the conditions.</summary>
    public RetoureWorkflowProxy() : base(new cylatroRmretoure())
    {
    }

    [Description("")]
    [DisplayName("--Suchen--")]
    [Visible(VisibleAttributeModes.Report)]
    public override int BrowsePK => _proxyObject.kRMRetoure;

    /// <summary>The return number, as the workflow log names the object.</summary>
    public override string DisplayValue => RetourenNummer;

    [DisplayName("Retourennummer")]
    public string RetourenNummer => _proxyObject.cRetoureNr;

    /// <summary>The key of the return's customer.</summary>
    [DisplayName("Kunde")]
    public int KundenId => _proxyObject.kKunde;

    /// <summary>Drops the changes made to the return and not saved: its values are read again.</summary>
    public void ClearUpdates()
    {
        _proxyObject.fillFromDB(_proxyObject.kRMRetoure);
    }
}
