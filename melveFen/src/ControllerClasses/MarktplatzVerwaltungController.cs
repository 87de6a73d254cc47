/*
 * Handlers for marketplace-management actions on Amazon booking data and on the VCS Lite and IDU
 * document-upload lists. Each handler takes the rows selected in a grid, or nothing for the "all"
 * variants, and calls a static Amazon service with the connection of a datasource. Most handlers
 * then refresh that datasource so the grid reloads after the call. The order-opening handlers look
 * up the sales orders for the first selected row and, if several match, let the user pick one in a
 * dialog before the order opens for editing. Dialog services are fetched from the instance
 * resolver at the moment they are needed.
 */
using CYLATRO;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Amazon.Contracts.AmazonAuftragauswahl.UI;
using melveFen.ControllerClasses.Amazon;
using melveFen.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;
using melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;
using melveFen.Forms.Marktplatzverwaltung.CommonForms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.WawiKern;
using talteNor.Actions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.ControllerClasses
{
    public partial class MarktplatzVerwaltungController : VerwaltungBase<MarktplatzVerwaltungForm, MarktplatzVerwaltungDatasource>
    {
        /// <summary>
        /// The overview dialog gets the order ids of all selected rows flattened into one list. For
        /// example, rows holding [A, B] and [C] give [A, B, C]. An empty selection returns before
        /// the resolver is touched.
        /// </summary>
        private void ActionAmazonVcsBuchungsdatenAmazonUebersichtOeffnenOnRun(object sender, ActionRunEventArgs<IList<VcsBuchungsdatenViewModel>> e){
				if (!e.Element.Any()){
					return;
				}

            ((IDependencyResolver)this.GetInstanceResolver()).GetInstance<CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenUebersicht.IBuchungsdatenUebersichtDialogService>().ShowBuchungsdatenUebersicht(e.Element.SelectMany((VcsBuchungsdatenViewModel item) => item.OrderIdList).ToList());
			}

		/// <summary>
		/// Only the first selected row is used. A missing ExternerBelegId becomes 0 through
		/// GetValueOrDefault and is still passed to the dialog.
		/// </summary>
		private void ActionAmazonVcsLiteBuchungsdatenOpenExternalDocumentOnRun(object sender, ActionRunEventArgs<IList<VcsLiteBuchungsdatenViewModel>> e){
				if (!e.Element.Any()){
					return;
				}

				this.ShowExternenBeleg(e.Element.First().ExternerBelegId.GetValueOrDefault());
			}

		/// <summary>
		/// Same flow as the VCS Lite variant, but for VcsBuchungsdatenViewModel rows. It shares
		/// ShowExternenBeleg with that handler.
		/// </summary>
		private void ActionAmazonBuchungsdatenOpenExternalDocumentOnRun(object sender, ActionRunEventArgs<IList<VcsBuchungsdatenViewModel>> e){
				if (!e.Element.Any()){
					return;
				}

				this.ShowExternenBeleg(e.Element.First().ExternerBelegId.GetValueOrDefault());
			}

		/// <summary>
		/// Resolves the external-document dialog service on each call and shows the document for
		/// the given id.
		/// </summary>
		private void ShowExternenBeleg(int externerBelegId)
		{
            ((IDependencyResolver)this.GetInstanceResolver()).GetInstance<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.ExterneRechnungsdetails.IExternerBelegDetailsDialogService>().ShowExternenBeleg(externerBelegId);
        }

		/// <summary>
		/// The selection is copied into a List before the service call. The datasource is refreshed
		/// afterwards so the grid is reloaded.
		/// </summary>
		private void ActionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteBackgroundOnRun(object sender, ActionRunEventArgs<IList<VcsLiteBeleguploadViewModel>> e){
				if (!e.Element.Any()){
					return;
				}

				AmazonVcsLiteBeleguploadService.StartPrintingBackground(DataSource.AmazonVcsLiteBeleguploadDatasource.Connection, e.Element.ToList());
				DataSource.AmazonVcsLiteBeleguploadDatasource.Refresh();
			}

		/// <summary>
		/// Foreground counterpart of the handler above. It has the same empty-selection guard and
		/// refreshes afterwards.
		/// </summary>
		private void ActionAmazonVcsLiteBeleguploadStartPrintingAusgewaehlteForegroundOnRun(object sender, ActionRunEventArgs<IList<VcsLiteBeleguploadViewModel>> e){
				if (!e.Element.Any()){
					return;
				}

				AmazonVcsLiteBeleguploadService.StartPrintingForeground(
					DataSource.AmazonVcsLiteBeleguploadDatasource.Connection, e.Element.ToList());
				DataSource.AmazonVcsLiteBeleguploadDatasource.Refresh();
			}

		/// <summary>
		/// The service overload without a row list gets only a connection. There is no selection
		/// guard, so this runs even when nothing is selected.
		/// </summary>
		private void ActionAmazonVcsLiteBeleguploadStartPrintingAllBackgroundOnRun(object sender, EventArgs e){
                AmazonVcsLiteBeleguploadService.StartPrintingBackground(DataSource.AmazonIduBeleguploadDatasource.Connection);
				DataSource.AmazonVcsLiteBeleguploadDatasource.Refresh();
			}

		/// <summary>
		/// Foreground counterpart of the handler above, also without a selection guard.
		/// </summary>
		private void ActionAmazonVcsLiteBeleguploadStartPrintingAllFouregroundOnRun(object sender, EventArgs e){
				AmazonVcsLiteBeleguploadService.StartPrintingForeground(DataSource.AmazonIduBeleguploadDatasource.Connection);
				DataSource.AmazonVcsLiteBeleguploadDatasource.Refresh();
			}

		/// <summary>
		/// Only rows whose UiStatus passes CanPrintAgain are kept. With three rows selected and one
		/// allowed, only that row's queue id is sent. If none pass, the handler returns without
		/// calling the service and without refreshing.
		/// </summary>
		private void ActionAmazonVcsLiteBeleguploadPrintAndUploadAgainOnRun(object sender, ActionRunEventArgs<IList<VcsLiteBeleguploadViewModel>> e){
            List<VcsLiteBeleguploadViewModel> list = e.Element.Where((VcsLiteBeleguploadViewModel item) => AmazonBeleguploadService.CanPrintAgain(item.UiStatus)).ToList();

            if (!list.Any())
            {
                return;
            }

            AmazonBeleguploadService.VcsLitePrintAgain(DataSource.AmazonVcsLiteBeleguploadDatasource.Connection, list.Select((VcsLiteBeleguploadViewModel item) => item.VcsLiteUploadQueueId));
            DataSource.AmazonVcsLiteBeleguploadDatasource.Refresh();
        }

		/// <summary>
		/// Same filtering pattern as print-again, but through CanUploadAgain. Only the queue ids of
		/// the qualifying rows are handed to VcsLiteUploadAgain.
		/// </summary>
		private void ActionAmazonVcsLiteBeleguploadAgainOnRun(object sender, ActionRunEventArgs<IList<VcsLiteBeleguploadViewModel>> e){
            List<VcsLiteBeleguploadViewModel> list = e.Element.Where((VcsLiteBeleguploadViewModel item) => AmazonBeleguploadService.CanUploadAgain(item.UiStatus)).ToList();

            if (!list.Any())
            {
                return;
            }

            AmazonBeleguploadService.VcsLiteUploadAgain(DataSource.AmazonVcsLiteBeleguploadDatasource.Connection, list.Select((VcsLiteBeleguploadViewModel item) => item.VcsLiteUploadQueueId));
            DataSource.AmazonVcsLiteBeleguploadDatasource.Refresh();
        }

		/// <summary>
		/// IDU counterpart of the selected-rows background print. An empty selection returns, and
		/// the IDU datasource is refreshed after the call.
		/// </summary>
		private void ActionAmazonIduBeleguploadStartPrintingAusgewaehlteBackgroundOnRun(object sender, ActionRunEventArgs<IList<IduBeleguploadViewModel>> evt){
				if (!evt.Element.Any()){
					return;
				}

				AmazonIduBeleguploadService.StartPrintingBackground(DataSource.AmazonIduBeleguploadDatasource.Connection, evt.Element.ToList());
				DataSource.AmazonIduBeleguploadDatasource.Refresh();
			}

		/// <summary>
		/// IDU foreground print for the selected rows, with the same guard-then-refresh order.
		/// </summary>
		private void ActionAmazonIduBeleguploadStartPrintingAusgewaehlteForegroundOnRun(object sender, ActionRunEventArgs<IList<IduBeleguploadViewModel>> e){
				if (!e.Element.Any()){
					return;
				}

				AmazonIduBeleguploadService.StartPrintingForeground(DataSource.AmazonIduBeleguploadDatasource.Connection,
					e.Element.ToList());
				DataSource.AmazonIduBeleguploadDatasource.Refresh();
			}

		/// <summary>
		/// Prints through the list-free overload with no selection guard, then refreshes the IDU
		/// datasource.
		/// </summary>
		private void ActionAmazonIduBeleguploadStartPrintingAllBackgroundOnRun(object sender, EventArgs e){
				AmazonIduBeleguploadService.StartPrintingBackground(DataSource.AmazonIduBeleguploadDatasource.Connection);
				DataSource.AmazonIduBeleguploadDatasource.Refresh();
			}

		private void ActionAmazonIduBeleguploadStartPrintingAllForegroundOnRun(object sender, EventArgs e){
				AmazonIduBeleguploadService.StartPrintingForeground(DataSource.AmazonIduBeleguploadDatasource.Connection);
				DataSource.AmazonIduBeleguploadDatasource.Refresh();
			}

		/// <summary>
		/// Rows failing CanPrintAgain are dropped silently. Only the IduUploadQueueId values of the
		/// remaining rows reach IduPrintAgain.
		/// </summary>
		private void ActionAmazonIduBeleguploadPrintAndUploadAgainOnRun(object sender, ActionRunEventArgs<IList<IduBeleguploadViewModel>> e){
            List<IduBeleguploadViewModel> list = e.Element.Where((IduBeleguploadViewModel item) => AmazonBeleguploadService.CanPrintAgain(item.UiStatus)).ToList();

            if (!list.Any())
            {
                return;
            }

            AmazonBeleguploadService.IduPrintAgain(DataSource.AmazonIduBeleguploadDatasource.Connection, list.Select((IduBeleguploadViewModel item) => item.IduUploadQueueId));
            DataSource.AmazonIduBeleguploadDatasource.Refresh();
        }

		/// <summary>
		/// Mirrors the print-again handler, but filters with CanUploadAgain and calls
		/// IduUploadAgain.
		/// </summary>
		private void ActionAmazonIduBeleguploadAgainOnRun(object sender, ActionRunEventArgs<IList<IduBeleguploadViewModel>> e){
            List<IduBeleguploadViewModel> list = e.Element.Where((IduBeleguploadViewModel item) => AmazonBeleguploadService.CanUploadAgain(item.UiStatus)).ToList();

            if (!list.Any())
            {
                return;
            }

            AmazonBeleguploadService.IduUploadAgain(DataSource.AmazonIduBeleguploadDatasource.Connection, list.Select((IduBeleguploadViewModel item) => item.IduUploadQueueId));
            DataSource.AmazonIduBeleguploadDatasource.Refresh();
        }

		private void ActionAmazonBuchungsdatenOpenSalesOrderOnRun(object sender, ActionRunEventArgs<IList<VcsBuchungsdatenViewModel>> e){
				if (!e.Element.Any()){
					return;
				}

				// Only the first selected row decides which orders are looked up. Its user id and
				// order id list select the candidates.
				var target = e.Element.First();
				var auftragauswahl = AmazonVcsBuchungsdatenService.GetAuftragauswahl(
					DataSource.AmazonBuchungsdatenDatasource.Connection, target.UserId, target.OrderIdList);

				// With no matching order there is nothing to open, so the handler ends quietly.
				if (!auftragauswahl.Any())
				{
					return;
				}

				// The first candidate is the default. With exactly one candidate, it is opened
				// without showing any dialog.
				var auftragKey = auftragauswahl.First().AuftragKey;
				if (auftragauswahl.Count > 1)
				{
					// With several candidates the choice needs the selection dialog. If
					// WawiCoreConnector is unavailable, the handler opens nothing instead of
					// guessing.
					if (!WawiCoreConnector.IsAvailable)
					{
						return;
					}

					var service = ((IDependencyResolver)this.GetInstanceResolver()).GetInstance<IAmazonAuftragsauswahlDialogService>();
					// ShowDialog returning false is treated as a cancel and aborts. Otherwise the
					// key the user picked replaces the default.
					if (service.ShowDialog(auftragauswahl))
					{
						auftragKey = service.GetSelectedAuftragKey();
					}
					else
					{
						return;
					}
				}

				AuftragActionService.GetDefaultInstance().Bearbeiten(auftragKey, 0, false);
			}

		/// <summary>
		/// Same flow as the VCS order handler, but candidates come from GetAuftragauswahlVcsLite.
		/// It still uses the connection of AmazonBuchungsdatenDatasource.
		/// </summary>
		private void ActionAmazonVcsLiteBuchungsdatenOpenSalesOrderOnRun(object sender, ActionRunEventArgs<IList<VcsLiteBuchungsdatenViewModel>> e){
				if (!e.Element.Any()){
					return;
				}

				var target = e.Element.First();
				var auftragauswahl = AmazonVcsBuchungsdatenService.GetAuftragauswahlVcsLite(
					DataSource.AmazonBuchungsdatenDatasource.Connection, target.UserId, target.OrderIdList);

				if (!auftragauswahl.Any())
				{
					return;
				}

				// Defaults to the first candidate. The dialog below replaces it only when more
				// than one order matches and the user confirms a choice.
				VerkaufAuftragKey auftragKey = auftragauswahl.First().AuftragKey;
				if (auftragauswahl.Count > 1)
				{
					if (!WawiCoreConnector.IsAvailable)
					{
						return;
					}

					IAmazonAuftragsauswahlDialogService service =
						((IDependencyResolver)this.GetInstanceResolver()).GetInstance<IAmazonAuftragsauswahlDialogService>();
					if (service.ShowDialog(auftragauswahl))
					{
						auftragKey = service.GetSelectedAuftragKey();
					}
					else
					{
						return;
					}
				}

				AuftragActionService.GetDefaultInstance().Bearbeiten(auftragKey, 0, false);
			}
    }
}
