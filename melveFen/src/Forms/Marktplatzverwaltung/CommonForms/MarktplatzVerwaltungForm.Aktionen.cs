/*
 * Part of the marketplace management window: it spreads one data source over the window's many
 * list controls, swaps the control shown in the details panel, and holds the action objects that
 * other code reaches through internal read-only properties. Setting DataSource gives each sub-list
 * to its control. Choosing a tree node goes through OnSelectedKnotenChanged to
 * MarktplatzKnotenControl_MarktplatzKnotenSelected, together with the node that was chosen. Error
 * texts and context-menu mappings go straight through to the eBay list controls, and no copy is
 * kept here. The reconcile menu and the service-built list models come from the Initialize…
 * methods, and InitializeAbgleichContextMenu must run before InitializeLocalizations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using melveFen.Classes.CustomQueryOverview;
using melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;
using melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.FehlerhafteBestellungen;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.Kunden;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Models;
using talteNor.Actions;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.ApplicationServices;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Ebay.ApplicationServices;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Scx.ApplicationServices;
using melveFen.Forms.Marktplatzverwaltung.CommonForms.Resources;

namespace melveFen.Forms.Marktplatzverwaltung.CommonForms;

/// <summary>
/// The window's data source, actions and details area (in no file of the first commit; written from the constructor,
/// which wraps each list's action into its field, from the controller, which subscribes to the <c>Action…</c>
/// properties, from the node handler, which shows the chosen node's list in <see cref="DetailsControl"/>, and from the
/// interfaces the window implements).
/// </summary>
public partial class MarktplatzVerwaltungForm
{
    /// <summary>
    /// Backing field of DataSource. It stays null until the first assignment, and it is the only
    /// place where the window keeps the whole source; each list control holds just its own part.
    /// </summary>
    private MarktplatzVerwaltungDatasource _dataSource;

    /// <summary>
    /// The window's data source: each of its lists goes to its list control; null unbinds them. The area sets it once
    /// it has created the window.
    /// </summary>
    public MarktplatzVerwaltungDatasource DataSource
    {
        // Returns the stored reference and does not rebuild it from the list controls. A caller
        // therefore gets back exactly the object it assigned, including null.
        get => _dataSource;
        set
        {
            // The field is stored before any control is bound, so code that reads DataSource while
            // a control takes its new list already sees the new value. The setter does not compare
            // against the old value: assigning the same source again rebinds all 29 controls.
            _dataSource = value;
            // Each of the following lines uses value?., so assigning null sets every control's
            // DataSource to null and unbinds all lists in one step. With a non-null source, for
            // example, this control receives its AmazonAbrechnungsdaten list.
            _amazonAbrechnungsdatenControl.DataSource = value?.AmazonAbrechnungsdaten;
            _amazonAbgleichAngebote.DataSource = value?.AmazonAbgleichAngebote;
            _amazonBestellverwaltungControl.DataSource = value?.AmazonBestellverwaltung;
            _amazonMultiChannelAuftraegeControl.DataSource = value?.AmazonMultiChannelAuftraege;
            _amazonAbgleichBestellungenControl.DataSource = value?.AmazonAbgleichBestellungen;
            _amazonAufzuschaltendeAngeboteControl.DataSource = value?.AmazonAufzuschaltendeAngebote;
            _amazonAngebotsverwaltungControl.DataSource = value?.AmazonAngebotsverwaltung;
            _amazonGutschriftenControl.DataSource = value?.AmazonGutschriften;
            _amazonGutschriftenAFNControl.DataSource = value?.AmazonGutschriftenAFN;
            _amazonGutschriftenMFNControl.DataSource = value?.AmazonGutschriftenMFN;
            // The eBay lists follow the same pattern. Each control takes one property of the
            // source directly, so a null property only clears that one control.
            _ebayKundenfeedbackControl.DataSource = value?.EbayKundenfeedback;
            _ebayLaufendeAngeboteControl.DataSource = value?.EbayLaufendeAngebote;
            _ebayMarketingAngeboteControl.DataSource = value?.EbayMarketingAngebote;
            _ebayEinzustellendeAngeboteControl.DataSource = value?.EbayEinzustellendeAngebote;
            _ebayNichtLaufendeAngeboteControl.DataSource = value?.EbayNichtLaufendeAngebote;
            _ebayZuAktualisierendeAngeboteControl.DataSource = value?.EbayZuAktualisierendeAngebote;
            _ebayAngebotsvorlagenControl.DataSource = value?.EbayAngebotsvorlagen;
            _ebayPreisvorschlaegeControl.DataSource = value?.EbayPreisvorschlaege;
            _ebayKundenanfragenControl.DataSource = value?.EbayKundenanfragen;
            _ebayOffeneBestellungenControl.DataSource = value?.EbayOffeneBestellungen;
            _ebayAbgeschlosseneBestellungenControl.DataSource = value?.EbayAbgeschlosseneBestellungen;
            // Here the null-conditional covers only value itself. A non-null source must also
            // carry a non-null AmazonBuchungsdatenDatasource, or this line throws before the rest
            // of the controls are bound.
            _vcsBuchungsdatenControl.DataSource = value?.AmazonBuchungsdatenDatasource.VcsBuchungsdaten;
            // This line reads the same nested AmazonBuchungsdatenDatasource as the line above, so
            // both VCS controls always get their lists from one object.
            _vcsLiteBuchungsdatenControl.DataSource = value?.AmazonBuchungsdatenDatasource.VcsLiteBuchungsdaten;
            // The two document-upload controls are each given a whole data source object, not a
            // single list taken from one.
            _vcsLiteBeleguploadControl.DataSource = value?.AmazonVcsLiteBeleguploadDatasource;
            _iduBeleguploadControl.DataSource = value?.AmazonIduBeleguploadDatasource;
            // The online-shop lists are again plain properties of the source.
            _onlineshopFehlerhafteBestellungenControl.DataSource = value?.OnlineShopFehlerhafteBestellungen;
            _onlineshopKundeControl.DataSource = value?.OnlineshopKunden;
            // Like the AmazonBuchungsdatenDatasource lines, this needs ScxDatasource to be
            // non-null whenever value is non-null. Both SCX controls read their lists from it.
            _scxAngeboteControl.DataSource = value?.ScxDatasource.ScxAngebote;
            _scxWichtigeEreignisseControl.DataSource = value?.ScxDatasource.ScxWichtigeEreignisse;
        }
    }

    /// <summary>The window's controls and its custom lists, whose layout is kept.</summary>
    IEnumerable<object> ILayoutSerializableChildren.Children => Controls.Cast<Control>().Concat(_customListViews.Values.Select(view => view.Control)).Distinct();

    /// <summary>The list shown beside the tree; none: the area stays empty.</summary>
    private Control? DetailsControl
    {
        // Treats the first control in panelDetails as the one shown. An empty panel yields null,
        // and that is also what a null assignment leaves behind.
        get => panelDetails.Controls.Count > 0 ? panelDetails.Controls[0] : null;
        set
        {
            // Skips the work when the requested control is already shown. Without this check,
            // setting the same control would take it out of the panel and put it back again.
            if (ReferenceEquals(DetailsControl, value))
            {
                return;
            }

            // Control.ControlCollection.Clear removes the controls without disposing them. A list
            // control taken out here therefore stays usable and can be shown again later. Clear
            // also empties the panel before a new control goes in, so at most one control is ever
            // held there.
            panelDetails.Controls.Clear();
            // When null is assigned, the panel is left empty and the getter then returns null.
            if (value != null)
            {
                panelDetails.Controls.Add(value);
            }
        }
    }

    /// <summary>A node was chosen in the tree: the node handler shows its list.</summary>
    private void OnSelectedKnotenChanged(object? sender, EventArgs e)
    {
        // Builds the event args from SelectedMarktplatzKnoten, which falls back to
        // MarktplatzKnoten.Undefined when no tree node is selected. It then calls the node handler
        // directly, so this path and the tree's MarktplatzKnotenSelected event reach the same
        // handler with the same kind of argument.
        MarktplatzKnotenControl_MarktplatzKnotenSelected(sender, new MarktplatzKnotenSelectedEventArgs(marktplatzKnotenControl.SelectedMarktplatzKnoten));
    }

    /// <summary>
    /// Actions for eBay's running listings. Every field here is readonly, so each one can only be
    /// assigned in a constructor of this class and keeps that instance for the window's lifetime.
    /// The type argument IList&lt;…&gt; is the element type of the action: the rows of the matching
    /// list.
    /// </summary>
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayLaufendesAngebotAnschauen;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayLaufendeAngeboteBeenden;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayLaufendeAngeboteLoeschen;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayLaufendesAngebotBearbeiten;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayLaufendeAngeboteLaufzeitPruefen;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayLaufendeAngeboteErneutÜbertragen;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayLaufendeAngeboteFehleransicht;
    /// <summary>
    /// Mass update is a CombinedSimpleAction. Unlike its neighbours it has no list of rows as
    /// element type.
    /// </summary>
    private readonly CombinedSimpleAction _actionEbayLaufendeAngeboteMassenupdate;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayLaufendeAngeboteSelectionChanged;
    /// <summary>
    /// Actions for eBay listings that are still to be listed. Their element type is the same
    /// EbayAngebotViewmodelBase list used by the running listings.
    /// </summary>
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayEinzustellendeAngeboteLoeschen;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayEinzustellendesAngebotBearbeiten;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayEinzustellendeAngeboteErneutÜbertragen;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayEinzustellendeAngeboteFehleransicht;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayEinzustellendeAngeboteSelectionChanged;
    private readonly CombinedSimpleAction _actionEbayEinzustellendeAngeboteMassenupdate;
    /// <summary>
    /// Actions for eBay marketing listings. GlobaleEinstellungen is a CombinedSimpleAction and
    /// takes no rows.
    /// </summary>
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayMarketingAngebotAnschauen;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayMarketingAngebotBearbeiten;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayMarketingAngebotOeffnen;
    private readonly CombinedSimpleAction _actionEbayMarketingGlobaleEinstellungen;
    /// <summary>
    /// Actions for eBay listings that are not running. They use the same element type as the lists
    /// above.
    /// </summary>
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayNichtLaufendeAngeboteLoeschen;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayNichtLaufendesAngebotBearbeiten;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayNichtLaufendeWiederEinstellen;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayNichtLaufendeNeuEinstellen;
    private readonly CombinedSimpleAction _actionEbayNichtLaufendeAngeboteMassenupdate;
    /// <summary>
    /// The listings to update use their own view model type,
    /// EbayZuAktualisierendesAngebotViewModel, not EbayAngebotViewmodelBase.
    /// </summary>
    private readonly CombinedElementAction<IList<EbayZuAktualisierendesAngebotViewModel>> _actionEbayZuAktualisierendesAngebotBearbeiten;
    private readonly CombinedElementAction<IList<EbayZuAktualisierendesAngebotViewModel>> _actionEbayZuAktualisierendesAngebotFehleransicht;
    private readonly CombinedElementAction<IList<EbayZuAktualisierendesAngebotViewModel>> _actionEbayZuAktualisierendeAngeboteSelectionChanged;
    /// <summary>
    /// Actions for eBay listing templates. Their mass update is again a CombinedSimpleAction.
    /// </summary>
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayVorlageBearbeiten;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayVorlageNeuEinstellen;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayVorlagenMarkierteNeuEinstellen;
    private readonly CombinedElementAction<IList<EbayAngebotViewmodelBase>> _actionEbayVorlagenLoeschen;
    private readonly CombinedSimpleAction _actionEbayVorlagenMassenupdate;
    /// <summary>
    /// Actions for eBay price proposals, each working on a list of EbayPreisvorschlagViewmodel.
    /// </summary>
    private readonly CombinedElementAction<IList<EbayPreisvorschlagViewmodel>> _actionEbayPreisvorschlaegeAblehnen;
    private readonly CombinedElementAction<IList<EbayPreisvorschlagViewmodel>> _actionEbayPreisvorschlaegeAnnehmen;
    private readonly CombinedElementAction<IList<EbayPreisvorschlagViewmodel>> _actionEbayPreisvorschlaegeAnschauen;
    private readonly CombinedElementAction<IList<EbayPreisvorschlagViewmodel>> _actionEbayPreisvorschlaegeGegenvorschlag;
    private readonly CombinedElementAction<IList<EbayPreisvorschlagViewmodel>> _actionEbayPreisvorschlaegeLoeschen;
    private readonly CombinedElementAction<IList<EbayPreisvorschlagViewmodel>> _actionEbayPreisvorschlaegeArtikelOeffnen;
    /// <summary>
    /// Actions for eBay customer inquiries.
    /// </summary>
    private readonly CombinedElementAction<IList<EbayKundenanfrageViewmodel>> _actionEbayKundenanfragenBeantworten;
    private readonly CombinedElementAction<IList<EbayKundenanfrageViewmodel>> _actionEbayKundenanfragenAlsBeantwortetMarkieren;
    private readonly CombinedElementAction<IList<EbayKundenanfrageViewmodel>> _actionEbayKundenanfragenLoeschen;
    private readonly CombinedElementAction<IList<EbayKundenanfrageViewmodel>> _actionEbayKundenanfragenArtikelOeffnen;
    private readonly CombinedElementAction<IList<EbayKundenanfrageViewmodel>> _actionEbayKundenanfragenAngebotOeffnen;
    /// <summary>
    /// Actions for eBay customer feedback.
    /// </summary>
    private readonly CombinedElementAction<IList<EbayKundenfeedbackViewmodel>> _actionEbayKundenfeedbackArtikelOeffnen;
    private readonly CombinedElementAction<IList<EbayKundenfeedbackViewmodel>> _actionEbayKundenfeedbackAngebotOeffnen;
    /// <summary>
    /// Actions for open eBay orders, each working on a list of EbayTransactionViewmodelBase.
    /// </summary>
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionEbayOffeneBestellungenNachrichtSenden;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionEbayOffeneBestellungenAuftragErstellen;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionEbayOffeneBestellungenAngebotAnschauen;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionEbayOffeneBestellungenArtikelOeffnen;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionEbayOffeneBestellungenVorlageOeffnen;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionEbayOffeneBestellungenSecondChance;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionEbayOffeneBestellungenNeuEinstellen;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionEbayOffeneBestellungenLoeschen;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionEbayOffeneBestellungenKonfliktMelden;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionEbayOffeneBestellungenListViewEditCommand;
    /// <summary>
    /// Actions for closed eBay orders. They share the element type of the open orders, but each is
    /// a separate instance, so its handlers are wired separately.
    /// </summary>
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionAbgeschlosseneBestellungenAngebotAnschauen;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionAbgeschlosseneBestellungenArtikelOeffnen;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionAbgeschlosseneBestellungenVorlageOeffnen;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionAbgeschlosseneBestellungenNachrichtSenden;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionAbgeschlosseneBestellungenFeedback;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionAbgeschlosseneBestellungenNeuEinstellen;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionAbgeschlosseneBestellungenMarkierteNeuEinstellen;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionAbgeschlosseneBestellungenKonfliktMelden;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionAbgeschlosseneBestellungenAuftragOeffnen;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionEbayAbgeschlosseneBestellungenListViewEditCommand;
    private readonly CombinedElementAction<IList<EbayTransactionViewmodelBase>> _actionAbgeschlosseneBestellungenSelectionChanged;
    /// <summary>
    /// Actions for faulty online-shop orders. This field's name repeats Onlineshop, while the
    /// property that exposes it further down is named ActionOnlineshopBestellungÜbernehmen.
    /// </summary>
    private readonly CombinedElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>> _actionOnlineshopOnlineshopBestellungÜbernehmen;
    private readonly CombinedElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>> _actionOnlineshopBestellungWawiLöschen;
    private readonly CombinedElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>> _actionOnlineShopBestellungWawiUndShopLöschen;
    /// <summary>
    /// Actions for online-shop customers.
    /// </summary>
    private readonly CombinedElementAction<IList<OnlineshopKundeViewModel>> _actionOnlineshopKundenAktivieren;
    private readonly CombinedElementAction<IList<OnlineshopKundeViewModel>> _actionOnlineshopKundenLoeschen;
    /// <summary>
    /// Actions for SCX listings.
    /// </summary>
    private readonly CombinedElementAction<IList<SCXAngeboteViewModel>> _actionSCXAngebotBearbeiten;
    private readonly CombinedElementAction<IList<SCXAngeboteViewModel>> _actionSCXAngebotAufrufen;
    private readonly CombinedElementAction<IList<SCXAngeboteViewModel>> _actionSCXAngebotBeenden;
    private readonly CombinedElementAction<IList<SCXAngeboteViewModel>> _actionScxArtikelZuweisen;
    private readonly CombinedElementAction<IList<SCXAngeboteViewModel>> _actionScxRemoveItemFromOffer;
    private readonly CombinedElementAction<IList<SCXAngeboteViewModel>> _actionScxAngebotAktualisieren;
    private readonly CombinedElementAction<IList<SCXAngeboteViewModel>> _actionScxBestandAktualisieren;
    private readonly CombinedElementAction<IList<SCXAngeboteViewModel>> _actionScxDeleteOffer;
    private readonly CombinedElementAction<IList<SCXAngeboteViewModel>> _actionScxAngebotMaxBestandSetzen;
    private readonly CombinedElementAction<IList<SCXAngeboteViewModel>> _actionScxAngebotMinBestandSetzen;
    /// <summary>
    /// Actions for SCX important events.
    /// </summary>
    private readonly CombinedElementAction<IList<ScxWichtigeEreignisseViewModel>> _actionScxWichtigeEreignisseOeffnen;
    private readonly CombinedElementAction<IList<ScxWichtigeEreignisseViewModel>> _actionScxWichtigeEreignisseMarkieren;
    private readonly CombinedElementAction<IList<ScxWichtigeEreignisseViewModel>> _actionScxWichtigeEreignisseLoeschen;
    private readonly CombinedElementAction<IList<ScxWichtigeEreignisseViewModel>> _actionScxWichtigeEreignisseDetailsOeffnen;
    /// <summary>
    /// Actions for the Amazon VCS and VCS Lite booking data. The two view model types alternate in
    /// this block, so check each field's element type before wiring it.
    /// </summary>
    private readonly CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>> _actionAmazonVcsLiteBuchungsdatenOpenSalesOrder;
    private readonly CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>> _actionAmazonVcsLiteBuchungsdatenOpenExternalDocument;
    private readonly CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>> _actionAmazonVcsLiteBuchungsdatenAmazonUebersichtOeffnen;
    private readonly CombinedElementAction<IList<VcsBuchungsdatenViewModel>> _actionAmazonBuchungsdatenOpenInvoice;
    private readonly CombinedElementAction<IList<VcsBuchungsdatenViewModel>> _actionAmazonBuchungsdatenOpenExternalDocument;
    private readonly CombinedElementAction<IList<VcsBuchungsdatenViewModel>> _actionAmazonBuchungsdatenOpenSalesOrder;
    private readonly CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>> _actionAmazonVcsLiteBuchungsdatenKorrekturAusgewaehlte;
    private readonly CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>> _actionAmazonVcsLiteBuchungsdatenActionManuellVerarbeiten;
    private readonly CombinedElementAction<IList<VcsBuchungsdatenViewModel>> _actionAmazonVcsBuchungsdatenKorrekturAusgewaehlte;
    private readonly CombinedElementAction<IList<VcsBuchungsdatenViewModel>> _actionAmazonVcsBuchungsdatenManuellVerarbeiten;
    private readonly CombinedElementAction<IList<VcsBuchungsdatenViewModel>> _actionAmazonVcsBuchungsdatenAmazonUebersichtOeffnen;
    /// <summary>
    /// Actions for the IDU document upload.
    /// </summary>
    private readonly CombinedElementAction<IList<IduBeleguploadViewModel>> _actionAmazonIduBeleguploadAgain;
    private readonly CombinedElementAction<IList<IduBeleguploadViewModel>> _actionAmazonIduBeleguploadPrintAndUploadAgain;
    private readonly CombinedElementAction<IList<IduBeleguploadViewModel>> _actionAmazonIduBeleguploadStartPrintingAusgewaehlteBackground;
    private readonly CombinedElementAction<IList<IduBeleguploadViewModel>> _actionAmazonIduBeleguploadStartPrintingAusgewaehlteForeground;
    private readonly CombinedElementAction<IList<IduBeleguploadViewModel>> _actionAmazonIduBeleguploadAmazonUebersichtOeffnen;
    /// <summary>
    /// Actions for the VCS Lite document upload. They mirror the IDU group field for field but use
    /// VcsLiteBeleguploadViewModel.
    /// </summary>
    private readonly CombinedElementAction<IList<VcsLiteBeleguploadViewModel>> _actionAmazonVcsLiteBeleguploadAgain;
    private readonly CombinedElementAction<IList<VcsLiteBeleguploadViewModel>> _actionAmazonVcsLiteBeleguploadPrintAndUploadAgain;
    private readonly CombinedElementAction<IList<VcsLiteBeleguploadViewModel>> _actionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteBackground;
    private readonly CombinedElementAction<IList<VcsLiteBeleguploadViewModel>> _actionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteForeground;
    private readonly CombinedElementAction<IList<VcsLiteBeleguploadViewModel>> _actionAmazonVcsLiteBeleguploadAmazonUebersichtOeffnen;

    /// <summary>
    /// These four are SimpleAction, not Combined actions. _actionAbgleich is also bound to the
    /// reconcile menu item in InitializeAbgleichContextMenu, so the button and the menu trigger the
    /// same instance.
    /// </summary>
    internal SimpleAction ActionAbgleich => _actionAbgleich;

    internal SimpleAction ActionLogbuchAmazonEbay => _actionLogbuchAmazonEbay;

    internal SimpleAction ActionLogbuchIduVcs => _actionLogbuchIduVcs;

    internal SimpleAction ActionLogbuchOnlineshopScx => _actionLogbuchOnlineshopScx;

    /// <summary>
    /// From here on each property only returns its readonly field. Other code can attach to an
    /// action but cannot replace it, and the returned value is the same instance on every read.
    /// </summary>
    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayLaufendesAngebotAnschauen => _actionEbayLaufendesAngebotAnschauen;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayLaufendeAngeboteBeenden => _actionEbayLaufendeAngeboteBeenden;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayLaufendeAngeboteLoeschen => _actionEbayLaufendeAngeboteLoeschen;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayLaufendesAngebotBearbeiten => _actionEbayLaufendesAngebotBearbeiten;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayLaufendeAngeboteLaufzeitPruefen => _actionEbayLaufendeAngeboteLaufzeitPruefen;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayLaufendeAngeboteErneutÜbertragen => _actionEbayLaufendeAngeboteErneutÜbertragen;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayLaufendeAngeboteFehleransicht => _actionEbayLaufendeAngeboteFehleransicht;

    /// <summary>
    /// This property and the other Massenupdate properties return CombinedSimpleAction, matching
    /// their fields.
    /// </summary>
    internal CombinedSimpleAction ActionEbayLaufendeAngeboteMassenupdate => _actionEbayLaufendeAngeboteMassenupdate;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayLaufendeAngeboteSelectionChanged => _actionEbayLaufendeAngeboteSelectionChanged;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayEinzustellendeAngeboteLoeschen => _actionEbayEinzustellendeAngeboteLoeschen;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayEinzustellendesAngebotBearbeiten => _actionEbayEinzustellendesAngebotBearbeiten;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayEinzustellendeAngeboteErneutÜbertragen => _actionEbayEinzustellendeAngeboteErneutÜbertragen;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayEinzustellendeAngeboteFehleransicht => _actionEbayEinzustellendeAngeboteFehleransicht;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayEinzustellendeAngeboteSelectionChanged => _actionEbayEinzustellendeAngeboteSelectionChanged;

    internal CombinedSimpleAction ActionEbayEinzustellendeAngeboteMassenupdate => _actionEbayEinzustellendeAngeboteMassenupdate;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayMarketingAngebotAnschauen => _actionEbayMarketingAngebotAnschauen;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayMarketingAngebotBearbeiten => _actionEbayMarketingAngebotBearbeiten;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayMarketingAngebotOeffnen => _actionEbayMarketingAngebotOeffnen;

    internal CombinedSimpleAction ActionEbayMarketingGlobaleEinstellungen => _actionEbayMarketingGlobaleEinstellungen;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayNichtLaufendeAngeboteLoeschen => _actionEbayNichtLaufendeAngeboteLoeschen;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayNichtLaufendesAngebotBearbeiten => _actionEbayNichtLaufendesAngebotBearbeiten;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayNichtLaufendeWiederEinstellen => _actionEbayNichtLaufendeWiederEinstellen;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayNichtLaufendeNeuEinstellen => _actionEbayNichtLaufendeNeuEinstellen;

    internal CombinedSimpleAction ActionEbayNichtLaufendeAngeboteMassenupdate => _actionEbayNichtLaufendeAngeboteMassenupdate;

    /// <summary>
    /// These three properties return actions typed to EbayZuAktualisierendesAngebotViewModel,
    /// unlike the EbayAngebotViewmodelBase properties around them.
    /// </summary>
    internal CombinedElementAction<IList<EbayZuAktualisierendesAngebotViewModel>> ActionEbayZuAktualisierendesAngebotBearbeiten => _actionEbayZuAktualisierendesAngebotBearbeiten;

    internal CombinedElementAction<IList<EbayZuAktualisierendesAngebotViewModel>> ActionEbayZuAktualisierendesAngebotFehleransicht => _actionEbayZuAktualisierendesAngebotFehleransicht;

    internal CombinedElementAction<IList<EbayZuAktualisierendesAngebotViewModel>> ActionEbayZuAktualisierendeAngeboteSelectionChanged => _actionEbayZuAktualisierendeAngeboteSelectionChanged;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayVorlageBearbeiten => _actionEbayVorlageBearbeiten;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayVorlageNeuEinstellen => _actionEbayVorlageNeuEinstellen;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayVorlagenMarkierteNeuEinstellen => _actionEbayVorlagenMarkierteNeuEinstellen;

    internal CombinedElementAction<IList<EbayAngebotViewmodelBase>> ActionEbayVorlagenLoeschen => _actionEbayVorlagenLoeschen;

    internal CombinedSimpleAction ActionEbayVorlagenMassenupdate => _actionEbayVorlagenMassenupdate;

    internal CombinedElementAction<IList<EbayPreisvorschlagViewmodel>> ActionEbayPreisvorschlaegeAblehnen => _actionEbayPreisvorschlaegeAblehnen;

    internal CombinedElementAction<IList<EbayPreisvorschlagViewmodel>> ActionEbayPreisvorschlaegeAnnehmen => _actionEbayPreisvorschlaegeAnnehmen;

    internal CombinedElementAction<IList<EbayPreisvorschlagViewmodel>> ActionEbayPreisvorschlaegeAnschauen => _actionEbayPreisvorschlaegeAnschauen;

    internal CombinedElementAction<IList<EbayPreisvorschlagViewmodel>> ActionEbayPreisvorschlaegeGegenvorschlag => _actionEbayPreisvorschlaegeGegenvorschlag;

    internal CombinedElementAction<IList<EbayPreisvorschlagViewmodel>> ActionEbayPreisvorschlaegeLoeschen => _actionEbayPreisvorschlaegeLoeschen;

    internal CombinedElementAction<IList<EbayPreisvorschlagViewmodel>> ActionEbayPreisvorschlaegeArtikelOeffnen => _actionEbayPreisvorschlaegeArtikelOeffnen;

    internal CombinedElementAction<IList<EbayKundenanfrageViewmodel>> ActionEbayKundenanfragenBeantworten => _actionEbayKundenanfragenBeantworten;

    internal CombinedElementAction<IList<EbayKundenanfrageViewmodel>> ActionEbayKundenanfragenAlsBeantwortetMarkieren => _actionEbayKundenanfragenAlsBeantwortetMarkieren;

    internal CombinedElementAction<IList<EbayKundenanfrageViewmodel>> ActionEbayKundenanfragenLoeschen => _actionEbayKundenanfragenLoeschen;

    internal CombinedElementAction<IList<EbayKundenanfrageViewmodel>> ActionEbayKundenanfragenArtikelOeffnen => _actionEbayKundenanfragenArtikelOeffnen;

    internal CombinedElementAction<IList<EbayKundenanfrageViewmodel>> ActionEbayKundenanfragenAngebotOeffnen => _actionEbayKundenanfragenAngebotOeffnen;

    internal CombinedElementAction<IList<EbayKundenfeedbackViewmodel>> ActionEbayKundenfeedbackArtikelOeffnen => _actionEbayKundenfeedbackArtikelOeffnen;

    internal CombinedElementAction<IList<EbayKundenfeedbackViewmodel>> ActionEbayKundenfeedbackAngebotOeffnen => _actionEbayKundenfeedbackAngebotOeffnen;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionEbayOffeneBestellungenNachrichtSenden => _actionEbayOffeneBestellungenNachrichtSenden;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionEbayOffeneBestellungenAuftragErstellen => _actionEbayOffeneBestellungenAuftragErstellen;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionEbayOffeneBestellungenAngebotAnschauen => _actionEbayOffeneBestellungenAngebotAnschauen;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionEbayOffeneBestellungenArtikelOeffnen => _actionEbayOffeneBestellungenArtikelOeffnen;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionEbayOffeneBestellungenVorlageOeffnen => _actionEbayOffeneBestellungenVorlageOeffnen;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionEbayOffeneBestellungenSecondChance => _actionEbayOffeneBestellungenSecondChance;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionEbayOffeneBestellungenNeuEinstellen => _actionEbayOffeneBestellungenNeuEinstellen;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionEbayOffeneBestellungenLoeschen => _actionEbayOffeneBestellungenLoeschen;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionEbayOffeneBestellungenKonfliktMelden => _actionEbayOffeneBestellungenKonfliktMelden;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionEbayOffeneBestellungenListViewEditCommand => _actionEbayOffeneBestellungenListViewEditCommand;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionAbgeschlosseneBestellungenAngebotAnschauen => _actionAbgeschlosseneBestellungenAngebotAnschauen;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionAbgeschlosseneBestellungenArtikelOeffnen => _actionAbgeschlosseneBestellungenArtikelOeffnen;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionAbgeschlosseneBestellungenVorlageOeffnen => _actionAbgeschlosseneBestellungenVorlageOeffnen;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionAbgeschlosseneBestellungenNachrichtSenden => _actionAbgeschlosseneBestellungenNachrichtSenden;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionAbgeschlosseneBestellungenFeedback => _actionAbgeschlosseneBestellungenFeedback;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionAbgeschlosseneBestellungenNeuEinstellen => _actionAbgeschlosseneBestellungenNeuEinstellen;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionAbgeschlosseneBestellungenMarkierteNeuEinstellen => _actionAbgeschlosseneBestellungenMarkierteNeuEinstellen;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionAbgeschlosseneBestellungenKonfliktMelden => _actionAbgeschlosseneBestellungenKonfliktMelden;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionAbgeschlosseneBestellungenAuftragOeffnen => _actionAbgeschlosseneBestellungenAuftragOeffnen;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionEbayAbgeschlosseneBestellungenListViewEditCommand => _actionEbayAbgeschlosseneBestellungenListViewEditCommand;

    internal CombinedElementAction<IList<EbayTransactionViewmodelBase>> ActionAbgeschlosseneBestellungenSelectionChanged => _actionAbgeschlosseneBestellungenSelectionChanged;

    /// <summary>
    /// The property name drops the doubled Onlineshop of its field
    /// _actionOnlineshopOnlineshopBestellungÜbernehmen.
    /// </summary>
    internal CombinedElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>> ActionOnlineshopBestellungÜbernehmen => _actionOnlineshopOnlineshopBestellungÜbernehmen;

    internal CombinedElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>> ActionOnlineshopBestellungWawiLöschen => _actionOnlineshopBestellungWawiLöschen;

    internal CombinedElementAction<IList<OnlineshopFehlerhafteBestellungViewModel>> ActionOnlineShopBestellungWawiUndShopLöschen => _actionOnlineShopBestellungWawiUndShopLöschen;

    internal CombinedElementAction<IList<OnlineshopKundeViewModel>> ActionOnlineshopKundenAktivieren => _actionOnlineshopKundenAktivieren;

    internal CombinedElementAction<IList<OnlineshopKundeViewModel>> ActionOnlineshopKundenLoeschen => _actionOnlineshopKundenLoeschen;

    internal CombinedElementAction<IList<SCXAngeboteViewModel>> ActionSCXAngebotBearbeiten => _actionSCXAngebotBearbeiten;

    internal CombinedElementAction<IList<SCXAngeboteViewModel>> ActionSCXAngebotAufrufen => _actionSCXAngebotAufrufen;

    internal CombinedElementAction<IList<SCXAngeboteViewModel>> ActionSCXAngebotBeenden => _actionSCXAngebotBeenden;

    internal CombinedElementAction<IList<SCXAngeboteViewModel>> ActionScxArtikelZuweisen => _actionScxArtikelZuweisen;

    internal CombinedElementAction<IList<SCXAngeboteViewModel>> ActionScxRemoveItemFromOffer => _actionScxRemoveItemFromOffer;

    internal CombinedElementAction<IList<SCXAngeboteViewModel>> ActionScxAngebotAktualisieren => _actionScxAngebotAktualisieren;

    internal CombinedElementAction<IList<SCXAngeboteViewModel>> ActionScxBestandAktualisieren => _actionScxBestandAktualisieren;

    internal CombinedElementAction<IList<SCXAngeboteViewModel>> ActionScxDeleteOffer => _actionScxDeleteOffer;

    internal CombinedElementAction<IList<SCXAngeboteViewModel>> ActionScxAngebotMaxBestandSetzen => _actionScxAngebotMaxBestandSetzen;

    internal CombinedElementAction<IList<SCXAngeboteViewModel>> ActionScxAngebotMinBestandSetzen => _actionScxAngebotMinBestandSetzen;

    internal CombinedElementAction<IList<ScxWichtigeEreignisseViewModel>> ActionScxWichtigeEreignisseOeffnen => _actionScxWichtigeEreignisseOeffnen;

    internal CombinedElementAction<IList<ScxWichtigeEreignisseViewModel>> ActionScxWichtigeEreignisseMarkieren => _actionScxWichtigeEreignisseMarkieren;

    internal CombinedElementAction<IList<ScxWichtigeEreignisseViewModel>> ActionScxWichtigeEreignisseLoeschen => _actionScxWichtigeEreignisseLoeschen;

    internal CombinedElementAction<IList<ScxWichtigeEreignisseViewModel>> ActionScxWichtigeEreignisseDetailsOeffnen => _actionScxWichtigeEreignisseDetailsOeffnen;

    /// <summary>
    /// The VCS and VCS Lite properties here alternate between the two view model types, as their
    /// fields do.
    /// </summary>
    internal CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>> ActionAmazonVcsLiteBuchungsdatenOpenSalesOrder => _actionAmazonVcsLiteBuchungsdatenOpenSalesOrder;

    internal CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>> ActionAmazonVcsLiteBuchungsdatenOpenExternalDocument => _actionAmazonVcsLiteBuchungsdatenOpenExternalDocument;

    internal CombinedElementAction<IList<VcsBuchungsdatenViewModel>> ActionAmazonBuchungsdatenOpenInvoice => _actionAmazonBuchungsdatenOpenInvoice;

    internal CombinedElementAction<IList<VcsBuchungsdatenViewModel>> ActionAmazonBuchungsdatenOpenExternalDocument => _actionAmazonBuchungsdatenOpenExternalDocument;

    internal CombinedElementAction<IList<VcsBuchungsdatenViewModel>> ActionAmazonBuchungsdatenOpenSalesOrder => _actionAmazonBuchungsdatenOpenSalesOrder;

    internal CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>> ActionAmazonVcsLiteBuchungsdatenKorrekturAusgewaehlte => _actionAmazonVcsLiteBuchungsdatenKorrekturAusgewaehlte;

    internal CombinedElementAction<IList<VcsLiteBuchungsdatenViewModel>> ActionAmazonVcsLiteBuchungsdatenActionManuellVerarbeiten => _actionAmazonVcsLiteBuchungsdatenActionManuellVerarbeiten;

    internal CombinedElementAction<IList<VcsBuchungsdatenViewModel>> ActionAmazonVcsBuchungsdatenKorrekturAusgewaehlte => _actionAmazonVcsBuchungsdatenKorrekturAusgewaehlte;

    internal CombinedElementAction<IList<VcsBuchungsdatenViewModel>> ActionAmazonVcsBuchungsdatenManuellVerarbeiten => _actionAmazonVcsBuchungsdatenManuellVerarbeiten;

    internal CombinedElementAction<IList<VcsBuchungsdatenViewModel>> ActionAmazonVcsBuchungsdatenAmazonUebersichtOeffnen => _actionAmazonVcsBuchungsdatenAmazonUebersichtOeffnen;

    /// <summary>
    /// The IDU and VCS Lite upload properties use the same four names, each typed to its own view
    /// model.
    /// </summary>
    internal CombinedElementAction<IList<IduBeleguploadViewModel>> ActionAmazonIduBeleguploadAgain => _actionAmazonIduBeleguploadAgain;

    internal CombinedElementAction<IList<IduBeleguploadViewModel>> ActionAmazonIduBeleguploadPrintAndUploadAgain => _actionAmazonIduBeleguploadPrintAndUploadAgain;

    internal CombinedElementAction<IList<IduBeleguploadViewModel>> ActionAmazonIduBeleguploadStartPrintingAusgewaehlteBackground => _actionAmazonIduBeleguploadStartPrintingAusgewaehlteBackground;

    internal CombinedElementAction<IList<IduBeleguploadViewModel>> ActionAmazonIduBeleguploadStartPrintingAusgewaehlteForeground => _actionAmazonIduBeleguploadStartPrintingAusgewaehlteForeground;

    internal CombinedElementAction<IList<VcsLiteBeleguploadViewModel>> ActionAmazonVcsLiteBeleguploadAgain => _actionAmazonVcsLiteBeleguploadAgain;

    internal CombinedElementAction<IList<VcsLiteBeleguploadViewModel>> ActionAmazonVcsLiteBeleguploadPrintAndUploadAgain => _actionAmazonVcsLiteBeleguploadPrintAndUploadAgain;

    internal CombinedElementAction<IList<VcsLiteBeleguploadViewModel>> ActionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteBackground => _actionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteBackground;

    internal CombinedElementAction<IList<VcsLiteBeleguploadViewModel>> ActionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteForeground => _actionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteForeground;

    /// <summary>The errors eBay gave for the chosen running listing, shown beside its list (set by the controller).</summary>
    internal string EbayLaufendesAngebotFehler
    {
        // The text lives only in the list control, because both get and set forward to
        // Angebotsfehler. Replacing the control would therefore lose it.
        get => _ebayLaufendeAngeboteControl.Angebotsfehler;
        set => _ebayLaufendeAngeboteControl.Angebotsfehler = value;
    }

    /// <summary>The errors eBay gave for the chosen listing to be listed, shown beside its list.</summary>
    internal string EbayEinzustellendesAngebotFehler
    {
        // Forwards to the control for listings still to be listed, in the same way as
        // EbayLaufendesAngebotFehler.
        get => _ebayEinzustellendeAngeboteControl.Angebotsfehler;
        set => _ebayEinzustellendeAngeboteControl.Angebotsfehler = value;
    }

    /// <summary>The errors eBay gave for the chosen listing to update, shown beside its list.</summary>
    internal string EbayZuAktualisierendesAngebotFehler
    {
        // Forwards to the control for listings to update.
        get => _ebayZuAktualisierendeAngeboteControl.Angebotsfehler;
        set => _ebayZuAktualisierendeAngeboteControl.Angebotsfehler = value;
    }

    /// <summary>The errors eBay gave for the chosen closed sale's listing, shown below its list (set by the controller).</summary>
    internal string EbayAbgeschlosseneBestellungVuzFehler
    {
        // Forwards to the closed-orders control. The window keeps no copy of its own.
        get => _ebayAbgeschlosseneBestellungenControl.Angebotsfehler;
        set => _ebayAbgeschlosseneBestellungenControl.Angebotsfehler = value;
    }

    /// <summary>The context menus of the eBay listing lists: each list offers the options the controller hands it.</summary>
    internal void InitializeEbayLaufendContextMenuOptions(IDictionary<EbayAngebotContextMenuOption, EventHandler> mapping) => _ebayLaufendeAngeboteControl.InitializeContextMenuOptions(mapping);

    /// <summary>
    /// Each of these methods hands its mapping to exactly one list control. Options for one list
    /// therefore never reach another, and each list needs its own call.
    /// </summary>
    internal void InitializeEbayMarketingContextMenuOptions(IDictionary<EbayAngebotContextMenuOption, EventHandler> mapping) => _ebayMarketingAngeboteControl.InitializeContextMenuOptions(mapping);

    /// <summary>
    /// Forwards to the control for listings still to be listed.
    /// </summary>
    internal void InitializeEbayEinzustellendContextMenuOptions(IDictionary<EbayAngebotContextMenuOption, EventHandler> mapping) => _ebayEinzustellendeAngeboteControl.InitializeContextMenuOptions(mapping);

    /// <summary>
    /// Forwards to the control for listings that are not running.
    /// </summary>
    internal void InitializeEbayNichtLaufendContextMenuOptions(IDictionary<EbayAngebotContextMenuOption, EventHandler> mapping) => _ebayNichtLaufendeAngeboteControl.InitializeContextMenuOptions(mapping);

    /// <summary>
    /// Forwards to the templates control.
    /// </summary>
    internal void InitializeEbayVorlagenContextMenuOptions(IDictionary<EbayAngebotContextMenuOption, EventHandler> mapping) => _ebayAngebotsvorlagenControl.InitializeContextMenuOptions(mapping);

    /// <summary>
    /// The three overview services are readonly and are used only by the Initialize… methods below.
    /// They must be set before those methods run, or the first Create… call throws.
    /// </summary>
    private readonly IMarktplatzverwaltungEbayOverviewService _marktplatzverwaltungEbayOverviewService;

    private readonly IMarktplatzverwaltungAmazonOverviewService _marktplatzverwaltungAmazonOverviewService;

    private readonly IMarktplatzverwaltungScxOverviewService _marktplatzverwaltungScxOverviewService;

    /// <summary>
    /// Not readonly, because it is created in InitializeAbgleichContextMenu rather than in a field
    /// initializer. It stays null until that method runs.
    /// </summary>
    private ContextMenuStrip _contextMenuAbgleich;

    /// <summary>
    /// Also stays null until InitializeAbgleichContextMenu runs. InitializeLocalizations writes
    /// this item's Text, so that method must come first.
    /// </summary>
    private ToolStripMenuItem _abgleichStartenToolStripMenuItem;

    /// <summary>The reconcile button's menu: it starts the reconcile, as the button does.</summary>
    private void InitializeAbgleichContextMenu()
    {
        // The item is created without text. Its Text is filled in later by
        // InitializeLocalizations.
        _abgleichStartenToolStripMenuItem = new ToolStripMenuItem();
        _contextMenuAbgleich = new ContextMenuStrip();
        _contextMenuAbgleich.Items.Add(_abgleichStartenToolStripMenuItem);
        // Binding the window's reconcile action to the menu item lets the menu entry trigger the
        // same action as the reconcile button.
        _actionAbgleich.Bind(_abgleichStartenToolStripMenuItem);
        // Attaching the strip to btnAbgleich makes it open on that button only. Calling this
        // method again would build a new strip and item and bind the action once more.
        btnAbgleich.ContextMenuStrip = _contextMenuAbgleich;
    }

    /// <summary>The further sales channels' WPF-hosted lists get their models from the overview service.</summary>
    private void InitializeScx()
    {
        // Each line asks the SCX service for a new model and assigns it to one control. Running
        // this method twice replaces every model with a fresh one.
        _scxExternalDocumentControl.Model = _marktplatzverwaltungScxOverviewService.CreateExternalDocumentOverviewModel();
        _scxBestellungen.Model = _marktplatzverwaltungScxOverviewService.CreateBestellungenOverviewModel();
        _scxZuAktualisierendeZahlungen.Model = _marktplatzverwaltungScxOverviewService.CreateZuAktualisierendeZahlungenOverviewModel();
        _scxZuAktualisierendeRetouren.Model = _marktplatzverwaltungScxOverviewService.CreateZuAktualisierendeRetourenOverviewModel();
        _scxZuAktualisierendeVersanddaten.Model = _marktplatzverwaltungScxOverviewService.CreateZuAktualisierendeVersanddatenOverviewModel();
        _scxZuAktualisierendeStornos.Model = _marktplatzverwaltungScxOverviewService.CreateZuAktualisierendeStornosOverviewModel();
        _scxZuAktualisierendeStornoanfragen.Model = _marktplatzverwaltungScxOverviewService.CreateZuAktualisierendeStornoanfragenOverviewModel();
        _scxBeleguploadRechnungskorrektur.Model = _marktplatzverwaltungScxOverviewService.CreateBeleguploadRechnungskorrekturOverviewModel();
        _scxBeleguploadRechnungPdf.Model = _marktplatzverwaltungScxOverviewService.CreateBeleguploadRechnungPdfOverviewModel();
        _scxBeleguploadRechnungskorrekturPdf.Model = _marktplatzverwaltungScxOverviewService.CreateBeleguploadRechnungskorrekturPdfOverviewModel();
    }

    /// <summary>Amazon's WPF-hosted lists (listings, returns, cancellation requests) get their models from the overview service.</summary>
    private void InitializeAmazon()
    {
        // Three Amazon controls each get a newly created model from the Amazon overview service.
        _amazonListerControl.Model = _marktplatzverwaltungAmazonOverviewService.CreateListerOverviewModel();
        _amazonReturnControl.Model = _marktplatzverwaltungAmazonOverviewService.CreateReturnOverviewModel();
        _amazonAbgleichStornoAnfrage.Model = _marktplatzverwaltungAmazonOverviewService.CreateStornoAnfrageOverviewModel();
    }

    /// <summary>eBay's WPF-hosted list (the deleted orders) gets its model from the overview service.</summary>
    private void InitializeEbay()
    {
        // Only this one eBay control gets its model from a service; the other eBay lists are bound
        // through DataSource instead.
        _ebayGeloeschteBestellungen.Model = _marktplatzverwaltungEbayOverviewService.CreateGeloeschteBestellungenOverviewModel();
    }

    /// <summary>The texts the window sets itself.</summary>
    public void InitializeLocalizations()
    {
        // Throws a NullReferenceException if InitializeAbgleichContextMenu has not run yet,
        // because the menu item is created there.
        _abgleichStartenToolStripMenuItem.Text = CommonFormsResources.MarktplatzVerwaltungForm_InitializeLocalizations_Abgleich_starten;
    }

    /// <summary>
    /// Pairs a custom query overview with the list control created for it (as the other areas' windows do); the
    /// overview's Id is the key of <c>_customListViews</c>.
    /// </summary>
    internal struct CustomListViewInternal
    {
        /// <summary>
        /// Both arguments are stored as given, without null checks. A
        /// default(CustomListViewInternal) has null in both properties.
        /// </summary>
        public CustomListViewInternal(ICustomQueryOverview overview, Control detailsControl)
        {
            Overview = overview;
            Control = detailsControl;
        }

        /// <summary>
        /// The overview this entry belongs to. Its Id is used as the key in _customListViews.
        /// </summary>
        public ICustomQueryOverview Overview { get; }

        /// <summary>
        /// Children collects this Control from every entry in _customListViews after the window's
        /// own Controls, and Distinct drops a control that appears in both.
        /// </summary>
        public Control Control { get; }
    }
}
