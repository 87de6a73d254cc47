/*
 * Each setting of the action is bound to a control in initializeBindings, after the base bindings.
 * The panel's own properties read and write those controls: the numeric boxes and the check box
 * through the base dictionaries, keyed by the property's name, and the mode through its combo box
 * helper. Settings that may be templates are bound with their UseDotLiquid switch.
 */
using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using prireTec.classes.solsaTec;
using talteNor;

namespace melveFen.Workflows.Konfiguration;

/// <summary>
/// The settings panel of <see cref="DraderioAktionAbrechnungsPosition"/> (in no file; written from the action's settings):
/// what is added, the article or the free position's description, quantity, net price and tax rate, each fixed or a
/// template, whether it is free of charge, and the note.
/// </summary>
public class DraderioAktionAbrechnungsPositionKonfigurator : WorkflowAktionConfigurator
{
    /// <summary>
    /// The selector turns the selected entry into its int Value. With nothing selected it gives 0.
    /// </summary>
    private readonly ComboBoxBindingHelper<EnumValue, int> _modus = new(modus => modus?.Value ?? 0);

    public DraderioAktionAbrechnungsPositionKonfigurator(evneRel workflow, cylatroAktion aktion)
        : base(workflow, aktion)
    {
    }

    /// <summary>
    /// The data source must be a DraderioAktionAbrechnungsPosition, or this cast throws.
    /// </summary>
    public DraderioAktionAbrechnungsPosition Aktion => (DraderioAktionAbrechnungsPosition)DataSource;

    /// <summary>
    /// Hidden keeps the forms designer from writing this value into generated code. It lives only
    /// in the control.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int Modus
    {
        get => _modus.Value;
        set => _modus.Value = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public decimal Anzahl
    {
        // The key must equal the name passed to BindNumericUpDown for Anzahl in
        // initializeBindings.
        get => _numericUpDowns[nameof(Anzahl)].Value;
        set => _numericUpDowns[nameof(Anzahl)].Value = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public decimal Nettopreis
    {
        get => _numericUpDowns[nameof(Nettopreis)].Value;
        set => _numericUpDowns[nameof(Nettopreis)].Value = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public decimal Mwst
    {
        get => _numericUpDowns[nameof(Mwst)].Value;
        set => _numericUpDowns[nameof(Mwst)].Value = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool KostenlosHinzufuegen
    {
        get => _checkBoxes[nameof(KostenlosHinzufuegen)].Checked;
        set => _checkBoxes[nameof(KostenlosHinzufuegen)].Checked = value;
    }

    protected override void initializeBindings()
    {
        // The base bindings go first, before this action's own settings.
        base.initializeBindings();
        BindCombobox(nameof(Modus), "Hinzufügen:", () => Aktion.Modus, () => Modus, _modus, () => _modus.SelectedItem.DisplayName);
        // The choices are the values of HinzufuegeModus. Modus keeps only the chosen value's
        // number.
        _modus.DataSource = EnumReader.GetValues<HinzufuegeModus>();
        // The article number is paired with the switch UseDotLiquidArtikelBrowser, not with a
        // switch named after the article number.
        BindDotLiquid(nameof(Aktion.ArtikelNummer), "Artikelnummer:", () => Aktion.ArtikelNummer, () => Aktion.UseDotLiquidArtikelBrowser, () => Aktion.ArtikelNummer);
        BindDotLiquid(nameof(Aktion.Beschreibung), "Beschreibung:", () => Aktion.Beschreibung, () => Aktion.UseDotLiquidBeschreibung, () => Aktion.Beschreibung);
        // The fixed quantity and its template AnzahlScript are bound to separate controls. The
        // same holds for the net price and the tax rate below.
        BindNumericUpDown(nameof(Anzahl), "Anzahl:", () => Aktion.Anzahl, () => Anzahl, 4);
        BindDotLiquid(nameof(Aktion.AnzahlScript), "Anzahl (Vorlage):", () => Aktion.AnzahlScript, () => Aktion.UseDotLiquidAnzahl, () => Aktion.AnzahlScript);
        BindCheckBox(nameof(KostenlosHinzufuegen), "Kostenlos:", () => Aktion.KostenlosHinzufuegen, () => KostenlosHinzufuegen);
        BindNumericUpDown(nameof(Nettopreis), "Nettopreis:", () => Aktion.Nettopreis, () => Nettopreis, 4);
        BindDotLiquid(nameof(Aktion.NettopreisScript), "Nettopreis (Vorlage):", () => Aktion.NettopreisScript, () => Aktion.UseDotLiquidNettopreis, () => Aktion.NettopreisScript);
        BindNumericUpDown(nameof(Mwst), "USt. %:", () => Aktion.Mwst, () => Mwst, 2);
        BindDotLiquid(nameof(Aktion.MwstScript), "USt. % (Vorlage):", () => Aktion.MwstScript, () => Aktion.UseDotLiquidMwst, () => Aktion.MwstScript);
        BindDotLiquid(nameof(Aktion.Hinweis), "Hinweis:", () => Aktion.Hinweis, () => Aktion.UseDotLiquidHinweis, () => Aktion.Hinweis);
    }
}
