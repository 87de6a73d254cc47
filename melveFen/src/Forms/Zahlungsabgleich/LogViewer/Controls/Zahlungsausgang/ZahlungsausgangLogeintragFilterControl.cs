/*
 * Edits a ZahlungsausgangLogeintragFilter through an ObjectBinder. Each private property wraps one
 * text box or combo box and is bound to the matching filter property, so the binder moves values
 * between the filter object and the inputs. The constructor fills the severity list before
 * creating the binder, because the Schweregrad setter looks entries up in that list. A non-null
 * filter is only accepted when the current user holds the log viewer view right. The clear button
 * calls Reset on whatever filter is attached.
 */
namespace melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Zahlungsausgang;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Reflection;
using privaNix;
using melveFen.Classes;
using prireTec.BusinessLayer.Zahlungsabgleich;
using talteNor.Binding;
using Resources;

/// <summary>
/// Userkontrolle zum Filtern von Zahlungsausgang-Logeinträgen.
/// </summary>
[ToolboxItem(false)]
public partial class ZahlungsausgangLogeintragFilterControl : cylatroUserControl, CYLATRO.Wawi.Contracts.ILocalizable
{
    /// <summary>
    /// The binder object.
    /// </summary>
    private readonly ObjectBinder<ZahlungsausgangLogeintragFilterControl, ZahlungsausgangLogeintragFilter> _binder;

    /// <summary>
    /// Initializes a new instance of the <see cref="ZahlungsausgangLogeintragFilterControl"/> class.
    /// </summary>
    public ZahlungsausgangLogeintragFilterControl()
    {
        InitializeComponent();

        // Must be set before the binder exists: the Schweregrad setter casts this DataSource to a
        // list of EnumValue and searches it.
        this.cmbSchweregrad.DataSource = CYLATRO.Framework.Core.Tools.Reflection.EnumReader.GetValues<LogeintragSchweregrad>();

        this._binder = new ObjectBinder<ZahlungsausgangLogeintragFilterControl, ZahlungsausgangLogeintragFilter>(this, this.errorProvider1);
        this.InitializeBindings();
        this.InitializeLocalizations();
    }

    /// <summary>
    /// Gets or sets the data source.
    /// </summary>
    /// <value>
    /// The data source.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ZahlungsausgangLogeintragFilter DataSource
    {
        get => _binder.DataSource;
        set
        {
            // Without the right, a non-null filter is dropped and the previous DataSource stays in
            // place. Null is accepted regardless of rights.
            if (value != null && !melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(BenutzerRecht.Zahlung_Ansehen_CYLATRO_Zahlungsabgleich_LogViewer_Ansehen))
            {
                return;
            }

            // The account list is assigned only once, from the first filter that supplies it.
            // Later filters keep the combo showing that first Konten list. If the first value was
            // null, the combo stays empty and the next filter fills it.
            if (cmbKonten.DataSource == null)
            {
                cmbKonten.DataSource = value?.Konten;
            }

            _binder.DataSource = value;
        }
    }

    private FilterKonto Konto
    {
        // With nothing selected the getter yields FilterKonto.None, so the filter never gets null
        // from this combo.
        get => (FilterKonto)cmbKonten.SelectedItem ?? FilterKonto.None;
        set => cmbKonten.SelectedItem = value;
    }

    private string Nachricht
    {
        get => stbText.Text;
        set => stbText.Text = value;
    }

    private string KundenNr
    {
        get => stbKundenNr.Text;
        set => stbKundenNr.Text = value;
    }

    private string GutschriftNr
    {
        get => stbGutschriftNr.Text;
        set => stbGutschriftNr.Text = value;
    }

    private string AnlagebenutzerName
    {
        get => stbAnlagebenutzer.Text;
        set => stbAnlagebenutzer.Text = value;
    }

    private string Buchungsbenutzer
    {
        get => stbBuchungsbenutzer.Text;
        set => stbBuchungsbenutzer.Text = value;
    }

    private LogeintragSchweregrad Schweregrad
    {
        // The list holds EnumValue entries whose int Value is cast back to the enum. When nothing
        // is selected, Info is reported.
        get => this.cmbSchweregrad.SelectedItem != null ? (LogeintragSchweregrad) ((EnumValue) this.cmbSchweregrad.SelectedItem).Value : LogeintragSchweregrad.Info;
        // Selects the entry whose Value equals the enum's int. If no entry matches, the first
        // entry is selected instead, so the combo is not left without a selection while it has
        // items.
        set => this.cmbSchweregrad.SelectedItem = ((IList<EnumValue>)this.cmbSchweregrad.DataSource).FirstOrDefault(item => item.Value == ((int)value)) ?? ((IList<EnumValue>)this.cmbSchweregrad.DataSource).FirstOrDefault();
    }

    private void InitializeBindings()
    {
        // Each call pairs a filter property with the control property that wraps one input
        // control. Note that the filter's BuchungsbenutzerName pairs with the Buchungsbenutzer
        // property below.
        _binder.Bind(filter => filter.Nachricht, control => control.Nachricht, stbText);
        _binder.Bind(filter => filter.Konto, control => control.Konto, cmbKonten);
        _binder.Bind(filter => filter.KundenNr, control => control.KundenNr, stbKundenNr);
        _binder.Bind(filter => filter.GutschriftNr, control => control.GutschriftNr, stbGutschriftNr);
        _binder.Bind(filter => filter.AnlagebenutzerName, control => control.AnlagebenutzerName, stbAnlagebenutzer);
        _binder.Bind(filter => filter.BuchungsbenutzerName, control => control.Buchungsbenutzer, stbBuchungsbenutzer);
        _binder.Bind(filter => filter.Schweregrad, control => control.Schweregrad, cmbSchweregrad);
    }

    private void btnDeleteFilters_Click(object sender, System.EventArgs e)
    {
        // Reset is skipped while no filter is attached.
        DataSource?.Reset();
    }

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        // These localized cue texts replace the literal ones set by the designer. The constructor
        // calls this method after the bindings are made.
        stbText.CueText = ZahlungResources.ZahlungsausgangLogeintragFilterControl_SearchTextBox_Meldungstext;
        stbKundenNr.CueText = ZahlungResources.ZahlungsausgangLogeintragFilterControl_SearchTextBox_Kundennummer;
        stbAnlagebenutzer.CueText = ZahlungResources.ZahlungsausgangLogeintragFilterControl_SearchTextBox_Anlagebenutzername;
        stbGutschriftNr.CueText = ZahlungResources.ZahlungsausgangLogeintragFilterControl_SearchTextBox_Gutschriftnummer;
        stbBuchungsbenutzer.CueText = ZahlungResources.ZahlungsausgangLogeintragFilterControl_SearchTextBox_Buchungsbenutzer;
    }
}
