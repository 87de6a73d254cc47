/*
 * Edits a VAT workflow action. A combo box picks how prices are adjusted from the PreisAnpassen
 * enum, and two numeric fields hold the old and the new VAT rate in percent. Each control is bound
 * between the action's property of the same name and a property here that reads and writes the
 * control directly.
 */
namespace melveFen.Workflows.Konfiguration;

using System.ComponentModel;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Reflection;
using talteNor;
using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;

public class cylatroAktionMehrwertsteuerKonfigurator(evneRel workflow, cylatroAktion aktion)
    : WorkflowAktionConfigurator(workflow, aktion)
{
    /// <summary>
    /// Maps the chosen entry to its integer, giving 0 when nothing is selected.
    /// </summary>
    private readonly ComboBoxBindingHelper<EnumValue, int> _cmbModusBindingHelper = new (
        modus => modus?.Value ?? 0);

    public cylatroAktionMehrwertsteuer Aktion => (cylatroAktionMehrwertsteuer)DataSource;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public decimal VonSteuersatz
    {
        // The numeric controls are looked up by the action's property names, which are the same
        // keys the BindNumericUpDown calls below register them under.
        get => _numericUpDowns[nameof(cylatroAktionMehrwertsteuer.VonSteuersatz)].Value;

        set => _numericUpDowns[nameof(cylatroAktionMehrwertsteuer.VonSteuersatz)].Value = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public decimal NachSteuersatz
    {
        get => _numericUpDowns[nameof(cylatroAktionMehrwertsteuer.NachSteuersatz)].Value;

        set => _numericUpDowns[nameof(cylatroAktionMehrwertsteuer.NachSteuersatz)].Value = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int Modus
    {
        get => _cmbModusBindingHelper.Value;
        set => _cmbModusBindingHelper.Value = value;
    }

    protected override void initializeBindings()
    {
        base.initializeBindings();

        this.BindCombobox(
            nameof(cylatroAktionMehrwertsteuer.Modus),
            "Preis anpassen:",
            () => Aktion.Modus,
            () => Modus,
            _cmbModusBindingHelper,
            () => _cmbModusBindingHelper.SelectedItem.DisplayName);

        _cmbModusBindingHelper.DataSource =
            EnumReader.GetValues<cylatroAktionMehrwertsteuer.PreisAnpassen>();

        // The first argument is the key that the VonSteuersatz property uses to find its control,
        // so the two must stay equal.
        BindNumericUpDown(
            nameof(cylatroAktionMehrwertsteuer.VonSteuersatz),
            "Alter Mehrwertsteuersatz in %:",
            () => Aktion.VonSteuersatz,
            () => VonSteuersatz,
            2);

        BindNumericUpDown(
            nameof(cylatroAktionMehrwertsteuer.NachSteuersatz),
            "Neuer Mehrwertsteuersatz in %:",
            () => Aktion.NachSteuersatz,
            () => NachSteuersatz,
            2);
    }
}
