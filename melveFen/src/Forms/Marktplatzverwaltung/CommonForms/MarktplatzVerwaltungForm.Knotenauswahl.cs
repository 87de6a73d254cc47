/*
 * Reacts to a selection in the marketplace node tree by choosing which details control the form
 * shows and reloading only the data behind that control. The whole DataSource is suspended first.
 * Then each branch either calls Resume(true) or Refresh on one sub-source of DataSource, or awaits
 * RefreshListViewAsync on the chosen control's own Model. Several nodes share one control and
 * differ only in a filter mode set just before the reload. Parent nodes such as Amazon, Ebay,
 * Onlineshop and WeitereVerkaufskanaele fall through to one of their child views.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using CYLATRO.Ausgabe;
using CYLATRO.Framework.Core.Attributes;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.Enums;

// ReSharper disable ConvertSwitchStatementToSwitchExpression

namespace melveFen.Forms.Marktplatzverwaltung.CommonForms;

public partial class MarktplatzVerwaltungForm : Form, ILayoutSerializableChildren, IVerwaltungForm<MarktplatzVerwaltungDatasource>, ILocalizable
{
    /// <summary>
    /// Because the handler is async void, the code that raises the event does not wait for the
    /// awaited list refreshes to finish. Everything before the first await runs synchronously
    /// inside the event: the Suspend call, the DetailsControl swap and any filter change.
    /// </summary>
    private async void MarktplatzKnotenControl_MarktplatzKnotenSelected(object? sender, MarktplatzKnotenSelectedEventArgs e)
    {
        // Suspend runs before the switch, so the Resume in each branch always comes after it. If
        // DataSource is null, the null-conditional calls below do nothing, but DetailsControl is
        // still switched.
        DataSource?.Suspend();
        // The node is read from the tree control's SelectedMarktplatzKnoten property, not from the
        // event arguments in e.
        switch (marktplatzKnotenControl.SelectedMarktplatzKnoten)
        {
            case MarktplatzKnoten.AmazonAbrechnungsdaten:
                DetailsControl = _amazonAbrechnungsdatenControl;

                // Each Resume branch resumes only the sub-source that feeds the newly shown
                // control.
                DataSource?.AmazonAbrechnungsdaten?.Resume(true);
                break;

            // AmazonBuchungsdaten and AmazonVcsBuchungsdaten run the same body: both show the VCS
            // booking control and resume the VcsBuchungsdaten sub-source.
            case MarktplatzKnoten.AmazonBuchungsdaten:
                DetailsControl = _vcsBuchungsdatenControl;

                DataSource?.AmazonBuchungsdatenDatasource?.VcsBuchungsdaten?.Resume(true);
                break;

            case MarktplatzKnoten.AmazonVcsBuchungsdaten:
                DetailsControl = _vcsBuchungsdatenControl;

                DataSource?.AmazonBuchungsdatenDatasource?.VcsBuchungsdaten?.Resume(true);
                break;

            // VCS Lite booking data has its own control and resumes a sibling sub-source under the
            // same AmazonBuchungsdatenDatasource.
            case MarktplatzKnoten.AmazonVcsLiteBuchungsdaten:
                DetailsControl = _vcsLiteBuchungsdatenControl;

                DataSource?.AmazonBuchungsdatenDatasource?.VcsLiteBuchungsdaten?.Resume(true);
                break;

            // AmazonBelegupload and AmazonIduBelegupload both show the IDU upload control and
            // resume the same sub-source.
            case MarktplatzKnoten.AmazonBelegupload:
                DetailsControl = _iduBeleguploadControl;

                DataSource?.AmazonIduBeleguploadDatasource?.Resume(true);
                break;

            case MarktplatzKnoten.AmazonIduBelegupload:
                DetailsControl = _iduBeleguploadControl;

                DataSource?.AmazonIduBeleguploadDatasource?.Resume(true);
                break;

            case MarktplatzKnoten.AmazonVcsLiteBelegupload:
                DetailsControl = _vcsLiteBeleguploadControl;

                DataSource?.AmazonVcsLiteBeleguploadDatasource?.Resume(true);
                break;

            // Selecting the Amazon parent node lands on order management, the same view as its
            // AmazonBestellverwaltung child.
            case MarktplatzKnoten.Amazon:
            case MarktplatzKnoten.AmazonBestellverwaltung:
                DetailsControl = _amazonBestellverwaltungControl;

                DataSource?.AmazonBestellverwaltung?.Resume(true);
                break;

            case MarktplatzKnoten.AmazonAngebotsverwaltung:
                DetailsControl = _amazonAngebotsverwaltungControl;

                DataSource?.AmazonAngebotsverwaltung?.Resume(true);
                break;

            case MarktplatzKnoten.AmazonAufzuschaltendeAngebote:
                DetailsControl = _amazonAufzuschaltendeAngeboteControl;

                DataSource?.AmazonAufzuschaltendeAngebote?.Resume(true);
                break;

            // The three lister nodes share _amazonListerControl and differ only in filter mode.
            // The mode is set before the awaited refresh so the reloaded list uses it: Default
            // here, ActiveOffers and PendingOffers below. ConfigureAwait(true) resumes the method
            // on the captured UI context.
            case MarktplatzKnoten.AmazonListerNew:
                DetailsControl = _amazonListerControl;

                _amazonListerControl.Model.SetFilterMode(AmazonListerOverviewFilterMode.Default);
                await _amazonListerControl.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            case MarktplatzKnoten.AmazonListerNewLaufendeAngebote:
                DetailsControl = _amazonListerControl;

                _amazonListerControl.Model.SetFilterMode(AmazonListerOverviewFilterMode.ActiveOffers);
                await _amazonListerControl.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            case MarktplatzKnoten.AmazonListerNewEinzustellendeAngebote:
                DetailsControl = _amazonListerControl;

                _amazonListerControl.Model.SetFilterMode(AmazonListerOverviewFilterMode.PendingOffers);
                await _amazonListerControl.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            // Here and in the later branches written as DataSource?.X.Method(), only DataSource is
            // null-checked. Whenever DataSource is non-null, the sub-source X is dereferenced
            // directly.
            case MarktplatzKnoten.AmazonMultiChannelAuftraege:
                DetailsControl = _amazonMultiChannelAuftraegeControl;

                DataSource?.AmazonMultiChannelAuftraege.Resume(true);
                break;

            // The returns view reloads through its own Model rather than through DataSource, so it
            // refreshes even when DataSource is null.
            case MarktplatzKnoten.AmazonReturn:
                DetailsControl = _amazonReturnControl;

                await _amazonReturnControl.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            // The three credit-note views call Refresh() on their sub-source instead of
            // Resume(true).
            case MarktplatzKnoten.AmazonGutschriften:
                DetailsControl = _amazonGutschriftenControl;

                DataSource?.AmazonGutschriften.Refresh();
                break;

            case MarktplatzKnoten.AmazonGutschriftenAFN:
                DetailsControl = _amazonGutschriftenAFNControl;

                DataSource?.AmazonGutschriftenAFN.Refresh();
                break;

            case MarktplatzKnoten.AmazonGutschriftenMFN:
                DetailsControl = _amazonGutschriftenMFNControl;

                DataSource?.AmazonGutschriftenMFN.Refresh();
                break;

            // The AmazonAbgleich parent falls through to order reconciliation, the same view as
            // AmazonAbgleichBestellungen.
            case MarktplatzKnoten.AmazonAbgleich:
            case MarktplatzKnoten.AmazonAbgleichBestellungen:
                DetailsControl = _amazonAbgleichBestellungenControl;

                DataSource?.AmazonAbgleichBestellungen.Resume(true);
                break;

            case MarktplatzKnoten.AmazonAbgleichAngebote:
                DetailsControl = _amazonAbgleichAngebote;
                DataSource?.AmazonAbgleichAngebote.Resume(true);
                break;

            // Cancellation requests reload through the control's Model, not through a DataSource
            // sub-source.
            case MarktplatzKnoten.AmazonStornoAnfragen:
                DetailsControl = _amazonAbgleichStornoAnfrage;
                await _amazonAbgleichStornoAnfrage.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            // The Ebay parent, EbayAngebote and EbayLaufendeAngebote all show the running-offers
            // control and resume its sub-source.
            case MarktplatzKnoten.Ebay:
            case MarktplatzKnoten.EbayAngebote:
            case MarktplatzKnoten.EbayLaufendeAngebote:
                DetailsControl = _ebayLaufendeAngeboteControl;

                DataSource?.EbayLaufendeAngebote.Resume(true);
                break;

            case MarktplatzKnoten.EbayMarketingAngebote:
                DetailsControl = _ebayMarketingAngeboteControl;

                DataSource?.EbayMarketingAngebote.Resume(true);
                break;

            case MarktplatzKnoten.EbayEinzustellendeAngebote:
                DetailsControl = _ebayEinzustellendeAngeboteControl;

                DataSource?.EbayEinzustellendeAngebote.Resume(true);
                break;

            case MarktplatzKnoten.EbayNichtLaufendeAngebote:
                DetailsControl = _ebayNichtLaufendeAngeboteControl;

                DataSource?.EbayNichtLaufendeAngebote.Resume(true);
                break;

            case MarktplatzKnoten.EbayZuAktualisierendeAngebote:
                DetailsControl = _ebayZuAktualisierendeAngeboteControl;

                DataSource?.EbayZuAktualisierendeAngebote.Resume(true);
                break;

            case MarktplatzKnoten.EbayAngebotsvorlagen:
                DetailsControl = _ebayAngebotsvorlagenControl;

                DataSource?.EbayAngebotsvorlagen.Resume(true);
                break;

            case MarktplatzKnoten.EbayPreisvorschlaege:
                DetailsControl = _ebayPreisvorschlaegeControl;

                DataSource?.EbayPreisvorschlaege.Resume(true);
                break;

            case MarktplatzKnoten.EbayKundenanfragen:
                DetailsControl = _ebayKundenanfragenControl;

                DataSource?.EbayKundenanfragen.Resume(true);
                break;

            case MarktplatzKnoten.EbayKundenfeedback:
                DetailsControl = _ebayKundenfeedbackControl;

                DataSource?.EbayKundenfeedback.Resume(true);
                break;

            // The EbayBestellungen parent falls through to open orders.
            case MarktplatzKnoten.EbayBestellungen:
            case MarktplatzKnoten.EbayOffeneBestellungen:
                DetailsControl = _ebayOffeneBestellungenControl;
                DataSource?.EbayOffeneBestellungen.Resume(true);
                break;

            case MarktplatzKnoten.EbayAbgeschlosseneBestellungen:
                DetailsControl = _ebayAbgeschlosseneBestellungenControl;

                DataSource?.EbayAbgeschlosseneBestellungen.Resume(true);
                break;

            // Deleted eBay orders reload through the control's Model, so this branch does not
            // depend on DataSource.
            case MarktplatzKnoten.EbayGeloeschteBestellungen:
                DetailsControl = _ebayGeloeschteBestellungen;
                await _ebayGeloeschteBestellungen.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            // Every offer node under WeitereVerkaufskanaele shares _scxAngeboteControl and the
            // ScxAngebote sub-source. Each branch writes Filter.Modus before Resume so the resumed
            // load uses that mode. For example, the parent node and WeitereVerkaufskanaeleAngebote
            // set All, while WeitereVerkaufskanaeleAngeboteLaufende sets Active. An explicit null
            // check replaces the null-conditional here because two statements need DataSource.
            case MarktplatzKnoten.WeitereVerkaufskanaele:
            case MarktplatzKnoten.WeitereVerkaufskanaeleAngebote:
                DetailsControl = _scxAngeboteControl;
                if (DataSource is not null)
                {
                    DataSource.ScxDatasource.ScxAngebote.Filter.Modus = ScxAngebotModus.All;
                    DataSource.ScxDatasource.ScxAngebote.Resume(true);
                }

                break;

            // Only DataSource is checked; ScxDatasource and ScxWichtigeEreignisse are dereferenced
            // directly.
            case MarktplatzKnoten.WeitereVerkaufskanaeleWichtigeEreignisse:
                DetailsControl = _scxWichtigeEreignisseControl;
                if (DataSource is not null)
                {
                    DataSource.ScxDatasource.ScxWichtigeEreignisse.Resume(true);
                }

                break;
            // Sets Active before resuming. Because the filter is stored on the shared sub-source,
            // it stays set until another offer node overwrites it.
            case MarktplatzKnoten.WeitereVerkaufskanaeleAngeboteLaufende:
                DetailsControl = _scxAngeboteControl;
                if (DataSource is not null)
                {
                    DataSource.ScxDatasource.ScxAngebote.Filter.Modus = ScxAngebotModus.Active;
                    DataSource.ScxDatasource.ScxAngebote.Resume(true);
                }

                break;

            // Sets ToUpload before resuming the shared offer sub-source.
            case MarktplatzKnoten.WeitereVerkaufskanaeleAngeboteEinzustellende:
                DetailsControl = _scxAngeboteControl;
                if (DataSource is not null)
                {
                    DataSource.ScxDatasource.ScxAngebote.Filter.Modus = ScxAngebotModus.ToUpload;
                    DataSource.ScxDatasource.ScxAngebote.Resume(true);
                }

                break;

            // Sets ToUpdate before resuming the shared offer sub-source.
            case MarktplatzKnoten.WeitereVerkaufskanaeleAngeboteZuAktualisierende:
                DetailsControl = _scxAngeboteControl;
                if (DataSource is not null)
                {
                    DataSource.ScxDatasource.ScxAngebote.Filter.Modus = ScxAngebotModus.ToUpdate;
                    DataSource.ScxDatasource.ScxAngebote.Resume(true);
                }

                break;

            // From here on, the WeitereVerkaufskanaele views reload only through their control's
            // Model, never through DataSource.
            case MarktplatzKnoten.WeitereVerkaufskanaeleExternalDocument:
                DetailsControl = _scxExternalDocumentControl;
                await _scxExternalDocumentControl.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            case MarktplatzKnoten.WeitereVerkaufskanaeleBestellungen:
                DetailsControl = _scxBestellungen;
                await _scxBestellungen.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            // Bestellabgleich shows _scxZuAktualisierendeZahlungen, the same control and refresh
            // as the ZuAktualisierendeZahlungen node below.
            case MarktplatzKnoten.WeitereVerkaufskanaeleBestellabgleich:
                DetailsControl = _scxZuAktualisierendeZahlungen;
                await _scxZuAktualisierendeZahlungen.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            case MarktplatzKnoten.WeitereVerkaufskanaeleZuAktualisierendeZahlungen:
                DetailsControl = _scxZuAktualisierendeZahlungen;
                await _scxZuAktualisierendeZahlungen.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            case MarktplatzKnoten.WeitereVerkaufskanaeleZuAktualisierendeRetouren:
                DetailsControl = _scxZuAktualisierendeRetouren;
                await _scxZuAktualisierendeRetouren.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            case MarktplatzKnoten.WeitereVerkaufskanaeleZuAktualisierendeVersanddaten:
                DetailsControl = _scxZuAktualisierendeVersanddaten;
                await _scxZuAktualisierendeVersanddaten.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            case MarktplatzKnoten.WeitereVerkaufskanaeleZuAktualisierendeStornos:
                DetailsControl = _scxZuAktualisierendeStornos;
                await _scxZuAktualisierendeStornos.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;
            // Cancellation requests have their own control, separate from the cancellations
            // control in the branch above.
            case MarktplatzKnoten.WeitereVerkaufskanaeleZuAktualisierendeStornoanfragen:
                DetailsControl = _scxZuAktualisierendeStornoanfragen;
                await _scxZuAktualisierendeStornoanfragen.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            // The Belegupload parent node shows the invoice-correction upload control, the same
            // one the WeitereVerkaufskanaeleBeleguploadRechnungskorrektur node uses.
            case MarktplatzKnoten.WeitereVerkaufskanaeleBelegupload:
                DetailsControl = _scxBeleguploadRechnungskorrektur;
                await _scxBeleguploadRechnungskorrektur.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            case MarktplatzKnoten.WeitereVerkaufskanaeleBeleguploadRechnungskorrektur:
                DetailsControl = _scxBeleguploadRechnungskorrektur;
                await _scxBeleguploadRechnungskorrektur.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            // The two PDF upload nodes each have their own control and model.
            case MarktplatzKnoten.WeitereVerkaufskanaeleBeleguploadRechnungPdf:
                DetailsControl = _scxBeleguploadRechnungPdf;
                await _scxBeleguploadRechnungPdf.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            case MarktplatzKnoten.WeitereVerkaufskanaeleBeleguploadRechnungskorrekturPdf:
                DetailsControl = _scxBeleguploadRechnungskorrekturPdf;
                await _scxBeleguploadRechnungskorrekturPdf.Model.RefreshListViewAsync().ConfigureAwait(true);
                break;

            // The Onlineshop parent falls through to the faulty-orders view.
            case MarktplatzKnoten.Onlineshop:
            case MarktplatzKnoten.OnlineshopFehlerhafteBestellungen:
                DetailsControl = _onlineshopFehlerhafteBestellungenControl;
                DataSource?.OnlineShopFehlerhafteBestellungen.Resume(true);
                break;

            // New online-shop customers resume the OnlineshopKunden sub-source.
            case MarktplatzKnoten.OnlineshopNeukunden:
                DetailsControl = _onlineshopKundeControl;
                DataSource?.OnlineshopKunden.Resume(true);
                break;

            // The selected custom view's Id is used as a key into _customListViews. If the key is
            // missing, DetailsControl becomes null, but ResumeCustom is still called with the same
            // Id. SelectedCustomListView itself is dereferenced without a null check.
            case MarktplatzKnoten.CustomListView:
                DetailsControl = _customListViews.TryGetValue(marktplatzKnotenControl.SelectedCustomListView.Id, out var view) ? view.Control : null;
                DataSource?.ResumeCustom(marktplatzKnotenControl.SelectedCustomListView.Id);
                break;

            // Undefined leaves the current DetailsControl in place and resumes nothing, so
            // DataSource stays suspended after the Suspend call above.
            case MarktplatzKnoten.Undefined:
                break;

            // Any node value without its own case clears the details area. As with Undefined, no
            // sub-source is resumed.
            default:
                DetailsControl = null;
                break;
        }
    }
}
