using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;
using melveFen.Models.PropertyProxy;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Retouren.Workflows;

/// <summary>
/// A position of a return (dbo.tRMRetourePos) as workflows see it, with its return.
/// </summary>
[DisplayName("Retourenpositionen")]
public class RetourePositionWorkflowProxy : PropertyProxyBaseClass<cylatroRmretourepos>
{
    public RetourePositionWorkflowProxy(int kRMRetourePos) : base(new cylatroRmretourepos(kRMRetourePos))
    {
    }

    /// <summary>An empty position, on which the workflow management reads the property paths of the conditions.</summary>
    public RetourePositionWorkflowProxy() : base(new cylatroRmretourepos())
    {
    }

    [Description("")]
    [DisplayName("--Suchen--")]
    [Visible(VisibleAttributeModes.Report)]
    public override int BrowsePK => _proxyObject.kRMRetourePos;

    /// <summary>The return the position belongs to.</summary>
    [DisplayName("Retoure")]
    public RetoureWorkflowProxy Retoure => new RetoureWorkflowProxy(_proxyObject.kRMRetoure);

    /// <summary>Drops the changes made to the position and not saved: its values are read again.</summary>
    public void ClearUpdates()
    {
        _proxyObject.fillFromDB(_proxyObject.kRMRetourePos);
    }
}
