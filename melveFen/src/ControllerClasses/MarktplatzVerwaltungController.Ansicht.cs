using melveFen.Classes;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.LogViewer;

namespace melveFen.ControllerClasses;

/// <summary>
/// The window's creation (in no file of the first commit; written from the controller's parts, whose
/// <c>Initialize…Actions</c> each subscribe one list's actions and which nothing else calls).
/// </summary>
public partial class MarktplatzVerwaltungController : VerwaltungBase<MarktplatzVerwaltungForm, MarktplatzVerwaltungDatasource>
{
    /// <summary>Shows the area's current data: the shown list reloads (as the other areas do).</summary>
    public override void RefreshView()
    {
        DataSource?.Refresh();
    }

    /// <summary>After a reconcile that changed Amazon data: the area's Amazon lists reload (the shown one at once).</summary>
    internal void RefreshAmazon()
    {
        DataSource.AmazonAbrechnungsdaten.Refresh();
        DataSource.AmazonBuchungsdatenDatasource.Refresh();
    }

    /// <summary>After a reconcile that changed eBay data: the area's eBay lists reload (the shown one at once).</summary>
    internal void RefreshEbay()
    {
        DataSource.EbayKundenfeedback.Refresh();
        DataSource.EbayLaufendeAngebote.Refresh();
        DataSource.EbayMarketingAngebote.Refresh();
        DataSource.EbayEinzustellendeAngebote.Refresh();
        DataSource.EbayNichtLaufendeAngebote.Refresh();
        DataSource.EbayZuAktualisierendeAngebote.Refresh();
        DataSource.EbayAngebotsvorlagen.Refresh();
        DataSource.EbayPreisvorschlaege.Refresh();
        DataSource.EbayKundenanfragen.Refresh();
        DataSource.EbayOffeneBestellungen.Refresh();
        DataSource.EbayAbgeschlosseneBestellungen.Refresh();
    }

    /// <summary>Opens the article of a list's row in the article details, then reloads the shown list.</summary>
    private void ArtikelOeffnen(int kArtikel)
    {
        ArtikelDetailsController.Run(kArtikel, ArtikeldetailsTabPage.Allgemein);
        RefreshView();
    }

    /// <summary>The Amazon/eBay log book button: the log book of the Amazon calls.</summary>
    private void Logbuch(object? sender, System.EventArgs e)
    {
        using var logbuch = new Forms.Amazon.fLogbuch();
        logbuch.ShowDialog();
    }

    /// <summary>The IDU/VCS log book button: the marketplace log viewer with the VCS self-invoice runs.</summary>
    private void LogbuchEinsehen(object? sender, System.EventArgs e)
    {
        DialogControllerAsync<MarktplatzLogViewer, Forms.Marktplatzverwaltung.LogViewer.Controls.LogViewerForm, LogViewerDataSource>.Run();
    }

    /// <summary>Creates the window and joins the actions of its buttons and lists to the controller.</summary>
    protected override MarktplatzVerwaltungForm CreateForm()
    {
        var marktplatzVerwaltungForm = new MarktplatzVerwaltungForm();

        InitializeButtonActions(marktplatzVerwaltungForm);
        InitializeEbayAngebotFunctionMapping();
        InitializeEbayLaufendeAngeboteActions(marktplatzVerwaltungForm);
        InitializeEbayMarketingActions(marktplatzVerwaltungForm);
        InitializeEbayEinzustellendeAngeboteActions(marktplatzVerwaltungForm);
        InitializeEbayNichtLaufendeAngeboteActions(marktplatzVerwaltungForm);
        InitializeEbayZuAktualisierendeAngeboteActions(marktplatzVerwaltungForm);
        InitializeEbayVorlagenActions(marktplatzVerwaltungForm);
        InitializeEbayPreisvorschlaegeActions(marktplatzVerwaltungForm);
        InitializeEbayKundenanfragenActions(marktplatzVerwaltungForm);
        InitializeEbayKundenfeedbackActions(marktplatzVerwaltungForm);
        InitializeEbayOffeneBestellungenActions(marktplatzVerwaltungForm);
        InitializeEbayAbgeschlosseneBestellungenActions(marktplatzVerwaltungForm);
        InitializeScxActions(marktplatzVerwaltungForm);
        InitializeOnlineShopActions(marktplatzVerwaltungForm);
        InitializeAmazonActions(marktplatzVerwaltungForm);

        return marktplatzVerwaltungForm;
    }

    /// <summary>Subscribes the Amazon lists' actions (VCS bookings, IDU and VCS Lite uploads) to their handlers.</summary>
    private void InitializeAmazonActions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
    {
        marktplatzVerwaltungForm.ActionAmazonVcsLiteBuchungsdatenOpenSalesOrder.Run += ActionAmazonVcsLiteBuchungsdatenOpenSalesOrderOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsLiteBuchungsdatenOpenExternalDocument.Run += ActionAmazonVcsLiteBuchungsdatenOpenExternalDocumentOnRun;
        marktplatzVerwaltungForm.ActionAmazonBuchungsdatenOpenInvoice.Run += ActionAmazonBuchungsdatenOpenInvoiceOnRun;
        marktplatzVerwaltungForm.ActionAmazonBuchungsdatenOpenExternalDocument.Run += ActionAmazonBuchungsdatenOpenExternalDocumentOnRun;
        marktplatzVerwaltungForm.ActionAmazonBuchungsdatenOpenSalesOrder.Run += ActionAmazonBuchungsdatenOpenSalesOrderOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsLiteBuchungsdatenKorrekturAusgewaehlte.Run += ActionAmazonVcsLiteBuchungsdatenKorrekturAusgewaehlteOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsLiteBuchungsdatenActionManuellVerarbeiten.Run += ActionAmazonVcsLiteBuchungsdatenActionManuellVerarbeitenOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsLiteBuchungsdatenKorrekturAlleDurchfuehren.Run += ActionAmazonVcsLiteBuchungsdatenKorrekturAlleOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsBuchungsdatenKorrekturAusgewaehlte.Run += ActionAmazonVcsBuchungsdatenKorrekturAusgewaehlteOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsBuchungsdatenKorrekturAlleDurchfuehren.Run += ActionAmazonVcsBuchungsdatenKorrekturAlleOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsBuchungsdatenManuellVerarbeiten.Run += ActionAmazonVcsBuchungsdatenManuellVerarbeitenOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsBuchungsdatenAmazonUebersichtOeffnen.Run += ActionAmazonVcsBuchungsdatenAmazonUebersichtOeffnenOnRun;
        marktplatzVerwaltungForm.ActionAmazonIduBeleguploadAgain.Run += ActionAmazonIduBeleguploadAgainOnRun;
        marktplatzVerwaltungForm.ActionAmazonIduBeleguploadPrintAndUploadAgain.Run += ActionAmazonIduBeleguploadPrintAndUploadAgainOnRun;
        marktplatzVerwaltungForm.ActionAmazonIduBeleguploadStartPrintingAusgewaehlteBackground.Run += ActionAmazonIduBeleguploadStartPrintingAusgewaehlteBackgroundOnRun;
        marktplatzVerwaltungForm.ActionAmazonIduBeleguploadStartPrintingAusgewaehlteForeground.Run += ActionAmazonIduBeleguploadStartPrintingAusgewaehlteForegroundOnRun;
        marktplatzVerwaltungForm.ActionAmazonIduBeleguploadStartPrintingAllBackground.Run += ActionAmazonIduBeleguploadStartPrintingAllBackgroundOnRun;
        marktplatzVerwaltungForm.ActionAmazonIduBeleguploadStartPrintingAllForeground.Run += ActionAmazonIduBeleguploadStartPrintingAllForegroundOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsLiteBeleguploadAgain.Run += ActionAmazonVcsLiteBeleguploadAgainOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsLiteBeleguploadPrintAndUploadAgain.Run += ActionAmazonVcsLiteBeleguploadPrintAndUploadAgainOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteBackground.Run += ActionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteBackgroundOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteForeground.Run += ActionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteForegroundOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsLiteBeleguploadStartPrintingAllBackground.Run += ActionAmazonVcsLiteBeleguploadStartPrintingAllBackgroundOnRun;
        marktplatzVerwaltungForm.ActionAmazonVcsLiteBeleguploadStartPrintingAllForeground.Run += ActionAmazonVcsLiteBeleguploadStartPrintingAllFouregroundOnRun;
    }
}
