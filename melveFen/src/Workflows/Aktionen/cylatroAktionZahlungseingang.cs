/*
 * Two workflow actions that change a payment reconciliation record, either passed in directly or
 * reached through a ZahlungseingangProxy's ProxyObject. Each runs the base action first, then
 * resolves the record, and logs an error and stops if it cannot. One marks the record as not to be
 * imported. The other sets the record's visibility from a configured integer and saves it.
 */
using melveFen.Models.PropertyProxy.Zahlungsabgleich;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using prireTec.classes.solsaTec;
using cyteVo;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;

namespace melveFen.Workflows.Aktionen;

[DisplayName("Nicht importieren")]
[DataContract]
internal sealed class cylatroAktionZahlungseingangNichtImportieren : cylatroAktion
{
    public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
    {
        base.AktionAusfuehren(logger, input, cancellationToken);

        // Tries a direct cast first, then unwraps a proxy; any other input, or a proxy holding
        // another type, yields null.
        var zahlungsabgleich = input as cylatroZahlungsabgleichumsatz ?? (input as ZahlungseingangProxy)?.ProxyObject as cylatroZahlungsabgleichumsatz;

        if (zahlungsabgleich == null)
        {
            logger.Log(evneRellogBase.LogLevel.Error, $"Unbekannter Typ für die Aktion {input.GetType()}");
            return;
        }

        // Only records whose kZahlungsabgleichUmsatz is still 0 get flagged; the error text links
        // a nonzero value to delayed workflows.
        if (zahlungsabgleich.kZahlungsabgleichUmsatz != 0)
        {
            logger.Log(evneRellogBase.LogLevel.Error, "Diese Aktion funktioniert nicht mit zeitverzögerten Workflows.");
            return;
        }

        // Only the in-memory flag is set; unlike the visibility action, no Save follows.
        zahlungsabgleich.NichtImportieren = true;
    }

    public override string ToString()
    {
        return "Zahlungseingang nicht importieren";
    }
}

[DisplayName("Sichtbarkeit ändern")]
[Configurator(ConfiguratorType = typeof(cylatroAktionZahlungseingangSichtbarkeitKonfigurator))]
[DataContract]
internal sealed class cylatroAktionZahlungseingangSichtbarkeit : cylatroAktion
{
    private int _sichtbarkeit;

    /// <summary>
    /// Serialized as "Sichtbarkeit"; the setter routes through SetField.
    /// </summary>
    [DataMember(Name = "Sichtbarkeit")]
    public int Sichtbarkeit 
    {
        get => _sichtbarkeit;
        set => SetField(ref _sichtbarkeit, value);
    }

    public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
    {
        base.AktionAusfuehren(logger, input, cancellationToken);

        var zahlungsabgleich = input as cylatroZahlungsabgleichumsatz ?? (input as ZahlungseingangProxy)?.ProxyObject as cylatroZahlungsabgleichumsatz;

        if (zahlungsabgleich == null)
        {
            logger.Log(evneRellogBase.LogLevel.Error, $"Unbekannter Typ für die Aktion {input.GetType()}");
            return;
        }

        // Only 1 means visible; 0, 2 or any other value stores false.
        zahlungsabgleich.nSichtbar = Sichtbarkeit == 1;
        zahlungsabgleich.Save();
    }

    public override string ToString()
    {
        // Only 0 gives the invisible text, so any other value, such as 2, shows the visible text.
        return Sichtbarkeit == 0 ? "Zahlungseingang unsichtbar schalten" : "Zahlungseingang sichtbar schalten";
    }
}
