/*
 * Runs the eBay context-menu actions of the marketplace management controller and decides which
 * menu options each eBay grid offers. Each action handler takes the selected view models from the
 * ActionRunEventArgs, maps them to business objects and hands the list to a static tool class.
 * Several handlers refresh the view only when the tool reports OK, and several show a wait cursor
 * while the tool runs. The error setters fill a side text box on the form from a single selected
 * row and clear it for any other selection. The Initialize methods pass a restricted option set
 * from GetRestrictedEbayAngebotContextMenuFunctionMapping to the form's matching initializer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Classes.Marktplatzverwaltung.Ebay;
using melveFen.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using DialogResult = System.Windows.Forms.DialogResult;
using WawiDialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.ControllerClasses
{
    public partial class MarktplatzVerwaltungController : VerwaltungBase<MarktplatzVerwaltungForm, MarktplatzVerwaltungDatasource>
    {
        /// <summary>
        /// Asks for confirmation before overwriting the source templates of the selected offers,
        /// then refreshes the grid and reports success.
        /// </summary>
        private void ActionEbayQuellAngebotsvorlageMitAngebotUeberschreiben(
            ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs
        )
        {
            // The wait cursor is set before the question is shown, so every exit path below must
            // set it back to Default.
            Form.Cursor = Cursors.WaitCursor;

            var messageWindowService = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
            var dialogResult = messageWindowService.ShowMessage(
                "Für markierte Angebote wirklich Quell-Angebotsvorlage mit Angebot überschreiben?", null,
                MessageBoxButton.YesNo, MessageBoxIcon.Question, false
            );
            // Only an explicit No cancels; any other result from the message service continues
            // with the overwrite.
            if (dialogResult == WawiDialogResult.No)
            {
                // The early return skips the reset at the end of the method, so the cursor is
                // restored here.
                Form.Cursor = Cursors.Default;
                return;
            }

            // Unlike the other handlers, this one takes vm.Business directly instead of going
            // through GetEbayAngebotBusiness. Cast requires every business object to implement
            // IEbayAngebotBase, otherwise it throws InvalidCastException.
            EbayGeneralOptionsTools.QuellAngebotsvorlageMitAngebotUeberschreiben(
                actionRunEventArgs.Element.Select(vm => vm.Business).Cast<IEbayAngebotBase>().ToList()
            );
            // The refresh runs without a result check, because the tool returns nothing to
            // inspect.
            RefreshView();

            // The service is resolved a second time here instead of reusing the instance from the
            // confirmation step.
            this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                .ShowMessage("Angebotsvorlagen erfolgreich überschrieben.", false);

            Form.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Updates the SKUs of the selected offers. It reloads the grid only when the tool returns
        /// the WinForms OK, so a cancelled dialog leaves the view as it is.
        /// </summary>
        private void ActionEbaySkuAktualisieren(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            Form.Cursor = Cursors.WaitCursor;

            var dialogResult = EbayNeuVersendenTools.EbaySkuAktualisieren(
                actionRunEventArgs.Element.Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList()
            );

            if (dialogResult == DialogResult.OK)
            {
                RefreshView();
            }

            Form.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sends the selected offers to the image and description update. It neither sets a wait
        /// cursor nor refreshes the grid afterwards.
        /// </summary>
        private void ActionEbayBilderBeschreibungenAktualisieren(
            ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs
        )
        {
            EbayNeuVersendenTools.BilderBeschreibungenAktualisieren(
                actionRunEventArgs.Element.Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList()
            );
        }

        /// <summary>
        /// Fully updates the selected offers. The wait cursor wraps the tool call, and the grid is
        /// reloaded only on a WinForms OK result.
        /// </summary>
        private void ActionEbayAngeboteKomplettAktualisieren(
            ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs
        )
        {
            Form.Cursor = Cursors.WaitCursor;

            var dialogResult = EbayNeuVersendenTools.AngeboteKomplettAktualisieren(
                actionRunEventArgs.Element.Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList()
            );

            if (dialogResult == DialogResult.OK)
            {
                RefreshView();
            }

            Form.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Switches the eBay account of the selected offers. It compares against the Wawi OK
        /// because EbayKontoWechseln returns that enum. No wait cursor is set here.
        /// </summary>
        private void ActionEbayKontoWechseln(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            var dialogResult = EbayGeneralOptionsTools.EbayKontoWechseln(
                actionRunEventArgs.Element.Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList()
            );

            if (dialogResult == WawiDialogResult.OK)
            {
                RefreshView();
            }
        }

        /// <summary>
        /// Ends the selected running offers through an interactive tool. The grid is refreshed only
        /// when that tool returns the WinForms OK.
        /// </summary>
        private void ActionEbayLaufendeAngeboteBeenden(
            object sender,
            ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs
        )
        {
            Form.Cursor = Cursors.WaitCursor;

            var dialogResult = EbayAngeboteBeendenTools.AngeboteBeendenInteraktiv(
                actionRunEventArgs.Element.Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList()
            );

            if (dialogResult == DialogResult.OK)
            {
                RefreshView();
            }

            Form.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Checks the running time of the selected offers. No result is returned, so the grid is
        /// never refreshed here; only the cursor is toggled around the call.
        /// </summary>
        private void ActionEbayLaufendeLaufzeitPruefen(
            object sender,
            ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs
        )
        {
            Form.Cursor = Cursors.WaitCursor;

            EbayGeneralOptionsTools.LaufzeitPruefen(
                actionRunEventArgs.Element.Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList()
            );

            Form.Cursor = Cursors.Default;
        }

        /// <summary>
        ///     Akutalisiert das DisplayObject für die Anzeige in der Textbox am Rand des EbayAngebotsgrids
        /// </summary>
        private void SetEbayLaufendesAngebotFehler(
            object sender,
            ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs
        )
        {
            // Count != 1 covers both an empty selection and a multi-selection, so the text box is
            // cleared in either case. Single() below is therefore reached only with exactly one
            // row.
            if (actionRunEventArgs.Element.Count != 1)
            {
                Form.EbayLaufendesAngebotFehler = string.Empty;
            }
            else
            {
                Form.EbayLaufendesAngebotFehler =
                    EbayGeneralTools.GetAngebotsfehler(actionRunEventArgs.Element.Single().Business);
            }
        }

        /// <summary>
        ///     Akutalisiert das DisplayObject für die Anzeige in der Textbox am Rand des AbgeschlosseneBestellungenGrids
        /// </summary>
        private void SetEbayAbgeschlosseneBestellungVuzFehler(
            object sender,
            ActionRunEventArgs<IList<EbayTransactionViewmodelBase>> actionRunEventArgs
        )
        {
            // Same single-row rule as for the running offers. Here the transaction view model's
            // Business is passed to the same GetAngebotsfehler lookup.
            if (actionRunEventArgs.Element.Count != 1)
            {
                Form.EbayAbgeschlosseneBestellungVuzFehler = string.Empty;
            }
            else
            {
                Form.EbayAbgeschlosseneBestellungVuzFehler =
                    EbayGeneralTools.GetAngebotsfehler(actionRunEventArgs.Element.Single().Business);
            }
        }

        /// <summary>
        /// The running-offers grid gets the largest set, 23 options.
        /// ProduktkennzeichnungenNeuSenden and the three update actions (SKU, images/descriptions,
        /// complete) appear only in this list.
        /// </summary>
        private void InitializeEbayLaufendContextMenuOptions(MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.InitializeEbayLaufendContextMenuOptions(
                GetRestrictedEbayAngebotContextMenuFunctionMapping(
                    EbayAngebotContextMenuOption.ArtikelOeffnen,
                    EbayAngebotContextMenuOption.VorlageOeffnen,
                    EbayAngebotContextMenuOption.NeueKategorieZuweisen,
                    EbayAngebotContextMenuOption.KategorieAttributeAktualisieren,
                    EbayAngebotContextMenuOption.NeueDesignvorlageZuweisen,
                    EbayAngebotContextMenuOption.MaximaleMengeSetzen,
                    EbayAngebotContextMenuOption.MaximaleMengeGleichVerfuegbar,
                    EbayAngebotContextMenuOption.MinimaleMengeSetzen,
                    EbayAngebotContextMenuOption.MarkeHanHinterlegen,
                    EbayAngebotContextMenuOption.ProduktkennzeichnungenNeuSenden,
                    EbayAngebotContextMenuOption.NeueRahmenbedingungenZuweisen,
                    EbayAngebotContextMenuOption.VersandartenBearbeiten,
                    EbayAngebotContextMenuOption.ArtikelmerkmaleHinzufuegen,
                    EbayAngebotContextMenuOption.EbayMerkmaleLoeschenUndArtikelmerkmaleNeuHinzufuegen,
                    EbayAngebotContextMenuOption.GrundpreisAnAngebotstitelAnfang,
                    EbayAngebotContextMenuOption.GrundpreisAnAngebotstitelEnde,
                    EbayAngebotContextMenuOption.GrundpreisAusAngebotstitelEntfernen,
                    EbayAngebotContextMenuOption.GrundpreisAlsKategorieattribut,
                    EbayAngebotContextMenuOption.GlobaleVorlageAusVorlageAngebotErstellen,
                    EbayAngebotContextMenuOption.QuellAngebotsvorlageMitAngebotUeberschreiben,
                    EbayAngebotContextMenuOption.EbaySkuAktualisieren,
                    EbayAngebotContextMenuOption.BilderBeschreibungenAktualisieren,
                    EbayAngebotContextMenuOption.AngeboteKomplettAktualisieren
                )
            );
        }

        /// <summary>
        /// The marketing grid offers only the three "open" entries. AngebotOeffnen appears in no
        /// other list in this class.
        /// </summary>
        private void InitializeEbayMarketingContextMenuOptions(
            MarktplatzVerwaltungForm marktplatzVerwaltungForm
        )
        {
            marktplatzVerwaltungForm.InitializeEbayMarketingContextMenuOptions(
                GetRestrictedEbayAngebotContextMenuFunctionMapping(
                    EbayAngebotContextMenuOption.ArtikelOeffnen,
                    EbayAngebotContextMenuOption.VorlageOeffnen,
                    EbayAngebotContextMenuOption.AngebotOeffnen
                )
            );
        }

        /// <summary>
        ///     Akutalisiert das DisplayObject für die Anzeige in der Textbox am Rand des EbayAngebotsgrids
        /// </summary>
        private void SetEbayEinzustellendesAngebotFehler(
            object sender,
            ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs
        )
        {
            // Clears the text box unless exactly one offer is selected, as the other error setters
            // do.
            if (actionRunEventArgs.Element.Count != 1)
            {
                Form.EbayEinzustellendesAngebotFehler = string.Empty;
            }
            else
            {
                Form.EbayEinzustellendesAngebotFehler =
                    EbayGeneralTools.GetAngebotsfehler(actionRunEventArgs.Element.Single().Business);
            }
        }

        /// <summary>
        /// Matches the running-offers list, minus ProduktkennzeichnungenNeuSenden and the SKU,
        /// image/description and complete update options, which leaves 19 options.
        /// </summary>
        private void InitializeEbayEinzustellendContextMenuOptions(
            MarktplatzVerwaltungForm marktplatzVerwaltungForm)
        {
            marktplatzVerwaltungForm.InitializeEbayEinzustellendContextMenuOptions(
                GetRestrictedEbayAngebotContextMenuFunctionMapping(
                    EbayAngebotContextMenuOption.ArtikelOeffnen,
                    EbayAngebotContextMenuOption.VorlageOeffnen,
                    EbayAngebotContextMenuOption.NeueKategorieZuweisen,
                    EbayAngebotContextMenuOption.KategorieAttributeAktualisieren,
                    EbayAngebotContextMenuOption.NeueDesignvorlageZuweisen,
                    EbayAngebotContextMenuOption.MaximaleMengeSetzen,
                    EbayAngebotContextMenuOption.MaximaleMengeGleichVerfuegbar,
                    EbayAngebotContextMenuOption.MinimaleMengeSetzen,
                    EbayAngebotContextMenuOption.MarkeHanHinterlegen,
                    EbayAngebotContextMenuOption.NeueRahmenbedingungenZuweisen,
                    EbayAngebotContextMenuOption.VersandartenBearbeiten,
                    EbayAngebotContextMenuOption.ArtikelmerkmaleHinzufuegen,
                    EbayAngebotContextMenuOption.EbayMerkmaleLoeschenUndArtikelmerkmaleNeuHinzufuegen,
                    EbayAngebotContextMenuOption.GrundpreisAnAngebotstitelAnfang,
                    EbayAngebotContextMenuOption.GrundpreisAnAngebotstitelEnde,
                    EbayAngebotContextMenuOption.GrundpreisAusAngebotstitelEntfernen,
                    EbayAngebotContextMenuOption.GrundpreisAlsKategorieattribut,
                    EbayAngebotContextMenuOption.GlobaleVorlageAusVorlageAngebotErstellen,
                    EbayAngebotContextMenuOption.QuellAngebotsvorlageMitAngebotUeberschreiben
                )
            );
        }

        /// <summary>
        /// Relists the selected offers. More than one selected row takes the batch path; otherwise
        /// the single-offer path runs, which uses Single() and therefore requires exactly one
        /// selected row.
        /// </summary>
        private void ActionEbayNichtLaufendeWiederEinstellen(
            object sender,
            ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs
        )
        {
            // Example: three selected rows go to MarkierteWiederEinstellen with a wait cursor,
            // while one row goes to WiederEinstellen without one.
            if (actionRunEventArgs.Element.Count > 1)
            {
                Form.Cursor = Cursors.WaitCursor;
                // Every business object must implement IEbayCanRelist here, or Cast throws
                // InvalidCastException before the tool is called.
                var markierteWiederEinstellenResult = EbayNeuWiederEinstellenTools.MarkierteWiederEinstellen(
                    actionRunEventArgs.Element.Select(GetEbayAngebotBusiness).Cast<IEbayCanRelist>().ToList()
                );

                if (markierteWiederEinstellenResult == WawiDialogResult.OK)
                {
                    RefreshView();
                }

                Form.Cursor = Cursors.Default;
            }
            else
            {
                // The single path passes Business directly instead of using
                // GetEbayAngebotBusiness. It refreshes only on a Wawi OK.
                var wiederEinstellenResult = EbayNeuWiederEinstellenTools.WiederEinstellen(
                    actionRunEventArgs.Element.Single().Business
                );

                if (wiederEinstellenResult == WawiDialogResult.OK)
                {
                    RefreshView();
                }
            }
        }

        /// <summary>
        /// Offers that are no longer running get six options: two open entries, category
        /// attributes, design template, global template and overwriting the source template.
        /// </summary>
        private void InitializeEbayNichtLaufendContextMenuOptions(
            MarktplatzVerwaltungForm marktplatzVerwaltungForm
        )
        {
            marktplatzVerwaltungForm.InitializeEbayNichtLaufendContextMenuOptions(
                GetRestrictedEbayAngebotContextMenuFunctionMapping(
                    EbayAngebotContextMenuOption.ArtikelOeffnen,
                    EbayAngebotContextMenuOption.VorlageOeffnen,
                    EbayAngebotContextMenuOption.KategorieAttributeAktualisieren,
                    EbayAngebotContextMenuOption.NeueDesignvorlageZuweisen,
                    EbayAngebotContextMenuOption.GlobaleVorlageAusVorlageAngebotErstellen,
                    EbayAngebotContextMenuOption.QuellAngebotsvorlageMitAngebotUeberschreiben
                )
            );
        }

        /// <summary>
        /// The templates grid has no VorlageOeffnen and no source-template overwrite. It is the
        /// only list that adds EbayKontoWechseln, for 18 options in total.
        /// </summary>
        private void InitializeEbayVorlagenContextMenuOptions(
            MarktplatzVerwaltungForm marktplatzVerwaltungForm
        )
        {
            marktplatzVerwaltungForm.InitializeEbayVorlagenContextMenuOptions(
                GetRestrictedEbayAngebotContextMenuFunctionMapping(
                    EbayAngebotContextMenuOption.ArtikelOeffnen,
                    EbayAngebotContextMenuOption.NeueKategorieZuweisen,
                    EbayAngebotContextMenuOption.KategorieAttributeAktualisieren,
                    EbayAngebotContextMenuOption.NeueDesignvorlageZuweisen,
                    EbayAngebotContextMenuOption.MaximaleMengeSetzen,
                    EbayAngebotContextMenuOption.MaximaleMengeGleichVerfuegbar,
                    EbayAngebotContextMenuOption.MinimaleMengeSetzen,
                    EbayAngebotContextMenuOption.MarkeHanHinterlegen,
                    EbayAngebotContextMenuOption.NeueRahmenbedingungenZuweisen,
                    EbayAngebotContextMenuOption.VersandartenBearbeiten,
                    EbayAngebotContextMenuOption.ArtikelmerkmaleHinzufuegen,
                    EbayAngebotContextMenuOption.EbayMerkmaleLoeschenUndArtikelmerkmaleNeuHinzufuegen,
                    EbayAngebotContextMenuOption.GrundpreisAnAngebotstitelAnfang,
                    EbayAngebotContextMenuOption.GrundpreisAnAngebotstitelEnde,
                    EbayAngebotContextMenuOption.GrundpreisAusAngebotstitelEntfernen,
                    EbayAngebotContextMenuOption.GrundpreisAlsKategorieattribut,
                    EbayAngebotContextMenuOption.GlobaleVorlageAusVorlageAngebotErstellen,
                    EbayAngebotContextMenuOption.EbayKontoWechseln
                )
            );
        }
    }
}
