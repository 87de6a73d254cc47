/*
 * Replaces one VAT rate with another on an order by calling a stored procedure. The configured
 * rates and mode are serialized as data members and raise change notifications when they are set.
 * At run time the base action runs first. The order is then resolved from the workflow input. Its
 * key is passed with the source rate, the target rate and the integer mode. The action is flagged
 * as not allowed to run asynchronously.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using cyteVo;
using CYLATRO.Entities;

namespace melveFen.Workflows.Aktionen;

[DisplayName("Mehrwertsteuersatz ersetzen")]
[Configurator(ConfiguratorType = typeof(cylatroAktionMehrwertsteuerKonfigurator))]
[DataContract]
public class cylatroAktionMehrwertsteuer : cylatroAuftragAktion
{
    public override bool IsAsyncAllowed => false;


    /// <summary>
    /// The descriptions supply the display text for choosing whether the net or the gross price is
    /// adjusted.
    /// </summary>
    public enum PreisAnpassen
    {
        [Description("Netto")] Netto = 0,
        [Description("Brutto")] Brutto = 1
    }

    private decimal _vonSteuersatz;

    [DataMember]
    public decimal VonSteuersatz
    {
        get => _vonSteuersatz;
        set => SetField(ref _vonSteuersatz, value, nameof(VonSteuersatz));
    }

    private decimal _nachSteuersatz;

    [DataMember]
    public decimal NachSteuersatz
    {
        get => _nachSteuersatz;
        set => SetField(ref _nachSteuersatz, value, nameof(NachSteuersatz));
    }

    private int _modus;

    [DataMember]
    public int Modus
    {
        get => _modus;
        // Unlike the two rate setters, which go through SetField, this setter assigns the value
        // and raises PropertyChanged on every assignment, even when the value is unchanged.
        set
        {
            _modus = value;
            RaisePropertyChanged(nameof(Modus));
        }
    }

    public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken token)
    {
        base.AktionAusfuehren(logger, input, token);

        var auftrag = GetAuftrag(input);
        // If no order can be resolved from the input, the action ends silently without calling the
        // stored procedure and without logging.
        if (auftrag == null)
        {
            return;
        }

        // MwSt überschreiben
        StoredProcedures.Verkauf_spMehrwertsteuerUeberschreiben(
            auftrag.kBestellung,
            VonSteuersatz,
            NachSteuersatz,
            Modus,
            null
        );
    }

    public override string ToString()
    {
        // For example, rates 19 and 7 give "Positionen mit einem Mehrwertsteuersatz von 19% werden
        // auf 7% gesetzt."; before validation only the prompt for rates is shown.
        return Validated
            ? $"Positionen mit einem Mehrwertsteuersatz von {VonSteuersatz}% werden auf {NachSteuersatz}% gesetzt."
            : "Bitte Mehrwertsteuersätze angeben.";
    }
}
