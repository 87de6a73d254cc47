/*
 * Shows a list of template-set settings above a printer panel. Selecting entries loads the first
 * selected entry's printers, fax device and copy counts into the panel, and changing any panel
 * control writes that value to every selected entry. The `_suspendNotification` flag is shared by
 * all handlers: while the code itself fills controls it is true, so the change events raised by
 * that filling do not write back into the entries. Setting `DataSource` binds the combo boxes
 * first and the list last.
 */
using System.Windows.Forms;
using System.ComponentModel;
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Common.Forms.ListView;
using privaNix;
using privaNix.Dialog;
using melveFen.Classes.Einstellungen.Ausgabe.Arbeitsplatz;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Ausgabe.Arbeitsplatz.Resources;

namespace melveFen.Forms.Einstellungen.Ausgabe.Arbeitsplatz;

#pragma warning disable WFO1000

/// <summary>
/// Stellt benutzerdefinierte Druckereinstellungen von allen verfügbaren <see cref="Drucker"/> dar und lässt den Benutzer diese anpassen.
/// </summary>
[ToolboxItem(false)]
internal sealed partial class ArbeitsplatzverwaltungAusgabeControl : cylatroUserControl, IUserControl<ArbeitsplatzverwaltungAusgabeControl, ArbeitsplatzverwaltungDataSource>
{
    /// <summary>
    /// Typed wrapper over the designer list view; the handlers read the selected entries through
    /// it.
    /// </summary>
    private readonly TypedDataListView<ArbeitsplatzverwaltungVorlagensetEinstellungen> _dlvVorlagensets;
    /// <summary>
    /// True while controls are being filled in code; every change handler returns at once while it
    /// is set.
    /// </summary>
    private bool _suspendNotification;

    /// <inheritdoc />
    public ArbeitsplatzverwaltungAusgabeControl()
    {
        InitializeComponent();
        // Must follow `InitializeComponent`, because `lvVorlagensets` is only created there.
        _dlvVorlagensets = new TypedDataListView<ArbeitsplatzverwaltungVorlagensetEinstellungen>(lvVorlagensets);
        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
    public ArbeitsplatzverwaltungDataSource? DataSource
    {
        get => this.GetDataSource();
        set
        {
            this.SetDataSource(value);

            // Assigning a combo's `DataSource` can raise `SelectedIndexChanged`; without the flag,
            // that would overwrite the printers of the selected entries.
            _suspendNotification = true;

            cmbDrucker1.DropDownStyle = ComboBoxStyle.DropDownList;
            // Each combo gets its own `BindingSource`, so each keeps its own current position, and
            // picking a printer in one does not move the other.
            cmbDrucker1.DataSource = DataSource is not null ? new BindingSource(DataSource.VerfügbareDrucker, null) : null;
            cmbDrucker1.DisplayMember = nameof(Drucker.Name);

            cmbDrucker2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDrucker2.DataSource = DataSource is not null ? new BindingSource(DataSource.VerfügbareDrucker, null) : null;
            cmbDrucker2.DisplayMember = nameof(Drucker.Name);

            cmbFaxdrucker.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFaxdrucker.DataSource = DataSource is not null ? new BindingSource(DataSource.VerfügbareFaxdrucker, null) : null;
            cmbFaxdrucker.DisplayMember = nameof(Drucker.Name);

            _suspendNotification = false;

            // Assigned after the flag is cleared; `lvVorlagensets_SelectionChanged` sets and
            // clears the flag itself when it fills the panel.
            _dlvVorlagensets.DataSource = value?.Einstellungen;
        }
    }

    private void cmbDrucker1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (_suspendNotification) return;

        lvVorlagensets.SuspendLayout();

        // With multi-select on, one choice overwrites `Drucker1` on all selected entries at once.
        foreach (var item in _dlvVorlagensets.SelectedItems)
        {
            item.Drucker1 = (Drucker)cmbDrucker1.SelectedItem;
        }

        lvVorlagensets.ResumeLayout();
    }

    private void cmbDrucker2_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (_suspendNotification) return;

        lvVorlagensets.SuspendLayout();

        foreach (var item in _dlvVorlagensets.SelectedItems)
        {
            item.Drucker2 = (Drucker)cmbDrucker2.SelectedItem;
        }

        lvVorlagensets.ResumeLayout();
    }

    private void cmbFaxdrucker_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (_suspendNotification) return;

        lvVorlagensets.SuspendLayout();

        foreach (var item in _dlvVorlagensets.SelectedItems)
        {
            item.Fax = (Drucker)cmbFaxdrucker.SelectedItem;
        }

        lvVorlagensets.ResumeLayout();
    }

    private void lvVorlagensets_SelectionChanged(object sender, EventArgs e)
    {
        // The panel shows only the first selected entry; other selected entries keep their values
        // until a control is changed.
        var item = _dlvVorlagensets.SelectedItems.FirstOrDefault();
        if (item is null)
        {
            // With nothing selected, the panel is disabled, so edits cannot be made that no entry
            // would receive.
            gbDruckEinstellungen.Enabled = false;
            return;
        }

        gbDruckEinstellungen.Enabled = true;

        _suspendNotification = true;

        cmbDrucker1.SelectedItem = item.Drucker1;
        cmbDrucker2.SelectedItem = item.Drucker2;
        cmbFaxdrucker.SelectedItem = item.Fax;
        // `NumericUpDown` throws when given a value outside its `Minimum` and `Maximum`, which
        // keep their defaults of 0 and 100 here, so the stored count is clamped first: 150 shows
        // as 100, and -3 shows as 0.
        nudDrucker1Exemplare.Value = Math.Max(0, Math.Min(100, item.Drucker1AnzahlExemplare));
        nudDrucker2Exemplare.Value = Math.Max(0, Math.Min(100, item.Drucker2AnzahlExemplare));

        _suspendNotification = false;
    }

    private void nudDrucker1Exemplare_ValueChanged(object sender, EventArgs e)
    {
        if (_suspendNotification) return;

        lvVorlagensets.SuspendLayout();

        foreach (var item in _dlvVorlagensets.SelectedItems)
        {
            // The decimal value is truncated to `int`; with no decimal places set, it is already a
            // whole number.
            item.Drucker1AnzahlExemplare = (int)nudDrucker1Exemplare.Value;
        }

        lvVorlagensets.ResumeLayout();
    }

    private void nudDrucker2Exemplare_ValueChanged(object sender, EventArgs e)
    {
        if (_suspendNotification) return;

        lvVorlagensets.SuspendLayout();

        foreach (var item in _dlvVorlagensets.SelectedItems)
        {
            item.Drucker2AnzahlExemplare = (int)nudDrucker2Exemplare.Value;
        }

        lvVorlagensets.ResumeLayout();
    }

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        gbFormulare.Text = ArbeitsplatzverwaltungResources.ArbeitsplatzverwaltungAusgabeControl_GroupBox_Vorlagensets;
        lvVorlagensets.EmptyListMessage = ArbeitsplatzverwaltungResources.ArbeitsplatzverwaltungAusgabeControl_ListView_Empty_Keine;

        gbDruckEinstellungen.Text = ArbeitsplatzverwaltungResources.ArbeitsplatzverwaltungAusgabeControl_GroupBox_Druckereinstellungen;
        lblFax.Text = ArbeitsplatzverwaltungResources.ArbeitsplatzverwaltungAusgabeControl_Label_Faxgeraet;
        lblDrucker1.Text = ArbeitsplatzverwaltungResources.ArbeitsplatzverwaltungAusgabeControl_Label_Drucker_1;
        lblDrucker2.Text = ArbeitsplatzverwaltungResources.ArbeitsplatzverwaltungAusgabeControl_Label_Drucker_2;
        // The chained assignment gives both "Exemplare" labels the same localized text.
        lblDrucker1AnzahlExemplare.Text =
        label4.Text = ArbeitsplatzverwaltungResources.ArbeitsplatzverwaltungAusgabeControl_Label_Exemplare;
    }
}
