/*
 * Deletes the delivery notes selected in the shipping view after checking the user's right and
 * asking for confirmation. Each deletable note goes into one of four buckets: plain, WMS-reserved,
 * drop shipping or fulfillment. Notes that the draderio delivery service reports as relevant are
 * passed to that service and filtered out of the buckets. Each bucket then runs its own deletion
 * path, which may open stock dialogs or delete linked orders, followed by notifying receivers,
 * DeleteLabels and LieferscheineLoeschen. Collected refusal texts are shown at the end, and
 * RefreshView reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using melveFen.Forms.Versandverwaltung.Forms;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using melveFen.Forms.Versandverwaltung.Models;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Inventur;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.FulfillmentNetwork.UI.Contracts.Fulfiller;
using talteNor.Actions;
using VersandverwaltungContract = melveFen.Forms.Versandverwaltung.Resources.VersandverwaltungResources;

namespace melveFen.Forms.Versandverwaltung
{
    public partial class Versandverwaltung : VerwaltungBase<VersandverwaltungForm, VersandverwaltungDataSource>
    {
        /// <summary>
        /// Handles the delete action for the selected delivery notes in args.Element; the whole
        /// method runs only if at least one note is selected.
        /// </summary>
        public async Task DeleteAsync(ActionRunEventArgs<IList<Lieferschein>> args)
        {
            // With an empty selection nothing happens at all: no prompt, no deletion and no view
            // refresh.
            if (args.Element.Any())
            {
                // The service is resolved before the permission check because it is used both when
                // sorting the notes and later when deleting the draderio-relevant ones.
                var draderioDeliveryUiService = this.GetDependencyResolver().GetInstance<IDraderioFulfillerDeliveryUiService>();
                // Without the Lieferscheinverwaltung_Loeschen right, the user gets a warning and
                // the missing-authorization notice, and the method returns before anything is
                // touched.
                if (!Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(BenutzerRecht.Lieferscheinverwaltung_Loeschen))
                {
                    this._messageWindowService.ShowMessage(
                        VersandverwaltungContract.Versandverwaltung_MessageBox_Error_Benutzerrecht_Lieferschein_Loeschen,
                        VersandverwaltungContract.Versandverwaltung_MessageBox_Error_Fehlende_Berechtigung,
                        MessageBoxButton.Ok, MessageBoxIcon.Warning);
                    this._messageWindowService.ShowMissingAccessAuthorization(BenutzerRecht.Lieferscheinverwaltung_Loeschen);
                    return;
                }

                // Any answer other than Yes to the general confirmation cancels the whole action.
                if (_messageWindowService.ShowMessage(VersandverwaltungContract.Message_Lieferscheine_Loeschen, null, MessageBoxButton.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // Buckets that decide each note's deletion path; a note lands in at most one of
                // them, checked in order: drop shipping, fulfillment, WMS reservation, then plain.
                List<Lieferschein> lieferscheineZumLoeschen = new List<Lieferschein>();
                List<Lieferschein> lieferscheinWithReservations = new List<Lieferschein>();
                List<Lieferschein> dropShippingLieferscheine = new List<Lieferschein>();
                List<Lieferschein> fulfillmentLieferscheine = new List<Lieferschein>();

                // Collects the refusal texts from IstLöschbar so they can be shown together in one
                // warning after all deletions have run.
                var dnInfo = string.Empty;
                // Maps delivery note ids to a flag from one lookup; ids missing from the
                // dictionary are treated as having no reservation by the TryGetValue checks below.
                var wmsLieferscheinIds = cylatroLieferscheinList.GetWmsLieferscheinDictionary(args.Element.Select(ls => ls.Id));
                foreach (var lieferschein in args.Element)
                {
                    var message = string.Empty;
                    var dnMessage = string.Empty;

                    // A note that IstLöschbar rejects contributes its text to dnInfo and is
                    // skipped; it is not deleted in any bucket.
                    if (!lieferschein.IstLöschbar(out dnMessage))
                    {
                        dnInfo += dnMessage;
                        continue;
                    }

                    // A draderio note that the service says cannot be deleted produces its own
                    // immediate message and is skipped, while the remaining notes are still
                    // processed.
                    if (draderioDeliveryUiService.IsDraderioLieferschein(new LieferscheinKey(lieferschein.Id)) && !draderioDeliveryUiService.IsDeleteable(new LieferscheinKey(lieferschein.Id)))
                    {
                        var draderioMessage = string.Format(VersandverwaltungContract.MessageBox_Pakete_DRADERIO_Lieferschein_Markiert, lieferschein.LieferscheinNr);
                        _messageWindowService.ShowMessage(draderioMessage);
                        continue;
                    }

                    // Only notes with packages already sent get a warning line; for all other
                    // notes message stays empty and no per-note prompt appears.
                    if (lieferschein.nAnzahlVersendetePakete > 0)
                    {
                        message += string.Format(VersandverwaltungContract.MessageBox_Pakete_Lieferschein_Markiert + Environment.NewLine, lieferschein.LieferscheinNr, lieferschein.nAnzahlVersendetePakete);
                    }

                    if (!string.IsNullOrEmpty(message))
                    {
                        // Asks per note with Yes/No/Cancel. For example, a note with 2 sent
                        // packages shows the package warning plus the delete question, and Yes
                        // then sorts it into the same bucket it would have reached without a
                        // prompt.
                        var result = _messageWindowService.ShowMessage(message + string.Format(VersandverwaltungContract.MessageBox_Lieferschein_Loeschen, lieferschein.LieferscheinNr), null, MessageBoxButton.YesNoCancel, MessageBoxIcon.Question);
                        switch (result)
                        {
                            case DialogResult.Abort:
                                // Abort and any other result that reaches the default branch skip
                                // only this note, leaving the notes collected so far in place.
                                continue;
                            case DialogResult.Yes:
                                if (lieferschein.IstDropshipping)
                                {
                                    dropShippingLieferscheine.Add(lieferschein);
                                    continue;
                                }

                                if (lieferschein.IstFulfillment)
                                {
                                    fulfillmentLieferscheine.Add(lieferschein);
                                    continue;
                                }

                                if (wmsLieferscheinIds.TryGetValue(lieferschein.Id, out var hatReservierung) && hatReservierung)
                                {
                                    lieferscheinWithReservations.Add(lieferschein);
                                    continue;
                                }

                                lieferscheineZumLoeschen.Add(lieferschein);
                                continue;
                            case DialogResult.No:
                                // No discards every note collected so far and returns immediately,
                                // so nothing is deleted, dnInfo is not shown and the view is not
                                // refreshed.
                                lieferscheinWithReservations.Clear();
                                lieferscheineZumLoeschen.Clear();
                                dropShippingLieferscheine.Clear();
                                fulfillmentLieferscheine.Clear();
                                return;
                            default:
                                continue;
                        }
                    }

                    // Sorting used for notes without sent packages; it mirrors the Yes branch
                    // above.
                    if (lieferschein.IstDropshipping)
                    {
                        dropShippingLieferscheine.Add(lieferschein);
                    }
                    else if (lieferschein.IstFulfillment)
                    {
                        fulfillmentLieferscheine.Add(lieferschein);
                    }
                    else if (wmsLieferscheinIds.TryGetValue(lieferschein.Id, out var ls) && ls)
                    {
                        lieferscheinWithReservations.Add(lieferschein);
                    }
                    else
                    {
                        lieferscheineZumLoeschen.Add(lieferschein);
                    }
                }

                // All bucketed notes are combined only to ask the draderio service which of them
                // it handles.
                var lieferscheinIds = lieferscheineZumLoeschen.Concat(lieferscheinWithReservations).Concat(dropShippingLieferscheine).Concat(fulfillmentLieferscheine)
                    .ToList();

                var draderioLsKeys = draderioDeliveryUiService.GetCylatroDraderioRelevantKeys(lieferscheinIds.Select(x => new LieferscheinKey(x.Id)).ToList());

                // Each bucket is passed through LieferscheinExtensions.Except with the draderio
                // keys before any local deletion path runs.
                lieferscheineZumLoeschen     = LieferscheinExtensions.Except(lieferscheineZumLoeschen, draderioLsKeys);
                lieferscheinWithReservations = LieferscheinExtensions.Except(lieferscheinWithReservations, draderioLsKeys);
                dropShippingLieferscheine    = LieferscheinExtensions.Except(dropShippingLieferscheine, draderioLsKeys);
                fulfillmentLieferscheine     = LieferscheinExtensions.Except(fulfillmentLieferscheine, draderioLsKeys);

                // The returned draderio keys are deleted through the service and awaited before
                // the local deletion paths start.
                if (draderioLsKeys.Any())
                {
                    await draderioDeliveryUiService.DeleteLieferscheine(draderioLsKeys);
                }


                // Reserved notes need one more combined confirmation listing their numbers, for
                // example "A1, A2"; if the answer is not Yes, only this bucket is skipped and the
                // other buckets are still deleted.
                if (lieferscheinWithReservations.Any())
                {
                    if (this._messageWindowService.ShowMessage(string.Format(
                                                                   $"{VersandverwaltungContract.MessageBox_Lieferscheine_WMS}{Environment.NewLine}{VersandverwaltungContract.MessageBox_Bestaende_Lieferscheinen}{Environment.NewLine}{VersandverwaltungContract
                                                                       .MessageBox_Lieferscheine_Dennoch_Loeschen}",
                                                                   string.Join(", ", lieferscheinWithReservations.Select(dls => dls.LieferscheinNr))),
                                                               null, MessageBoxButton.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // For each reserved note, receivers are notified with Delete in AdminMode,
                        // and then labels and the notes themselves are deleted, in that order.
                        var lsList = cylatroLieferscheinList.FindByLieferschein(lieferscheinWithReservations.Select(dls => dls.Id));
                        foreach (var lieferschein in lsList)
                        {
                            cyteVo.cyteVo.NotifyReceiver(lieferschein, (int)cyteVo.cyteVo.DispatchFunctions.Delete, cyteVo.NotifyArguments.AdminMode);
                        }

                        DeleteLabels(lsList);
                        LieferscheineLoeschen(lsList);
                    }
                }

                if (dropShippingLieferscheine.Any())
                {
                    var lsList = cylatroLieferscheinList.FindByLieferschein(dropShippingLieferscheine.Select(dls => dls.Id));
                    foreach (var lieferschein in lsList)
                    {
                        // For drop shipping, the supplier orders found for each note's
                        // kLieferschein are removed through the stored procedure before receivers
                        // are notified.
                        StoredProceduresWrapper.Beschaffung_spLieferantenbestellungLoeschen(cylatroLieferantenbestellungList.FindByLieferschein(lieferschein.kLieferschein));
                        cyteVo.cyteVo.NotifyReceiver(lieferschein, (int)cyteVo.cyteVo.DispatchFunctions.Delete, cyteVo.NotifyArguments.AdminMode);
                    }

                    DeleteLabels(lsList);
                    LieferscheineLoeschen(lsList);
                }

                if (fulfillmentLieferscheine.Any())
                {
                    // Fulfillment notes are reloaded, and their fulfillment orders are gathered
                    // into auftraege so that stock can be booked back before deletion.
                    var lieferscheine = cylatroLieferscheinList.FindByLieferschein(fulfillmentLieferscheine.Select(dls => dls.Id));
                    var auftraege     = new cylatroFulfillmentauftragList();
                    var auftraegeB2B  = new cylatroFulfillmentauftragList();
                    var lsList        = new cylatroLieferscheinList();
                    foreach (var ls in lieferscheine)
                    {
                        auftraege.AddRange((List<cylatroFulfillmentauftrag>)cylatroFulfillmentauftragList.FindByLieferschein(ls));
                    }

                    // Only orders whose nFulfillmentDienstleister is not 1 are kept, and the
                    // delivery notes of those orders form lsList for the stock dialogs.
                    auftraegeB2B.AddRange(auftraege.FindAll(oAuftrag => oAuftrag.nFulfillmentDienstleister != 1));
                    foreach (var auftrag in auftraegeB2B)
                    {
                        lsList.AddRange(cylatroLieferscheinList.FindByLieferschein(auftrag.kLieferschein));
                    }

                    // If any position in lsList has a real article (kArtikel above 0) that is not
                    // a stock variation, the goods-receipt dialog opens modally for all notes in
                    // lsList.
                    if (lsList.SelectMany(oLieferschein => oLieferschein.Positionen).Any(oPosition => oPosition.Artikel.kArtikel > 0 && !oPosition.Artikel.IstLagervariation))
                    {
                        new Wareneingang { Lieferscheine = lsList.Select(oLieferschein => oLieferschein.kLieferschein).ToList() }.ShowDialog();
                    }

                    // Variation articles are booked through VariationInventur in Wareneingang mode
                    // instead; the dialog gets the distinct article ids of all positions as a
                    // comma-separated string, plus the notes themselves.
                    if (lsList.SelectMany(oLieferschein => oLieferschein.Positionen)
                              .Any(oPosition => oPosition.Artikel.kArtikel > 0 && oPosition.Artikel.IstLagervariation))
                    {
                        var variationInventur = new VariationInventur(string.Join(", ", lsList.SelectMany(oLieferschein => oLieferschein.Positionen).Select(oPosition => oPosition.Artikel.kArtikel).Distinct()),
                                                                      VariationInventur.Modus.Wareneingang);
                        variationInventur.setLieferscheinValues(lsList);
                        variationInventur.ShowDialog();
                    }
                    
                    // Deletes the fulfillment orders of every reloaded fulfillment note, not only
                    // those in lsList, and notifies receivers before labels and notes are removed.
                    foreach (var ls in lieferscheine)
                    {
                        cylatroFulfillmentauftragList.FindByLieferschein(ls.kLieferschein).deleteInDB(true);
                        cyteVo.cyteVo.NotifyReceiver(ls, (int)cyteVo.cyteVo.DispatchFunctions.Delete, cyteVo.NotifyArguments.AdminMode);
                    }

                    DeleteLabels(lieferscheine);
                    LieferscheineLoeschen(lieferscheine);
                }

                // Plain notes go through the same stock dialogs, except that the goods-receipt
                // dialog opens only for non-variation articles that are also stock articles
                // (IstLagerartikel).
                if (lieferscheineZumLoeschen.Any())
                {
                    var lsList = cylatroLieferscheinList.FindByLieferschein(lieferscheineZumLoeschen.Select(dls => dls.Id));
                    if (lsList.SelectMany(oLieferschein => oLieferschein.Positionen).Any(oPosition => oPosition.Artikel.kArtikel > 0 && !oPosition.Artikel.IstLagervariation &&
                                                                                                      oPosition.Artikel.IstLagerartikel))
                    {
                        new Wareneingang { Lieferscheine = lsList.Select(oLieferschein => oLieferschein.kLieferschein).ToList() }.ShowDialog();
                    }

                    if (lsList.SelectMany(oLieferschein => oLieferschein.Positionen).Any(oPosition => oPosition.Artikel.kArtikel > 0 && oPosition.Artikel.IstLagervariation))
                    {
                        var variationInventur = new VariationInventur(string.Join(", ", lsList.SelectMany(oLieferschein => oLieferschein.Positionen).Select(oPosition => oPosition.Artikel.kArtikel).Distinct()),
                                                                      VariationInventur.Modus.Wareneingang);
                        variationInventur.setLieferscheinValues(lsList);
                        variationInventur.ShowDialog();
                    }

                    // Receivers are notified for every plain note before DeleteLabels and
                    // LieferscheineLoeschen remove them.
                    foreach (var lieferschein in lsList)
                    {
                        cyteVo.cyteVo.NotifyReceiver(lieferschein, (int)cyteVo.cyteVo.DispatchFunctions.Delete, cyteVo.NotifyArguments.AdminMode);
                    }

                    DeleteLabels(lsList);
                    LieferscheineLoeschen(lsList);
                }

                // Fehlermeldung anzeigen, wenn vorhanden
                if (!string.IsNullOrEmpty(dnInfo))
                {
                    // The refusal texts appear in one warning only after all deletions have run.
                    _messageWindowService.ShowMessage(dnInfo, null, MessageBoxButton.Ok, MessageBoxIcon.Warning);
                }

                // The view is reloaded after every completed pass, including when no note was
                // actually deleted.
                RefreshView();
            }
        }
    }
}
