/*
 * Settings page for orders, invoices, supplier orders, delivery notes, VAT-ID checks, picklists
 * and GDPR anonymisation. The constructor builds the controls, replaces their designer texts with
 * localized resources and fetches two services. InitializeBinding then ties each control to a
 * property of VorgangEinstellungenDataSource; combo boxes use the option dictionaries, which map
 * localized display texts to stored values. Two handlers act directly: one starts the GDPR run,
 * and one removes stored invoice PDFs from the database after the PDF option is switched off and
 * the user confirms twice.
 */
using CYLATRO.Database;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using Microsoft.Data.SqlClient;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using melveFen.Forms.Binder;
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Identity.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Gdpr;
using talteNor.Binding.Targets;
using privaNix;
using privaNix.Dialog;
using prireTec;

namespace melveFen.Forms.Einstellungen.Globale.Vorgänge;

[ToolboxItem(false)]
internal sealed partial class VorgangEinstellungenControl : cylatroUserControl, IUserControl<VorgangEinstellungenControl, VorgangEinstellungenDataSource>, ILocalizable
{
    /// <summary>
    /// Field initializers run before this body, so the option dictionaries already exist. If two of
    /// their resource texts were equal, the Dictionary initializer would throw ArgumentException
    /// and the control could not be constructed.
    /// </summary>
    public VorgangEinstellungenControl()
    {
        InitializeComponent();
        // Must come after InitializeComponent, because it writes to the controls created there and
        // overwrites the designer's hard-coded texts and tooltips.
        InitializeLocalizations();

        // This service comes from a new ServicePool, while the message service below comes from
        // the control's dependency resolver.
        _gdprObfuscationProviderService = new ServicePool().GetInstance<IGdprObfuscationProviderService>();
        // IsActive is read only here, so the GDPR group keeps this visibility for the control's
        // lifetime even if the service state changes later.
        gbGdpr.Visible = _gdprObfuscationProviderService.IsActive;

        _messageWindowService = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
    }

    /// <summary>
    /// Sets labels, group titles and tooltips only; combo box entries come from the option
    /// dictionaries through the binder.
    /// </summary>
    public void InitializeLocalizations()
    {
        gbAuftraegeRechnungen.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_GroupBox_Auftraege_Rechnungen;

        lblPositionsbeschreibung.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_Label_Positionsbeschreibung_Druckvorlage;
        ToolTipProvider.SetToolTip(cmbPositionsbeschreibung, Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_ComboBox_Positionsbeschreibung_Druckvorlage_ToolTip);
        lblZusatzgewichte.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_Label_Zusatzgewicht_Auftrag;
        cbPOSVorgaengeAnzeigen.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_CheckBox_Pos_Anzeigen;
        cbPDFsAnRechnungSpeichern.Text = Einstellungen.Resources.GlobaleEinstellungenResources.VorgangEinstellungenControl_CheckBox_PDFsAnRechnungSpeichern;
        ToolTipProvider.SetToolTip(cbPOSVorgaengeAnzeigen, Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_CheckBox_Pos_Anzeigen_ToolTip);

        gbBestandsreservierung.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_GroupBox_Bestandsreservierung;
        rbBestandsreservierungGlobal.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_RadioButton_Globale_Bestandsreservierung;
        rbBestandsreservierungFiFo.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_RadioButton_Auftragsspezifische_Bestandsreservierung;

        gbLieferantenbestellungen.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_GroupBox_Lieferantenbestellungen;
        cbEingangsrechnungenNutzen.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_CheckBox_Eingangsrechnung_Nutzen;
        ToolTipProvider.SetToolTip(cbEingangsrechnungenNutzen, Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_CheckBox_Eingangsrechnung_Nutzen_ToolTip);
        lblBetrachteXTage.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_Label_BeachteXTage;
        lblBetrachteXTage2.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_Label_BeachteXTage2;
        cbLieferzeitenAutoPflegen.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_CheckBox_Lieferzeit_Automatisch_Pflege;
        ToolTipProvider.SetToolTip(cbLieferzeitenAutoPflegen, Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_CheckBox_Lieferzeit_Automatisch_Pflege_ToolTip);
        cbLieferantenbestellungFreigeben.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_CheckBox_Lieferantenbestellungen_Freigeben;
        ToolTipProvider.SetToolTip(cbLieferantenbestellungFreigeben, Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_CheckBox_Lieferantenbestellungen_Freigeben_ToolTip);

        gbGdpr.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_GroupBox_DSGVO;
        btGdprAnonymize.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_GroupBox_DSGVO_ActionButton;
        // The tooltips for both stock-reservation radio buttons are set here in the GDPR block
        // rather than with their texts above; only the order of assignment differs.
        ToolTipProvider.SetToolTip(rbBestandsreservierungGlobal, Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_RadioButton_Ohne_Fifo_ToolTip);
        ToolTipProvider.SetToolTip(rbBestandsreservierungFiFo, Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_RadioButton_Nach_Fifo_ToolTip);

        gbUstIdPruefung.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_GroupBox_UstPruefen_Text;
        rbUstIdPruefungStandard.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_RadioButton_UstPruefenStandard_Text;
        rbUstIdPruefungMitAdressdaten.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_RadioButton_UstPruefenMitAdressdaten_Text;
        ToolTipProvider.SetToolTip(rbUstIdPruefungStandard, Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_RadioButton_UstPruefenStandard_Tooltip);
        ToolTipProvider.SetToolTip(rbUstIdPruefungMitAdressdaten, Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_RadioButton_UstPruefenMitAdressdaten_Tooltip);

        lblVerhaltenBeiAdressAenderung.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_Label_VerhaltenBeiAdressAenderung;
        ToolTipProvider.SetToolTip(cmbVerhaltenBeiAdressAenderung, Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_ComboBox_VerhaltenBeiAdressAenderung_ToolTip);
        lblMeldungPotentiellerAuftragsfehler.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_Label_MeldungPotentiellerAuftragsfehler;
        ToolTipProvider.SetToolTip(cmbMeldungPotentiellerAuftragsfehler, Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_ComboBox_MeldungPotentiellerAuftragsfehler_ToolTip);

        gbWawiPicklisten.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_GroupBox_WawiPicklisten;
        cbFehlerhaftePicklistenLoeschen.Text = Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_CheckBox_FehlerhaftePicklistenLoeschen;
        ToolTipProvider.SetToolTip(cbFehlerhaftePicklistenLoeschen, Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Vorgaenge_CheckBox_FehlerhaftePicklistenLoeschen_ToolTip);
    }

    /// <inheritdoc/>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public VorgangEinstellungenDataSource DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    protected override void InitializeBinding()
    {
        var binder = this.GetBinder();

        // The designer starts AutomatischPflegenContainer disabled, and this call links its
        // Enabled state to cbLieferzeitenAutoPflegen, so the day count follows the auto-maintain
        // checkbox.
        binder.BindEnabled(cbLieferzeitenAutoPflegen, AutomatischPflegenContainer);

        // The stored value is a single letter, "N", "K" or "L", chosen through the localized
        // display text that serves as the dictionary key.
        binder.Bind(data => data.AuftragPositionBeschreibung, cmbPositionsbeschreibung, _beschreibungOptionen);
        binder.Bind(data => data.AuftragZusatzgewicht, nudAuftragZusatzgewicht);
        binder.Bind(data => data.POSVorgaengeAnzeigen, cbPOSVorgaengeAnzeigen);
        binder.Bind(data => data.VerhaltenAdressAenderung, cmbVerhaltenBeiAdressAenderung, _verhaltenBeiAdressAenderungOptionen);
        // Both strings map to a bool. "Bei Warnungen und Fehlern" maps to false and "Nur bei
        // Fehlern" maps to true, matching the property name
        // VerkaufAuftragsdetailsHinweiseNurBeiFehlernAnzeigen.
        binder.Bind(data => data.VerkaufAuftragsdetailsHinweiseNurBeiFehlernAnzeigen, cmbMeldungPotentiellerAuftragsfehler, _meldungPotentiellerAuftragsfehlerOptionen);

        // A bool is spread over two radio buttons. False selects the "ohne FIFO" button and true
        // selects the FIFO button.
        binder.Bind(data => data.FIFOReservieren, new RadioButtonValueGroup<bool>[]
        {
            new RadioButtonValueGroup<bool>(rbBestandsreservierungGlobal, false),
            new RadioButtonValueGroup<bool>(rbBestandsreservierungFiFo, true)
        });

        binder.Bind(data => data.EingangsrechnungenNutzen, cbEingangsrechnungenNutzen);
        binder.Bind(data => data.LieferantenbestellungFreigeben, cbLieferantenbestellungFreigeben);
        binder.Bind(data => data.LieferzeitenAutoPflegen, cbLieferzeitenAutoPflegen);
        binder.Bind(data => data.LieferzeitenTage, nupLieferzeitenTage);

        binder.Bind(data => data.ShippingLabelsInDruckreihenfolgeEinbeziehen, cbShippingLabelsInDruckreihenfolgeEinbeziehen);

        binder.Bind(data => data.PDFsAnRechnungSpeichern, cbPDFsAnRechnungSpeichern);

        // False selects the VAT-ID-only check and true selects the check that also covers address
        // data.
        binder.Bind(data => data.UstIdPruefenMitAdresse, new RadioButtonValueGroup<bool>[]
        {
            new RadioButtonValueGroup<bool>(rbUstIdPruefungStandard, false),
            new RadioButtonValueGroup<bool>(rbUstIdPruefungMitAdressdaten, true)
        });

        binder.Bind(data => data.VersandPicklistenFehlerhafteLoeschenBeiAuslieferung, cbFehlerhaftePicklistenLoeschen);
    }

    /// <summary>
    /// async void keeps the event signature, so the caller never awaits this handler.
    /// </summary>
    private async void btGdprAnonymize_Click(object sender, EventArgs e)
    {
        // The button is hidden when the service is inactive, but this guard also stops a click
        // from doing anything in that case.
        if (!_gdprObfuscationProviderService.IsActive)
        {
            return;
        }

        // Disabling the button first prevents a second run from starting while the first is still
        // awaited.
        btGdprAnonymize.Enabled = false;
        try
        {
            // ConfigureAwait(false) lets the continuation, including the finally block, run off
            // the UI thread.
            await _gdprObfuscationProviderService.ExecuteGdprObfuscationAsync().ConfigureAwait(false);
        }
        finally
        {
            // InvokeIfRequired moves the re-enable back to the UI thread when needed. The finally
            // block runs whether the run succeeds or throws.
            this.InvokeIfRequired(() => btGdprAnonymize.Enabled = true);
        }
    }

    /// <summary>
    /// Runs on every check-state change. Only unchecking leads to the confirmation and deletion
    /// path below.
    /// </summary>
    private void cbPDFsAnRechnungSpeichern_CheckedChanged(object sender, EventArgs e)
    {
        if(cbPDFsAnRechnungSpeichern.Checked)
        {
            return;
        }

        var yesButton = new DialogCommandViewModel(
            Einstellungen.Resources.GlobaleEinstellungenResources.Question_Vorgaenge_RechnungsarchivierungUndSendenVonBelegbildernDeaktivieren_ConfirmButton);
        // Any result other than the confirm button restores the checkmark; this covers Cancel and
        // closing the dialog.
        if (_messageWindowService.ShowCustomMessage(
                Einstellungen.Resources.GlobaleEinstellungenResources.Question_Vorgaenge_RechnungsarchivierungUndSendenVonBelegbildernDeaktivieren_Text,
                Einstellungen.Resources.GlobaleEinstellungenResources.Question_Vorgaenge_RechnungsarchivierungUndSendenVonBelegbildernDeaktivieren_Title,
                [yesButton, DialogCommandViewModel.CancelCommand()]) != yesButton)
        {
            cbPDFsAnRechnungSpeichern.Checked = true;
            return;

        }

        // Answering No here leaves the option unchecked but keeps every PDF already stored.
        if(_messageWindowService.ShowMessage(Einstellungen.Resources.GlobaleEinstellungenResources.Question_Vorgaenge_PDFsAnRechnungLoeschen,
               buttons: MessageBoxButton.YesNo, icon: MessageBoxIcon.Warning) != DialogResult.Yes)
        {
            return;
        }

        try
        {
            // The SQL runs inside the delegate passed to HandleTask. Any exception that reaches
            // this method lands in the catch below, and the checkbox stays unchecked in that case.
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(() =>
            {
                using var db = new DatabaseConnection(DB.ConnectionFactory(), true);
                // The first statement deletes only tRechnungFile rows whose nDokumentTyp equals
                // PDFUnterRechnung. The second has no WHERE clause, so it empties
                // tRechnungAusgabeDateien completely.
                _ = db.ExecuteNonQuery(
                    """
                    DELETE rF FROM Rechnung.tRechnungFile rF
                    WHERE rF.nDokumentTyp = @nDokumentTyp;
                    DELETE FROM Rechnung.tRechnungAusgabeDateien;
                    """, [new SqlParameter("@nDokumentTyp", DokumentTyp.PDFUnterRechnung)]);
            });

            // Reached only when HandleTask returns without throwing.
            _messageWindowService.ShowMessage(Einstellungen.Resources.GlobaleEinstellungenResources.Message_PDFsAnRechnung_Entfernt);
        }
        catch (Exception exception)
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(exception);
        }
    }
}

#pragma warning restore IDE1006
