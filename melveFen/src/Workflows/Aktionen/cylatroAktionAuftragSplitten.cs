/*
 * Workflow action that asks the order-details service to split the order behind its input. The
 * input may be a delivery note proxy, a delivery note, an order or a dispatchable order, and each
 * is reduced to one order key. The serialized MitVersandpositionen flag picks the split option,
 * and any error the service reports is turned into a WorkflowException.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Auftragssplit;
using melveFen.Models.PropertyProxy.Auftrag;
using melveFen.Models.PropertyProxy.Versand;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using melveFen.Workflows.Resources;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using cyteVo;

namespace melveFen.Workflows.Aktionen;

[Configurator(ConfiguratorType = typeof(cylatroAktionAuftragSplittenKonfigurator))]
[DisplayName("Auftrag splitten")]
[DataContract]
public class cylatroAktionAuftragSplitten : cylatroAuftragAktion
{
    /// <summary>
    /// Backing field for the serialized flag that decides whether the split also creates shipping
    /// items.
    /// </summary>
    private bool _mitVersandpositionen;

    [DataMember]
    public bool MitVersandpositionen
    {
        get => _mitVersandpositionen;
        // Change notification is raised only on a real change, so setting the same value again
        // stays silent.
        set
        {
            if (value == _mitVersandpositionen)
            {
                return;
            }

            _mitVersandpositionen = value;
            RaisePropertyChanged(nameof(MitVersandpositionen));
        }
    }
    public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
    {
        base.AktionAusfuehren(logger, input, cancellationToken);

        var resolver = ObjectExtensions.DefaultDependencyResolver;
        VerkaufAuftragKey key;

        // C# tests the cases in order and the first matching type wins.
        switch (input)
        {
            // For delivery notes the split targets the order they belong to, read through their
            // Auftrag property.
            case LieferscheinProxy lieferscheinproxy:
                key = new VerkaufAuftragKey(lieferscheinproxy.Auftrag.BrowsePK);
                break;
            case cylatroLieferschein lieferschein:
                key = new VerkaufAuftragKey(lieferschein.Auftrag.BrowsePK);
                break;
            case Auftrag auftrag:
                key = new VerkaufAuftragKey(auftrag.BrowsePK);
                break;
            case DispatchableAuftrag auftrag:
                key = new VerkaufAuftragKey(auftrag.BrowsePK);
                break;
            // Any other input type, and also a null input (which matches no type pattern), stops
            // the workflow here.
            default:
                throw new WorkflowException("Kein Auftrag- oder Lieferscheinproxy.", "AktionAusfuehren");
        }

        var service = resolver.GetInstance<IAuftragsdetailsService>();
        // true maps to CreateVersandArtikel, false to None.
        var splitOptions = MitVersandpositionen ? AuftragssplitOptionen.CreateVersandArtikel : AuftragssplitOptionen.None;
        var result = service.SplitAuftrag(key, splitOptions);
        if (result.HasError)
        {
            // Error title and message are joined with " - " into a single exception text.
            throw new WorkflowException(result.GetErrorTitel() + " - " + result.GetErrorMessage(), "AktionAusfuehren");
        }
    }

    /// <summary>
    /// For example, with the flag set this returns the text ending in "(mit Versandposition)".
    /// </summary>
    public override string ToString()
    {
        var mitVersandpositionen = MitVersandpositionen ? "mit" : "ohne";
        return "Offene Auftragsmenge in neuen Auftrag übernehmen (" + mitVersandpositionen + " Versandposition)";
    }
}
