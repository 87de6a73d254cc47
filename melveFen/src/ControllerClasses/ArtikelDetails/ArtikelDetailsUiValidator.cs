/*
 * Runs the checks on an article's entered data before it is saved, in a fixed order, and stops at
 * the first one that fails by returning false so the save does not go ahead.
 * ValidateVisibleArtikelDataAsync is the entry point. It first collects per-tab results from the
 * controller, then checks categories, stock, tab contents, the article number, images, custom
 * fields, subset data, the product group, serial numbers and voucher settings, handing several of
 * these to private helpers. Most failures switch the form to the matching tab through
 * ChangeTabAndShowError and show a dialog. Some dialogs instead let the user confirm and continue.
 * The dialogs come from the injected message service, from the service passed into the entry
 * method, or from one resolved out of the dependency container, depending on the check.
 */
using System;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using melveFen.Models.Globale;
using System.Threading.Tasks;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Artikel;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Shared;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelTyp;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.MehrzweckGutscheine;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using DevExpress.Mvvm;
using System.Collections.Generic;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Kategorie;
using CYLATRO.Data.Contracts.Keys;
using MessageBoxButton = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton;
using ArtikelVerwaltung = melveFen.Forms.ArtikelVerwaltung;

namespace melveFen.ControllerClasses.ArtikelDetails
{
    /// <summary>
    /// Neue separate Klasse für die abgesetzten UI-/Eingabe-Validierungen des Artikels vor dem Speichern
    /// - sollen in Zukunft die alte Eingaben-Validierung in der kompletten ArtikelDetailsForm ersetzen
    /// </summary>
    internal sealed class ArtikelDetailsUiValidator
    {
        #region Fields

        /// <summary>
        /// Service zum Anzeigen von Messageboxen
        /// </summary>
        private readonly IMessageWindowService _messageWindowService;

        /// <summary>
        /// Service zur Prüfung von Artikeltyp-Übergängen
        /// </summary>
        private readonly IArtikelTypService _artikelTypService;

        /// <summary>
        /// Service zum Artikel TransitionProblems enum zu Text Mapping
        /// </summary>
        private readonly ITransitionResourceMapper _transitionResourceMapper;
        
        /// <summary>
        /// Service zum laden von Texten in der Artikeldetails Form
        /// </summary>
        private readonly IArtikeldetailsTexteService _artikeldetailsTexteService;

        #endregion
        
        #region Constructor

        /// <summary>
        /// Only stores the four services for later use; nothing is checked or called here.
        /// IsGutscheinViewModelValid is the method that uses the type service, the fault-text
        /// mapper and the text service.
        /// </summary>
        public ArtikelDetailsUiValidator(IMessageWindowService messageWindowService,
            IArtikelTypService artikelTypService,
            ITransitionResourceMapper transitionResourceMapper,
            IArtikeldetailsTexteService artikeldetailsTexteService)
        {
            _messageWindowService = messageWindowService;
            _transitionResourceMapper = transitionResourceMapper;
            _artikeldetailsTexteService = artikeldetailsTexteService;
            _artikelTypService = artikelTypService;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Prüft auf eine bereits vergebene Artikelnummer
        /// </summary>
        /// <param name="artikelnummer"></param>
        /// <param name="artikelDetailsContext"></param>
        /// <returns></returns>
        private bool IsItemNumberAlreadyInUse(string artikelnummer, IArtikelDetailsContext artikelDetailsContext)
        {
            // Looks up articles by the given number and takes the first hit, or an empty item if
            // there is none. An empty item is assumed to carry a number that does not match, or a
            // key of zero or less; either one makes the check below return true.
            var item = jallaZaList.FindByArtNr(artikelnummer).FirstOrEmpty();
            // Returns false only when an article with a positive key holds exactly this number (an
            // ordinal string comparison) and it is not the article being edited. For example, if
            // article 42 is being edited and the lookup finds article 42 with the same number, the
            // result is true; if it finds article 17, the result is false. Callers treat true as
            // "the number may be used".
            return item.cArtNr != artikelnummer || item.kArtikel <= 0 || (item.kArtikel == artikelDetailsContext.Artikel.ArtikelKey.kArtikel && item.cArtNr == artikelnummer);
        }

        /// <summary>
        /// Ermittelt die nächste freie Artikelnummer
        /// </summary>
        /// <param name="artikelDetailsContext"></param>
        /// <returns></returns>
        private string GetNextFreieArtikelnummer(IArtikelDetailsContext artikelDetailsContext)
        {
            // Starts from the pool's current counter for the "Artikel" sequence. The
            // post-increment below means the first candidate is built from this exact value: with
            // a counter of 5, the first candidate uses 5, the next uses 6, and so on.
            var laufendeNummer = LaufendeNummernPool.GetCurrentDigit("Artikel", 0);

            // Loops until a candidate is free, with no upper limit, so it only ends once some
            // built number is not held by another article.
            while (true)
            {
                var artNr = LaufendeNummernPool.BuildNewNumber("Artikel", 0, laufendeNummer++);

                // IsItemNumberAlreadyInUse returns true for a usable number, so the first
                // candidate that no other article holds is returned straight away.
                if (IsItemNumberAlreadyInUse(artNr, artikelDetailsContext))
                {
                    return artNr;
                }

                // Runs only after a candidate was taken by another article, and passes that
                // taken candidate.
                LaufendeNummernPool.UpdateIfRequired("Artikel", 0, artNr);
            }
        }

        /// <summary>
        /// Helfer Methode um die Tabs zu wechseln und ggf. zusätzlich eine Fehlermeldung anzuzeigen
        /// </summary>
        /// <param name="tabs"></param>
        /// <param name="tabPage"></param>
        private void ChangeTabAndShowError(ArtikelDetailsTabs tabs, bool showErrorMessageBox, IArtikelDetailTabPage tabPage)
        {
            // The tab is selected before any dialog opens, so the user sees the faulty page behind
            // the message box.
            tabs.SelectTabPage(tabPage.DetailsTabPage);
            if (showErrorMessageBox)
            {
                // Shows one generic "check your input" warning resolved from the dependency
                // container. Callers that show their own specific message pass false to skip this
                // one.
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    ArtikelVerwaltung.Resources.Artikeldetails.Dialog_Speichern_ChangeTabAndShowError_Eingabe_Prüfen,
                    ArtikelVerwaltung.Resources.Artikeldetails.Dialog_Speichern_ChangeTabAndShowError_Ungültige_Eingabe,
                    MessageBoxButton.Ok, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Prüft, ob mindestens eine Kategorie zugeordnet ist
        /// </summary>
        /// <param name="artikel">Der zu prüfende Artikel</param>
        private static bool ValidateKategorien(IArtikeldetailsAggregate artikel)
        {
            // The categories come straight from the aggregate, so categories assigned in the UI
            // count only once they are in the aggregate.
            IArtikelKategorien artikelKategorien = artikel.ArtikelKategorien;
            // An empty collection shows the warning and then still reaches the return below, which
            // yields false because the count is zero.
            if (!artikelKategorien.Any())
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>()
                           .ShowMessage(
                               ArtikelVerwaltung.Resources.
                                                                  Artikeldetails.
                                                                  Speichern_Dialog_KeineKategorie_Text,
                                       ArtikelVerwaltung.Resources.
                                                                  Artikeldetails.
                                                                  Speichern_Dialog_KeineKategorie_Header,
                                       MessageBoxButton.Ok, MessageBoxIcon.Exclamation);
            }
                               
            return artikelKategorien.Count != 0;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Prüft eingegebene Artikeldaten vor dem Abspeichern auf Gültigkeit in nicht dezentral abgelegten Tabs + führt UI Aktionen vor dem Speichern durch
        /// </summary>
        /// <returns></returns>
        internal async Task<bool> ValidateVisibleArtikelDataAsync(
            IArtikeldetailsController artikeldetailsController,
            IArtikelDetailsContext artikelDetailsContext,
            IMessageWindowService messageWindowService,
            ArtikelDetailsTabs artikelDetailsTabs)
        {
            // Collects the validation result of every tab in one call up front. The checks below
            // then index this result by tab page, so the result must contain an entry for each tab
            // page that is looked up.
            var artikelValidation = artikeldetailsController.ValidateTabContentData();

            var artikel = artikelDetailsContext.Artikel;
            var artikelAggregat = artikelDetailsContext.ArtikelAggregate;

            // The category check runs first. It shows its own message box and does not switch
            // tabs.
            if (!ValidateKategorien(artikelAggregat))
            {
                return false;
            }
            
            // Bestand auf 0 setzen falls es nicht bestandsführend ist aber bereits Bestand hat
            if (!artikelAggregat.ArtikelKey.IsNew() && !artikelAggregat.IsBestandsfuehrend && 
                artikelAggregat.Bestaende.LagerBestandCount > 0 && 
                !artikelAggregat.IsVarkombiVater) // Varkombi-Väter sollen nicht betroffen sein, da sie automatisch auf keine Bestände geprüft werden
            {
                // The resource text takes the line break as a format argument, which is how the
                // warning is split across lines.
                var warningMessage = string.Format(ArtikelVerwaltung.Resources.Artikeldetails.Dialog_Speichern_LagerbestandWirdGenullt, Environment.NewLine);
                // Only confirming with OK lets validation continue. Any other result stops the
                // save. OK is also passed as a default result together with the hide key,
                // alongside the Visible hide mode.
                if (_messageWindowService.ShowMessage(warningMessage,
                    null,
                    MessageBoxButton.OkCancel,
                    MessageBoxIcon.Question,
                    DialogResult.Ok, MessageBoxAutoHideMode.Visible, new MessageBoxAutoHideKey("ArtikelDetailsUiValidator_LagerbestandWirdGenullt_HideKey")) != DialogResult.Ok)
                {
                    return false;
                }
            }

            #region Validierung Einzelner Tab Inhalte

            // An invalid relations tab ends validation without switching tabs and without showing
            // a message here.
            if (!artikelValidation.ValidationResults[ArtikeldetailsTabPage.Relationen])
            {
                return false;
            }
            
            #endregion

            #region Check Meta Titel mit if (artikelValidation.ValidationResults[ArtikeldetailsTabPage.Artikeldetails])
            
            // A failure of the details tab has two causes. A missing main article name points the
            // user to the general tab and marks the name field. Anything else is treated as an
            // invalid platform in the descriptions selector, which is selected before the
            // descriptions tab is shown.
            if (!artikelValidation.ValidationResults[ArtikeldetailsTabPage.Artikeldetails])
            {
                if (artikeldetailsController.IsHauptArtikelNameMissing())
                {
                    ChangeTabAndShowError(artikelDetailsTabs, true, artikelDetailsTabs.AllgemeinTab);
                    artikelDetailsTabs.AllgemeinTab.MainControl.SetArtikelNameError();
                }
                else
                {
                    artikeldetailsController.SelectInvalidPlattformInBeschreibungenSelector();
                    ChangeTabAndShowError(artikelDetailsTabs, true, artikelDetailsTabs.BeschreibungenNeuTab);
                }
                return false;
            }

            #endregion

            #region Prüfung nach Änderung an Lieferanten Tab wurde erst validiert als Tab besucht wurde

            // The suppliers result is only checked once that tab has been initialized, so a tab
            // that was never opened cannot block the save.
            if (artikelDetailsTabs.LieferantenTabNeu.IsInitialized && !artikelValidation.ValidationResults[ArtikeldetailsTabPage.Lieferanten])
            {
                ChangeTabAndShowError(artikelDetailsTabs, true, artikelDetailsTabs.LieferantenTabNeu);
                return false;
            }

            #endregion

            #region Check auf ArtikelName

            // This point is reached only when the details tab is valid, so a name error marker
            // left from an earlier failed attempt is cleared here.
            artikelDetailsTabs.AllgemeinTab.MainControl.ClearArtikelNameError();

            #endregion

            #region Prüfung auf ArtikelNummer

            // The check is negated because IsItemNumberAlreadyInUse returns true for a usable
            // number; this branch runs when another article already holds the entered number.
            if (!IsItemNumberAlreadyInUse(artikel.Artikelnummer, artikelDetailsContext))
            {
                // The message is filled with the conflicting number and a line break.
                var message = string.Format(ArtikelVerwaltung.Resources.Artikeldetails.Dialog_WennSpeichern_WennArtikelnummerExistiert, artikel.Artikelnummer, Environment.NewLine);
                if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(message,
                                                                                        null,
                                                                                        MessageBoxButton.OkCancel,
                                                                                        MessageBoxIcon.Error) == DialogResult.Ok)
                {
                    // On OK the number is replaced with the next free one. Both paths still return
                    // false, so this save attempt ends and the user has to save again with the new
                    // number.
                    artikel.Artikelnummer = GetNextFreieArtikelnummer(artikelDetailsContext);
                }
                return false;
            }

            #endregion

            #region Bilder-Prüfung

            // An invalid images tab only switches to that tab. No generic error box is shown,
            // because showErrorMessageBox is false.
            if (!artikelValidation.ValidationResults[ArtikeldetailsTabPage.Bilder])
            {
                ChangeTabAndShowError(artikelDetailsTabs, false, artikelDetailsTabs.BilderTab);
                return false;
            }

            #endregion

            #region Meta Keywords

            // Metakeywords können nur bis zu 255 Zeichen vorhanden sein!
            if (artikelDetailsContext.ArtikelAggregate.Beschreibungen.Any(beschreibung => !string.IsNullOrWhiteSpace(beschreibung.MetaKeywords) && beschreibung.MetaKeywords.Length > 255))
            {
                // Descriptions whose keywords are longer than 255 characters only trigger this
                // information dialog, with DialogResult.None and its own hide key. Nothing is
                // returned here, so validation goes on. For example, 256 characters show the note,
                // while whitespace-only or empty keywords are skipped.
                _messageWindowService.ShowMessage(
                    ArtikelVerwaltung.Resources.Artikeldetails.Dialog_WennSpeichern_WennMetakeywordsZuLang_Text,
                    ArtikelVerwaltung.Resources.Artikeldetails.Dialog_WennSpeichern_WennMetakeywordsZuLang_Titel,
                    MessageBoxButton.Ok,
                    MessageBoxIcon.Information,
                    DialogResult.None, MessageBoxAutoHideMode.Visible, new MessageBoxAutoHideKey("ArtikelDetailsUiValidator_MetaKeywordsLengthCheck_HideKey"));
            }

            #endregion

            // The view-model check and the base-price unit check both need the general tab's
            // controller, so both are skipped while that tab is not initialized.
            if (artikelDetailsTabs.AllgemeinTab.IsInitialized)
            {
                if (!artikelDetailsTabs.AllgemeinTab.Controller.ValidateViewModel())
                {
                    ChangeTabAndShowError(artikelDetailsTabs, true, artikelDetailsTabs.AllgemeinTab);
                    return false;
                }
                // This check can be confirmed by the user. Choosing Save in its dialog returns
                // true and validation continues despite an incomplete unit.
                if (!ValidateGrundpreisEinheit(messageWindowService, artikelDetailsTabs))
                    return false;
            }
            // As with the suppliers tab, the other-settings result only counts once that tab has
            // been initialized.
            if (artikelDetailsTabs.SonstigesTab.IsInitialized && !artikelValidation.ValidationResults[ArtikeldetailsTabPage.Sonstiges])
            {
                ChangeTabAndShowError(artikelDetailsTabs, true, artikelDetailsTabs.SonstigesTab);
                return false;
            }
            if (artikelDetailsTabs.SonderpreiseTab.IsInitialized && !artikelDetailsTabs.SonderpreiseTab.Controller.ValidateViewModel())
            {
                ChangeTabAndShowError(artikelDetailsTabs, true, artikelDetailsTabs.SonderpreiseTab);
                return false;
            }

            // The controller decides whether confirmation is needed. A refusal stops the save
            // before any later step runs.
            if (!artikeldetailsController.ConfirmDeleteVarkombis())
            {
                return false;
            }

            // This runs before the remaining checks, so it has already been called even if a
            // custom-field, subset, product-group, serial-number or voucher check fails
            // afterwards.
            artikeldetailsController.AcceptAllScxChanges();

            // The custom-field check may first initialize tabs asynchronously. Its false result
            // means the user chose to cancel in its dialog.
            if (!await ValidateEigeneFelderAndShowMessageBoxAsync(messageWindowService, artikelDetailsTabs).ConfigureAwait(false))
                return false;

            // The subset checks apply only when the current details type of the aggregate is a
            // subset article.
            if (artikelDetailsContext.ArtikelAggregate.GetCurrentArtikelDetailsTyp().IsTeilmengenArtikel)
            {
                if (!ValidateTeilmengen(messageWindowService, artikelDetailsTabs))
                {
                    return false;
                }
            }

            // The product-group check uses the article from the context, not the aggregate. It
            // shows its own message and does not switch tabs.
            if (!ValidateWarengruppe(artikel))
            {
                return false;
            }

            // Invalid serial numbers send the user to the stock tab together with the generic
            // error box.
            if (!artikelDetailsContext.ArtikelAggregate.ValidateSeriennummern())
            {
                ChangeTabAndShowError(artikelDetailsTabs, true, artikelDetailsTabs.BestaendeTab);
                return false;
            }

            // The voucher check comes last, and its result is the result of the whole validation.
            return IsGutscheinViewModelValid(artikelDetailsContext, artikelDetailsTabs);
        }

        /// <summary>
        /// Prüft ob die aktuell gesetzten Daten gültig sind für den Artikeltyp Mehrzweckgutschein
        /// </summary>
        /// <param name="artikelDetailsContext"></param>
        /// <param name="artikelDetailsTabs"></param>
        private bool IsGutscheinViewModelValid(IArtikelDetailsContext artikelDetailsContext,
            ArtikelDetailsTabs artikelDetailsTabs)
        {
            // The settings are read before the type check but are only used when the article is a
            // voucher.
            var mehrzweckgutscheinSettings = artikelDetailsContext.ArtikelAggregate.ArtikelSonstiges.MehrzweckgutscheinSettings;
            // Articles that are not vouchers pass at once, and so do vouchers with no
            // multi-purpose settings (next check).
            if (!artikelDetailsContext.GetCurrentArtikelDetailsTyp().IsVoucher)
            {
                return true;
            }

            if (mehrzweckgutscheinSettings is null)
            {
                return true;
            }

            // The template-set rule and the amount rule below apply only to digital vouchers. The
            // currency rule and the later checks apply to every voucher type.
            var istDigital = mehrzweckgutscheinSettings.MehrzweckGutscheinTyp == MehrzweckGutscheinTyp.Digital;
            if (istDigital &&
               mehrzweckgutscheinSettings.VorlageSetKey == null)
            {
                // This message text comes from the resource class, while the other voucher
                // messages come from the text service. All of them share the same title.
                _messageWindowService.ShowMessage(ArtikelVerwaltung.Resources.Artikeldetails.
                                                                    Artikeldetails_GutscheinPruefung_KeinVorlagenset,
                                                _artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungTitel,
                                                MessageBoxButton.Ok,
                                                MessageBoxIcon.Exclamation);

                // The message is already shown above, so the tab switch passes false to avoid a
                // second, generic box.
                ChangeTabAndShowError(artikelDetailsTabs, false, artikelDetailsTabs.SonstigesTab);
                return false;
            }

            // A digital voucher whose value is not taken from the transaction needs a fixed
            // amount. Both null and 0m fail; for example, a digital voucher with an amount of 10
            // passes.
            if (istDigital &&
               !mehrzweckgutscheinSettings.WertAusVorgang &&
               (mehrzweckgutscheinSettings.Betrag == 0m ||
                mehrzweckgutscheinSettings.Betrag == null))
            {
                _messageWindowService.ShowMessage(_artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungDigitalerGutscheinMussWertHaben,
                                                _artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungTitel,
                                                MessageBoxButton.Ok,
                                                MessageBoxIcon.Exclamation);

                ChangeTabAndShowError(artikelDetailsTabs, false, artikelDetailsTabs.SonstigesTab);
                return false;
            }

            // A null or empty ISO currency code fails for any voucher type. Whitespace is not
            // caught by this check.
            if (string.IsNullOrEmpty(mehrzweckgutscheinSettings.WaehrungIso))
            {
                _messageWindowService.ShowMessage(_artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungKeineWaehrung,
                                                _artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungTitel,
                                                MessageBoxButton.Ok,
                                                MessageBoxIcon.Exclamation);
                ChangeTabAndShowError(artikelDetailsTabs, false, artikelDetailsTabs.SonstigesTab);
                return false;
            }

            // Asks the type service whether the current details type may become a multi-purpose
            // voucher. The result carries a success level and a list of faults.
            var darfArtikelMehrzweckGutscheinWerden = _artikelTypService.DarfArtikelMehrzweckGutscheinWerden(artikelDetailsContext.GetCurrentArtikelDetailsTyp());
            if (darfArtikelMehrzweckGutscheinWerden.Result == SuccessLevel.Failed)
            {
                // Only the first fault is reported, even if several are listed. These fault
                // branches show their message without switching tabs.
                switch (darfArtikelMehrzweckGutscheinWerden.TransitionFaults.First())
                {
                    case ArtikelTransitionFault.IstStueckliste:
                        _messageWindowService.ShowMessage(_artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungIstStueckliste,
                                 _artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungTitel,
                                 MessageBoxButton.Ok,
                                 MessageBoxIcon.Exclamation);
                        return false;
                    case ArtikelTransitionFault.IstVater:
                        _messageWindowService.ShowMessage(_artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungHatVariationen,
                                 _artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungTitel,
                     MessageBoxButton.Ok,
                     MessageBoxIcon.Exclamation);
                        return false;
                    case ArtikelTransitionFault.IstVarKombi:
                        _messageWindowService.ShowMessage(_artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungVarkombis,
                                 _artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungTitel,
                                 MessageBoxButton.Ok,
                                 MessageBoxIcon.Exclamation);
                        return false;
                    case ArtikelTransitionFault.HatSeriennummern:
                        _messageWindowService.ShowMessage(_artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungSeriennummern,
                                 _artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungTitel,
                                 MessageBoxButton.Ok,
                                 MessageBoxIcon.Exclamation);
                        return false;
                    case ArtikelTransitionFault.HatSeriennummernverfolgung:
                        _messageWindowService.ShowMessage(_artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungSeriennummernverfolgung,
                                 _artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungTitel,
                                 MessageBoxButton.Ok,
                                 MessageBoxIcon.Exclamation);
                        return false;
                    case ArtikelTransitionFault.HatChargenverwaltung:
                        _messageWindowService.ShowMessage(_artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungCharge,
                                 _artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungTitel,
                                 MessageBoxButton.Ok,
                                 MessageBoxIcon.Exclamation);
                        return false;
                    case ArtikelTransitionFault.HatMindesthaltbarkeitsDatum:
                        _messageWindowService.ShowMessage(_artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungMhd,
                                 _artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungTitel,
                                 MessageBoxButton.Ok,
                                 MessageBoxIcon.Exclamation);
                        return false;
                    case ArtikelTransitionFault.IstDraderioArtikel:
                        _messageWindowService.ShowMessage(_artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungDraderioArtikel,
                                 _artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungTitel,
                                 MessageBoxButton.Ok,
                                 MessageBoxIcon.Exclamation);
                        return false;
                    // Any fault without its own text branch is turned into text by the mapper and
                    // shown with the same voucher title.
                    default:
                        var text = _transitionResourceMapper.GetTransitionFaultText(
                            darfArtikelMehrzweckGutscheinWerden.TransitionFaults.First());
                        _messageWindowService.ShowMessage(
                            text, _artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungTitel, MessageBoxButton.Ok,
                            MessageBoxIcon.Exclamation);
                        return false;
                }
            }

            // The tax class is checked only after all transition checks pass. A missing key fails
            // without a tab switch.
            if (artikelDetailsContext.ArtikelAggregate.SteuerklasseKey == null)
            {
                _messageWindowService.ShowMessage(_artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungStuerklasseMissing,
                                                    _artikeldetailsTexteService.ArtikeldetailsGutscheinPruefungTitel,
                                                    MessageBoxButton.Ok,
                                                    MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Bei Aktivierung der Eigenen Felder oder Anlegen hinterlegte Funktionsartikel (z.B. Teilmengenartikel) ohne Eigene Felder im Allgemein-Tab:
        /// Validiert das Eigene Felder ViewModel und stellt es bei einem invaliden Zustand mittels einer Nachfrage fest.
        /// Beim Bestätigen der Meldung wird der Speichervorgang abgebrochen.
        /// </summary>
        private async Task<bool> ValidateEigeneFelderAndShowMessageBoxAsync(IMessageWindowService messageWindowService, ArtikelDetailsTabs artikelDetailsTabs)
        {
            // Custom fields exist in two places, a tab of their own and a sub-tab of the general
            // tab, and each tracks its own initialization.
            var isEigeneFelderTabInitialized = artikelDetailsTabs.EigeneFelderTab.IsInitialized;
            var isEigeneFelderTabInAllgemeinTabInitialized = artikelDetailsTabs.AllgemeinTab.IsEigeneFelderTabInitialized();

            // If neither place has been initialized, no custom fields were loaded, so there is
            // nothing to validate and the check passes.
            if (!isEigeneFelderTabInitialized && !isEigeneFelderTabInAllgemeinTabInitialized)
            {
                return true;
            }

            // If only one place was opened, the other is initialized too, so that both view models
            // can be validated together below.
            if (!isEigeneFelderTabInitialized)
            {
                await artikelDetailsTabs.EigeneFelderTab.InitializeAsync().ConfigureAwait(true);
            }
            if (!isEigeneFelderTabInAllgemeinTabInitialized)
            {
                artikelDetailsTabs.AllgemeinTab.InitializeEigeneFelderTab();
            }

            // Both results are computed before any branch, so the message can name one or both
            // places.
            var isEigeneFelderTabValid = artikelDetailsTabs.EigeneFelderTab.Controller.ValidateViewModel();
            var isEigeneFelderInAllgemeinTabValid = artikelDetailsTabs.AllgemeinTab.Controller.ValidateEigeneFelder();

            if (!isEigeneFelderTabValid ||
                !isEigeneFelderInAllgemeinTabValid)
            {
                var abortSave = false;
                var formattedMessage = string.Empty;

                // Both invalid gives the plural text, naming the general tab's custom-field
                // sub-tab as a "General > Custom fields" path and also naming the standalone tab.
                // One invalid gives the singular text with just that place.
                if (!isEigeneFelderTabValid && !isEigeneFelderInAllgemeinTabValid)
                {
                    formattedMessage = string.Format(ArtikelVerwaltung.Resources.Artikeldetails.Speichern_EigeneFelderNichtValide_Text_Plural, 
                                                     $"{ArtikelVerwaltung.Resources.Artikeldetails.Dialog_Tab_Header_Allgemein} > {ArtikelVerwaltung.Resources.Artikeldetails.TabAllgemein_TabEigeneFelder_Header}", 
                                                     ArtikelVerwaltung.Resources.Artikeldetails.Dialog_Tab_Header_EigeneFelder);
                }
                else if (!isEigeneFelderInAllgemeinTabValid)
                {
                    formattedMessage = string.Format(ArtikelVerwaltung.Resources.Artikeldetails.Speichern_EigeneFelderNichtValide_Text_Singular, 
                                                     $"{ArtikelVerwaltung.Resources.Artikeldetails.Dialog_Tab_Header_Allgemein} > {ArtikelVerwaltung.Resources.Artikeldetails.TabAllgemein_TabEigeneFelder_Header}");
                }
                else
                {
                    formattedMessage = string.Format(ArtikelVerwaltung.Resources.Artikeldetails.Speichern_EigeneFelderNichtValide_Text_Singular, 
                                                     ArtikelVerwaltung.Resources.Artikeldetails.Dialog_Tab_Header_EigeneFelder);
                }

                // The dialog offers Save and Cancel. Only the cancel command's delegate sets the
                // abort flag, through the closure. Save, or any outcome that does not run that
                // delegate, leaves it false, and validation continues with invalid custom fields.
                messageWindowService.ShowCustomMessage(formattedMessage,
                                                         ArtikelVerwaltung.Resources.Artikeldetails.Speichern_EigeneFelderNichtValide_Caption,
                                                         [
                                                             DialogCommandViewModel.SaveCommand(),
                                                             DialogCommandViewModel.CancelCommand(new DelegateCommand(() =>
                                                             {
                                                                 abortSave = true;
                                                             }))
                                                         ],
                                                          MessageBoxIcon.Warning);

                // The flag is read right after ShowCustomMessage returns, so only a cancel that
                // runs during that call ends the save.
                if (abortSave)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gibt eine Fehlermeldung aus wenn keine TeilmengenDefinition vorhanden ist oder wenn der Artikel Dimensionen verwendet die die Anlage von Teilmengenartikeln nicht erlauben.
        /// </summary>
        private bool ValidateTeilmengen(IMessageWindowService messageWindowService, ArtikelDetailsTabs artikelDetailsTabs)
        {
            // The selection of a subset definition is checked first. The dimension check runs only
            // when a definition exists, so at most one of the two messages appears.
            if (!artikelDetailsTabs.AllgemeinTab.Controller.IsTeilmengenDefinitionSelected())
            {
                messageWindowService.ShowCustomMessage(ArtikelVerwaltung.Resources.Artikeldetails.Speichern_Teilmengen_NichtHinterlegt_Text,
                                                    ArtikelVerwaltung.Resources.Artikeldetails.Speichern_Teilmengen_NichtHinterlegt_Caption,
                                                    [
                                                        DialogCommandViewModel.OkCommand()
                                                    ],
                                                    MessageBoxIcon.Warning);
                return false;
            }
            else if (!artikelDetailsTabs.AllgemeinTab.Controller.ValidateTeilmengen())
            {
                // Both subset messages offer only OK and always return false, so neither can be
                // overridden.
                messageWindowService.ShowCustomMessage(ArtikelVerwaltung.Resources.Artikeldetails.Speichern_Teilmengen_Dimensionen_NichtValide_Text,
                                                    ArtikelVerwaltung.Resources.Artikeldetails.Speichern_Teilmengen_Dimensionen_NichtValide_Caption,
                                                    [
                                                        DialogCommandViewModel.OkCommand()
                                                    ],
                                                    MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gibt eine Fehlermeldung aus wenn der Eingabewert für Grundpreis Einheit nicht gültig ist
        /// </summary>
        private bool ValidateGrundpreisEinheit(IMessageWindowService messageWindowService, ArtikelDetailsTabs artikelDetailsTabs)
        {
            // A valid unit passes without a dialog.
            if (artikelDetailsTabs.AllgemeinTab.Controller.ValidateGrundpreisEinheit())
            {
                return true;
            }

            // The warning offers Save and Cancel and has its own hide key.
            var result = messageWindowService.ShowCustomMessage(ArtikelVerwaltung.Resources.Artikeldetails.Speichern_Dialog_GrundpreisEinheit_Unvollstaendig_Text,
                ArtikelVerwaltung.Resources.Artikeldetails.Speichern_Dialog_GrundpreisEinheit_Unvollstaendig_Caption,
                new List<IDialogCommandViewModel>() { DialogCommandViewModel.SaveCommand(), DialogCommandViewModel.CancelCommand() },
                MessageBoxIcon.Warning,
                MessageBoxAutoHideMode.Visible,
                new MessageBoxAutoHideKey("ValidateGrundpreisEinheit"));

            // Compares the chosen command's content with that of a newly created save command.
            // Save returns true; Cancel returns false. A null result gives null, which does not
            // match a non-null save content, so it also returns false.
            return result?.CommandContent == DialogCommandViewModel.SaveCommand().CommandContent;
        }

        /// <summary>
        /// Prüft ob der Artikel eine Warengruppe hat
        /// </summary>
        private bool ValidateWarengruppe(IArtikeldetailsArtikel artikel)
        {
            // An article whose key is 0 passes without a product group. Otherwise a product group
            // must be set and its key must not be -1. For example, key 17 with product group key
            // -1 fails, and key 17 with product group key 3 passes.
            if (artikel.ArtikelKey.kArtikel == 0 || (artikel.Warengruppe != null && artikel.Warengruppe.WarengruppeKey.kWarengruppe != -1))
            {
                return true;
            }

            // The message is shown through a service resolved from the container. No tab is
            // switched.
            this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                .ShowMessage(
                    ArtikelVerwaltung.Resources.Artikeldetails
                        .Speichern_Dialog_WarengruppeUngueltig_Text,
                    ArtikelVerwaltung.Resources.Artikeldetails
                        .Speichern_Dialog_WarengruppeUngueltig_Header,
                    MessageBoxButton.Ok, MessageBoxIcon.Exclamation);
            return false;
        }

        #endregion
    }
}
