/*
 * Workflow action that hands the input object's key, treated as an offer, to the order-details
 * service so that an order is created and saved from it.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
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

[DisplayName("Auftrag anlegen")]
[DataContract]
[Configurator(ConfiguratorType = typeof(cylatroAktionAuftragAusAngebotKonfigurator))]
public class cylatroAktionAuftragAusAngebot : cylatroAktion
{
    public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
    {
        base.AktionAusfuehren(logger, input, cancellationToken);

        // A null input ends the action quietly, after the base call has already run.
        if (input == null)
        {
            return;
        }

        var service = this.GetDependencyResolver().GetInstance<IAuftragsdetailsService>();
        // The input's BrowsePK is reused as the offer key; here offers and orders share the
        // VerkaufAuftragKey type.
        var angebotKey = new VerkaufAuftragKey(input.BrowsePK);
        // The service's return value is ignored, so this action raises no WorkflowException of its
        // own; exceptions from the service still propagate.
        service.CreateAndSaveAuftragFromAngebot(angebotKey, null);
    }

    public override string ToString() => "Auftrag aus Angebot erstellen";
}
