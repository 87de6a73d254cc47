/*
 * These handlers run the eBay listing actions of the marketplace controller. Each one takes the
 * selected listing viewmodels from the action event, turns them into business objects, and passes
 * them to a static tool class or a sub-controller that does the actual work. Most handlers first
 * keep only the listings that EbayGeneralTools.IsEditable accepts. Several handlers reload the
 * view only when the tool returns DialogResult.OK. Handlers that call Single() need exactly one
 * selected listing, and those that call First() need at least one, because otherwise LINQ throws.
 */
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using talteNor.Actions;
using melveFen.Classes.Marktplatzverwaltung.Ebay;
using melveFen.ControllerClasses.Ebay;
using melveFen.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.ControllerClasses
{
    public partial class MarktplatzVerwaltungController : VerwaltungBase<MarktplatzVerwaltungForm, MarktplatzVerwaltungDatasource>
    {
        /// <summary>
        /// Relists the selection. A selection of more than one goes through the batch call under a
        /// wait cursor, and any other selection goes through the single-listing call. In both cases
        /// the view is reloaded only when the tool returns the default value of its result type and
        /// the first selected listing's raw state is Aktiv.
        /// </summary>
        private void ActionEbayAngebotNeuEinstellen(object sender, ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            if (actionRunEventArgs.Element.Count > 1)
            {
                this.Form.Cursor = Cursors.WaitCursor;
                // This handler does not filter with IsEditable, so every selected listing is
                // passed. The cast requires each business object from GetEbayAngebotBusiness to
                // implement IEbayCanRelist.
                if (EbayNeuWiederEinstellenTools.MarkierteNeuEinstellen(actionRunEventArgs.Element.Select(GetEbayAngebotBusiness).Cast<IEbayCanRelist>().ToList()) == default && actionRunEventArgs.Element.First().Business.StatusInfo.RawState == EbayAngebotsRawState.Aktiv)
                {
                    this.RefreshView();
                }
                this.Form.Cursor = Cursors.Default;
            }
            else
            {
                // This branch is also reached when nothing is selected, and then Single() throws
                // because the selection must hold exactly one element.
                if (EbayNeuWiederEinstellenTools.NeuEinstellen(actionRunEventArgs.Element.Single().Business) == default && actionRunEventArgs.Element.First().Business.StatusInfo.RawState == EbayAngebotsRawState.Aktiv)
                {
                    this.RefreshView();
                }
            }
        }

        private void ActionEbayAngebotArtikelOeffnen(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            // Opens the article referenced by the listing's kArtikel. Single() requires a one-item
            // selection.
            this.ArtikelOeffnen(actionRunEventArgs.Element.Single().Business.kArtikel);
        }

        private void ActionEbayAngebotVorlageOeffnen(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            // Opens the listing's template by its kEbayVorlage. It also requires exactly one
            // selected listing.
            EbayVorlageOeffnen(actionRunEventArgs.Element.Single().Business.kEbayVorlage);
        }

        private void ActionEbayNeueKategorieZuweisen(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            // Only editable listings are passed, and the view reloads only if the dialog ends with
            // OK.
            if (EbayGeneralOptionsTools.NeueKategorieZuweisen(actionRunEventArgs.Element.Where(EbayGeneralTools.IsEditable).Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList()) == DialogResult.OK)
            {
                RefreshView();
            }
        }

        /// <summary>
        /// Refreshes category attributes for every selected listing. Business objects are read
        /// straight from vm.Business rather than through GetEbayAngebotBusiness, and no editability
        /// filter is applied.
        /// </summary>
        private void ActionEbayKategorieAttributeAktualisieren(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            this.Form.Cursor = Cursors.WaitCursor;
            try
            {
                EbayGeneralOptionsTools.EbayKategorieAttributeAktualisieren(actionRunEventArgs.Element.Select(vm => vm.Business).Cast<IEbayAngebotBase>().ToList());
            }
            catch (AggregateException ex)
            {
                this.Form.Cursor = Cursors.Default;
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMultipleErrors(ex);
                return;
            }
            // This point is reached only when the update call returned without an
            // AggregateException.
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Alle Kategorien erfolgreich aktualisiert.");
            this.Form.Cursor = Cursors.Default;
        }

        private void ActionEbayNeueDesignvorlageZuweisen(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            if (EbayGeneralOptionsTools.NeueDesignvorlageZuweisen(actionRunEventArgs.Element.Where(EbayGeneralTools.IsEditable).Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList()) == DialogResult.OK)
            {
                RefreshView();
            }
        }

        /// <summary>
        /// The quantity handlers share one shape: they filter to editable listings, call the tool,
        /// and reload the view only on DialogResult.OK.
        /// </summary>
        private void ActionEbayMaximaleMengeSetzen(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            if (EbayMaxMinMengeTools.MaxMengeSetzen(actionRunEventArgs.Element.Where(EbayGeneralTools.IsEditable).Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList()) == DialogResult.OK)
            {
                RefreshView();
            }
        }

        private void ActionEbayMaximaleMengeGleichVerfuegbar(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            if (EbayMaxMinMengeTools.MaxMengeGleichVerfuegbar(actionRunEventArgs.Element.Where(EbayGeneralTools.IsEditable).Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList()) == DialogResult.OK)
            {
                RefreshView();
            }
        }

        private void ActionEbayMinimaleMengeSetzen(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            if (EbayMaxMinMengeTools.MinMengeSetzen(actionRunEventArgs.Element.Where(EbayGeneralTools.IsEditable).Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList()) == DialogResult.OK)
            {
                RefreshView();
            }
        }

        private void ActionEbayMarkeHanHinterlegen(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            this.Form.Cursor = Cursors.WaitCursor;
            // The tool's outcome is not checked and no reload follows, so the grid keeps its old
            // values until the next refresh.
            EbayUpdateFromArtikelTools.MarkeHanHinterlegen(actionRunEventArgs.Element.Where(EbayGeneralTools.IsEditable).Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList());
            this.Form.Cursor = Cursors.Default;
        }

        private void ActionEbayProduktkennzeichnungenNeuSenden(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            // Unlike the neighbouring handlers, this one does not filter with IsEditable, so all
            // selected listings are resent.
            EbayNeuVersendenTools.ProduktkennzeichnungenNeuSenden(actionRunEventArgs.Element.Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList());
        }

        private void ActionEbayNeueRahmenbedingungenZuweisen(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            // The result is ignored, so the view is not reloaded after new terms are assigned.
            EbayGeneralOptionsTools.NeueRahmenbedingungenZuweisen(actionRunEventArgs.Element.Where(EbayGeneralTools.IsEditable).Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList());
        }

        private void ActionEbayVersandartenBearbeiten(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            // Only the first listing's SiteId is passed. The Ids of all selected listings are
            // passed as a lazy sequence that is evaluated when the sub-controller enumerates it.
            EbayVersandartenBearbeitenController.Run(actionRunEventArgs.Element.First().Business.SiteId, actionRunEventArgs.Element.Select(vm => vm.Business.Id));
        }

        private void ActionEbayArtikelmerkmaleHinzufügen(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            this.Form.Cursor = Cursors.WaitCursor;
            EbayUpdateFromArtikelTools.ArtikelmerkmaleHinzufügen(actionRunEventArgs.Element.Where(EbayGeneralTools.IsEditable).Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList());
            this.Form.Cursor = Cursors.Default;
        }

        private void ActionEbayMerkmaleLoeschenUndArtikelmerkmaleNeuHinzufuegen(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            this.Form.Cursor = Cursors.WaitCursor;
            EbayUpdateFromArtikelTools.EbayMerkmaleLoeschenUndArtikelmerkmaleNeuHinzufuegen(actionRunEventArgs.Element.Where(EbayGeneralTools.IsEditable).Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList());
            this.Form.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The position argument is forwarded unchanged to decide where the base price goes in the
        /// title. The view reloads on DialogResult.OK.
        /// </summary>
        private void ActionEbayGrundpreisAnAngebotstitel(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs, EbayGrundpreisTools.GrundpreisPosition position)
        {
            if (EbayGrundpreisTools.GrundpreisAnAngebotstitel(actionRunEventArgs.Element.Where(EbayGeneralTools.IsEditable).Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList(), position) == DialogResult.OK)
            {
                RefreshView();
            }
        }

        private void ActionEbayGrundpreisAlsKategorieattribut(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            // Works on editable listings only and does not reload the view afterwards.
            EbayGrundpreisTools.GrundpreisAlsKategorieattribut(actionRunEventArgs.Element.Where(EbayGeneralTools.IsEditable).Select(GetEbayAngebotBusiness).Cast<IEbayAngebotBase>().ToList());
        }

        private void ActionEbayGlobaleVorlageAusVorlageAngebot(ActionRunEventArgs<IList<EbayAngebotViewmodelBase>> actionRunEventArgs)
        {
            // Uses the viewmodel's own Id rather than Business.Id, and requires exactly one
            // selected listing.
            EbayCreateGlobalFromStandardTemplateController.Run(actionRunEventArgs.Element.Single().Id);
        }
    }
}
