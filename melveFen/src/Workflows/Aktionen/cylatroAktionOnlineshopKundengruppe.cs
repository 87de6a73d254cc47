/*
 * Moves a customer into a customer group of one online shop. The shop id and the group id are
 * configured, both marked as required, and serialized. At run time the input's BrowsePK is used as
 * the customer key. It is wrapped, together with the configured ids, in typed keys. These are
 * handed to the sync service from the dependency resolver. Any failure along this path surfaces as
 * a WorkflowException. ToString builds a readable summary from the names behind both ids.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using prireTec.classes.solsaTec;
using cyteVo;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Sync.Contracts.ApplicationServices;

#nullable enable
namespace melveFen.Workflows.Aktionen;

[DisplayName("Onlineshop Kundengruppe setzen")]
[DataContract]
[Configurator(ConfiguratorType = typeof(cylatroAktionOnlineshopKundengruppeKonfigurator))]
public class cylatroAktionOnlineshopKundengruppe : cylatroAktion
{
    private int _shopId;

    [DataMember]
    [Require("Wählen Sie bitte einen Onlineshop aus.")]
    public int ShopId
    {
        get => _shopId;
        set
        {
            // A change notification is raised only when the value actually changes, so assigning
            // the same id again stays silent.
            if (_shopId != value)
            {
                _shopId = value;
                RaisePropertyChanged(nameof(ShopId));
            }
        }
    }

    private int _kundengruppeId;

    [DataMember]
    [Require("Wählen Sie bitte eine Kundengruppe aus.")]
    public int KundengruppeId
    {
        get => _kundengruppeId;
        set
        {
            if (_kundengruppeId != value)
            {
                _kundengruppeId = value;
                RaisePropertyChanged(nameof(KundengruppeId));
            }
        }
    }

    public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt? input, CancellationToken token)
    {
        base.AktionAusfuehren(logger, input, token);

        // The try block covers key construction and service resolution as well as the call itself,
        // so a failure in any of them is reported the same way.
        try
        {
            KundeKey kundeKey = new(input!.BrowsePK);
            ShopKey shopKey = new(ShopId);
            KundenGruppeKey kundenGruppeKey = new(KundengruppeId);

            var syncService = this.GetDependencyResolver().GetInstance<ISyncService>();
            syncService.ChangeKundengruppe(kundeKey, shopKey, kundenGruppeKey);
        }
        catch (Exception err)
        {
            // The original exception text is appended in parentheses. The error also records the
            // input's BrowsePK and this action's kWorkflowAktion.
            throw new WorkflowException("Die Kundengruppe konnte nicht geändert werden (" + err.Message + ").", input!.BrowsePK, WorkflowAktion.kWorkflowAktion, "AktionAusfuehren");
        }
    }

    public override string ToString()
    {
        // While either id is zero or negative, no objects are built and the summary stays empty.
        if (ShopId <= 0 || KundengruppeId <= 0)
        {
            return string.Empty;
        }

        // Both names are read from objects constructed from the configured ids on each call.
        drameTor shop = new(ShopId);
        cylatroKundengruppe kundengruppe = new(KundengruppeId);
        return $"Im Onlineshop {shop.cName} Kundengruppe auf {kundengruppe.cName} setzen.";
    }
}
