/*
 * Settings panel for payment options: the constructor builds the controls from the designer code
 * and then replaces their designer-set texts and tooltips with resource strings. The data source
 * is read and written only through the GetDataSource and SetDataSource helpers, and
 * InitializeBinding connects six of its properties to checkboxes and numeric fields through the
 * binder.
 */
using System.ComponentModel;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Resources;
using privaNix;
using privaNix.Dialog;

namespace melveFen.Forms.Einstellungen.Globale.Zahlungen;

[ToolboxItem(false)]
internal sealed partial class ZahlungEinstellungenControl : cylatroUserControl, IUserControl<ZahlungEinstellungenControl, ZahlungEinstellungenDataSource>
{
    public ZahlungEinstellungenControl()
    {
        InitializeComponent();
        // Must run after InitializeComponent, because the controls exist only from then on and the
        // designer would otherwise overwrite the localized texts and tooltips with its fixed
        // literals.
        InitializeLocalizations();
    }

    /// <summary>
    /// Hidden from serialization and the property grid, so the designer never writes a data source
    /// into the generated code.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ZahlungEinstellungenDataSource DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    public void InitializeLocalizations()
    {
        gbZahlungseinstellungen.Text = GlobaleEinstellungenResources.TapPage_Zahlungen_GroupBox_Zahlungseinstellungen;
        MwStLabel.Text = GlobaleEinstellungenResources.TapPage_Zahlungen_Label_Standard_MwSt;
        cbRappenrundungAktivieren.Text = GlobaleEinstellungenResources.TapPage_Zahlungen_CheckBox_Rappenrundung;
        ToolTipProvider.SetToolTip(cbRappenrundungAktivieren, GlobaleEinstellungenResources.TapPage_Zahlungen_Checkbox_Rappenrundung_ToolTip);
        ToolTipProvider.SetToolTip(nudStandardMwStSatz, GlobaleEinstellungenResources.TapPage_Zahlungen_NumericUpDown_Standard_MwSt_ToolTip);
        gbZahlungsabgleich.Text = GlobaleEinstellungenResources.TapPage_Zahlungen_GroupBox_Zahlungsabgleich;
        cbZahlungsabgleichZahlungenZuordnen.Text = GlobaleEinstellungenResources.TapPage_Zahlungen_CheckBox_Automatisch_Zuordnen;
        ToolTipProvider.SetToolTip(cbZahlungsabgleichZahlungenZuordnen, GlobaleEinstellungenResources.TapPage_Zahlungen_CheckBox_Automatisch_Zuordnen_ToolTip);
        ToolTipProvider.SetToolTip(cbZahlungsabgleichZahlungenZuordnen, GlobaleEinstellungenResources.TapPage_Zahlungen_CheckBox_Automatisch_Zuordnen_ToolTip);
        lblAutoZuordnungMaxTage.Text = GlobaleEinstellungenResources.TabPage_Zahlungen_Label_Vorgangsalter_bei_Zuweisung;
        // The tooltip goes on the numeric field rather than on its label, so hovering the label
        // shows nothing.
        ToolTipProvider.SetToolTip(nudAutomatischeZuweisungMaximalesAlter, GlobaleEinstellungenResources.TabPage_Zahlungen_Label_Vorgangsalter_bei_Zuweisung_ToolTip);
        cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen.Text = GlobaleEinstellungenResources.TapPage_Zahlungen_CheckBox_VerwendungszweckBeiVorgemerktenUmsaetzenVergleichen;
        ToolTipProvider.SetToolTip(cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen, GlobaleEinstellungenResources.TapPage_Zahlungen_CheckBox_VerwendungszweckBeiVorgemerktenUmsaetzenVergleichen_ToolTip);
        cbEsrNummernRegelVerwenden.Text = GlobaleEinstellungenResources.TapPage_Zahlungen_CheckBox_EsrNummernRegelVerwenden;
        ToolTipProvider.SetToolTip(cbEsrNummernRegelVerwenden, GlobaleEinstellungenResources.TapPage_Zahlungen_CheckBox_EsrNummernRegelVerwenden_ToolTip);
    }

    protected override void InitializeBinding()
    {
        this.GetBinder().Bind(data => data.RappenrundungAktivieren, cbRappenrundungAktivieren);
        // The designer gives this field two decimal places and keeps the NumericUpDown default
        // range of 0 to 100, so a rate such as 7.70 is accepted, while 150 is clamped to 100.
        this.GetBinder().Bind(data => data.StandardMwStSatz, nudStandardMwStSatz);
        this.GetBinder().Bind(data => data.ZahlungenAutomatischZuordnen, cbZahlungsabgleichZahlungenZuordnen);
        // The designer limits this field to whole numbers from 0 up to 100000.
        this.GetBinder().Bind(data => data.AutomatischeZuweisungMaximalesAlter, nudAutomatischeZuweisungMaximalesAlter);
        this.GetBinder().Bind(data => data.VerwendungszweckBeiVorgemerktenUmsaetzenVergleichen, cbVerwendungszweckBeiVorgemerktenUmsaetzenVergleichen);
        this.GetBinder().Bind(data => data.EsrNummernRegelVerwenden, cbEsrNummernRegelVerwenden);
    }
}
