/*
 * Drives the returns window. Run builds a new return's view model from the order's delivery note
 * lines, and EditRetoure loads a saved return; both show the form through Oeffnen. Commit checks
 * the model. It then either creates the return through the return service, or sends the changed
 * comments and statuses as one update and saves changed conditions on the position records. It
 * hands back the model reloaded from the database, or null when nothing was saved. Wareneingang
 * passes arrived positions that have a condition on to the goods-in controller. The predefined
 * statuses are read anew on each call rather than kept.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Classes.Retouren.Business;
using melveFen.Classes.Retouren.Commands;
using melveFen.Classes.Retouren.Repository;
using melveFen.Classes.Retouren.Services;
using melveFen.Forms.Retouren;
using melveFen.Forms.Retouren.Resources;
using melveFen.Forms.Retouren.ViewModel;
using CYLATRO.Data.Contracts.Keys;
using privaNix;
using prireTec;
using prireTec.classes.Models.Retouren.ValueObjects;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Retouren
{
    /// <summary>
    /// The returns window (<see cref="RetoureBearbeiten" />): a new return of an order from its delivered lines, or a saved
    /// return with its positions' statuses and conditions; it saves through the return service and books arrived positions
    /// in through the goods in (<see cref="RetoureWarenlagerEingangController" />).
    /// </summary>
    public static class RetoureBearbeitenController
    {
        /// <summary>
        /// Shared tail of both position queries: {0} is the FROM source with its joins, and {1} is
        /// the column holding the article key. It adds the article number and the article's name in
        /// the standard language for kPlattform 1, or an empty name when none is stored. Each
        /// caller appends its own WHERE and ORDER BY.
        /// </summary>
        private const string cArtikelSpalten = @"tArtikel.cArtNr, ISNULL(tArtikelBeschreibung.cName, '') AS cName
            FROM {0}
            JOIN dbo.tArtikel ON tArtikel.kArtikel = {1}
            JOIN dbo.tSpracheUsed ON tSpracheUsed.nStandard = 1
            LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache
                AND tArtikelBeschreibung.kPlattform = 1";

        /// <summary>Opens a new return of the order with the lines its delivery notes delivered.</summary>
        public static void Run(int kAuftrag)
        {
            // Without any return reason a new return could not be saved, so the window is not
            // opened at all; the check shows its own error.
            if (!SetupStateIsOk())
                return;

            var oAuftrag = new cylatroAuftrag(kAuftrag);
            // kWarenlager is not set here and keeps the view model's own value. A missing customer
            // key becomes 0 and a missing order number an empty string.
            var viewModel = new RetoureBearbeitenViewModel
            {
                kBestellung = kAuftrag,
                cAuftragsNr = oAuftrag.cAuftragsNr ?? string.Empty,
                kKunde = oAuftrag.kKunde ?? 0,
                kFirma = oAuftrag.kFirma
            };
            // One row per delivery note position of the order, joined to its order line for the
            // article key, in key order. An order delivered in two notes gives two rows for the
            // same article, each with its own delivered quantity.
            DataTable positionen = DB.getDataRows(@"SELECT tLieferscheinPos.kLieferscheinPos, tAuftragPosition.kArtikel, tLieferscheinPos.fAnzahl, tLieferschein.cLieferscheinNr, "
                + string.Format(cArtikelSpalten, @"dbo.tLieferschein
            JOIN dbo.tLieferscheinPos ON tLieferscheinPos.kLieferschein = tLieferschein.kLieferschein
            JOIN Verkauf.tAuftragPosition ON tAuftragPosition.kAuftragPosition = tLieferscheinPos.kBestellPos", "tAuftragPosition.kArtikel")
                + " WHERE tLieferschein.kBestellung = @kAuftrag ORDER BY tLieferscheinPos.kLieferscheinPos", new pelriTix("@kAuftrag", kAuftrag));
            foreach (DataRow oZeile in positionen.Rows)
            {
                int kArtikel = Convert.ToInt32(oZeile["kArtikel"]);
                // Anzahl is not set here, and Commit only takes lines whose Anzahl is above 0. The
                // reason starts as the first one the service offers for the article, or 0 when it
                // offers none; Commit refuses 0 for a line that has a quantity.
                viewModel.RetourePositionen.Add(new RetourePositionViewModel
                {
                    LieferscheinPosId = new LieferscheinPosKey(Convert.ToInt32(oZeile["kLieferscheinPos"])),
                    kArtikel = kArtikel,
                    ArtNr = oZeile["cArtNr"].ToString(),
                    Bezeichnung = oZeile["cName"].ToString(),
                    LieferscheinNr = oZeile["cLieferscheinNr"].ToString(),
                    AnzahlLieferschein = Convert.ToDecimal(oZeile["fAnzahl"]),
                    kRMGrund = RetoureServiceSingleton.Instance.GetRueckgabegründe(new ArtikelId(kArtikel)).Select(g => g.Id.kRmGrund).FirstOrDefault()
                });
            }
            // A new return is always shown as a modal dialog.
            Oeffnen(viewModel, true);
        }

        /// <summary>Opens the saved return; as a dialog when <paramref name="bDialog" /> is set.</summary>
        public static void EditRetoure(int kRMRetoure, bool bDialog = false)
        {
            // The return is read completely before the window opens; by default the window opens
            // modeless.
            Oeffnen(Laden(kRMRetoure), bDialog);
        }

        /// <summary>A return can only be made once return reasons are set up.</summary>
        private static bool SetupStateIsOk()
        {
            // Any row in tRMGrund is enough, whatever its names or categories.
            var lGruende = new cylatroObjectList<cylatroRmgrund>();
            lGruende.fillListFromDB("SELECT * FROM tRMGrund ORDER BY kRMGrund");
            if (lGruende.lObject.Any())
                return true;
            cylatroMessageBox.ShowError(RetourenResources.RetoureBearbeitenController_SetupStateIsOk_Fehler,
                RetourenResources.RetoureBearbeitenController_SetupStateIsOk_Sie_müssen_Rückgabegründe_konfigurieren__bevor_Sie_eine_Retoure_anlegen_können_);
            return false;
        }

        private static void Oeffnen(RetoureBearbeitenViewModel viewModel, bool bDialog)
        {
            // The window gets the union of the reasons of every distinct article in the return,
            // one entry per reason key, with the first one met winning. For example, articles
            // offering {1, 2} and {2, 3} give reasons 1, 2, 3. With no positions the list is
            // empty.
            var form = new RetoureBearbeiten(viewModel, cylatroRmstatusList.FindAll().ToList(), cylatroZustandList.FindAll().lObject,
                viewModel.RetourePositionen.Select(p => p.kArtikel).Distinct().SelectMany(k => RetoureServiceSingleton.Instance.GetRueckgabegründe(new ArtikelId(k)))
                    .GroupBy(g => g.Id.kRmGrund).Select(g => g.First()).ToList());
            // Modeless: nothing here keeps the form after Show returns, so it disposes itself when
            // closed.
            if (!bDialog)
            {
                form.FormClosed += (sender, e) => form.Dispose();
                form.Show();
                return;
            }
            // Modal: ShowDialog does not dispose the form, so the using block does.
            using (form)
            {
                form.ShowDialog();
            }
        }

        /// <summary>The saved return with its positions.</summary>
        internal static RetoureBearbeitenViewModel Laden(int kRMRetoure)
        {
            var oRetoure = new cylatroRmretoure(kRMRetoure);
            var viewModel = new RetoureBearbeitenViewModel
            {
                kRMRetoure = oRetoure.kRMRetoure,
                cRetoureNr = oRetoure.cRetoureNr ?? string.Empty,
                kBestellung = oRetoure.kBestellung,
                cAuftragsNr = oRetoure.kBestellung > 0 ? new cylatroAuftrag(oRetoure.kBestellung).cAuftragsNr ?? string.Empty : string.Empty,
                kKunde = oRetoure.kKunde,
                kFirma = oRetoure.kFirma,
                kWarenlager = oRetoure.kWarenlager,
                cKommentarIntern = oRetoure.cKommentarIntern ?? string.Empty,
                cKommentarExtern = oRetoure.cKommentarExtern ?? string.Empty
            };
            // Uses the same article columns as for a new return, here taken from the return's own
            // positions in key order; tRMRetourePos.* brings quantity, reason, comments, status
            // and condition.
            DataTable positionen = DB.getDataRows("SELECT tRMRetourePos.*, " + string.Format(cArtikelSpalten, "dbo.tRMRetourePos", "tRMRetourePos.kArtikel")
                + " WHERE tRMRetourePos.kRMRetoure = @kRMRetoure ORDER BY tRMRetourePos.kRMRetourePos", new pelriTix("@kRMRetoure", kRMRetoure));
            foreach (DataRow oZeile in positionen.Rows)
            {
                viewModel.RetourePositionen.Add(new RetourePositionViewModel
                {
                    kRMRetourePos = Convert.ToInt32(oZeile["kRMRetourePos"]),
                    LieferscheinPosId = new LieferscheinPosKey(Convert.ToInt32(oZeile["kLieferscheinPos"])),
                    kArtikel = Convert.ToInt32(oZeile["kArtikel"]),
                    ArtNr = oZeile["cArtNr"].ToString(),
                    Bezeichnung = oZeile["cName"].ToString(),
                    Anzahl = Convert.ToDecimal(oZeile["fAnzahl"]),
                    kRMGrund = Convert.ToInt32(oZeile["kRMGrund"]),
                    GrundKommentar = oZeile["cKommentar"].ToString(),
                    kRMStatus = Convert.ToInt32(oZeile["kRMStatus"]),
                    kZustand = Convert.ToInt32(oZeile["kZustand"]),
                    ZustandKommentar = oZeile["cZustandKommentar"].ToString()
                });
            }
            return viewModel;
        }

        /// <summary>
        /// Saves the window's return: a new one with its lines that have a quantity, a saved one's comments and its positions'
        /// statuses, conditions and condition comments. What is refused is shown, and nothing is saved then.
        /// </summary>
        /// <returns>The saved return, loaded anew; null if it was not saved.</returns>
        internal static RetoureBearbeitenViewModel Commit(RetoureBearbeitenViewModel viewModel)
        {
            // Key of the predefined status Eingetroffen, compared below with the positions' status
            // keys.
            int kEingetroffen = new RetoureRepository().PreDefinedStates.Eingetroffen.Id.kRmStatus;
            // Checks run in this order, and only the first one that fails is reported. A new
            // return needs a line with quantity above 0, and every line with a quantity needs a
            // reason. An arrived line needs a condition, and a line not yet arrived must not have
            // one. For example, lines with quantities 0 and 2 and reasons 0 and 4 pass the first
            // two checks, since a line with quantity 0 needs no reason.
            string cFehler = viewModel.IstNeu && !viewModel.RetourePositionen.Any(p => p.Anzahl > 0)
                ? RetourenResources.ErrorMessages_MengeIstNull_Es_ist_keine_Retourenposition_mit_einer_Menge_größer_0_vorhanden_
                : viewModel.RetourePositionen.Any(p => p.Anzahl > 0 && p.kRMGrund <= 0)
                    ? RetourenResources.ErrorMessages_OhneRueckgabegrund_Es_sind_Retourenpositionen_ohne_Rückgabegrund_vorhanden_
                    : viewModel.RetourePositionen.Any(p => p.kRMStatus == kEingetroffen && p.kZustand <= 0)
                        ? RetourenResources.ErrorMessages_EingetroffenOhneZustand_Für_Retourepositionen_im_Status__Eingetroffen___muss_ein_Artikelzustand_gewählt_werden_
                        : viewModel.RetourePositionen.Any(p => p.kRMStatus != kEingetroffen && p.kZustand > 0)
                            ? RetourenResources.ReturnedItemsListControl_UpdateZustand_Der_Zustand_kann_erst_gewählt_werden__wenn_der_Artikel_eingetroffen_ist_
                            : null;
            // Nothing has been sent to the service yet, so a refusal here leaves the database
            // untouched.
            if (cFehler != null)
            {
                ShowErrorPopup(cFehler);
                return null;
            }

            try
            {
                // A new return is created in one call with only the lines whose quantity is above
                // 0. Each goes in status Angemeldet with an empty condition comment, and carries
                // RetoureId.New as the CreateRetoure command itself does. The origin is
                // HerkunftId.Manuell, and kBestellung serves as both pick-up address and order.
                // The service returns the new key, and the return is loaded again by it.
                if (viewModel.IstNeu)
                {
                    RetoureStatusId angemeldet = new RetoureRepository().PreDefinedStates.Angemeldet.Id;
                    RetoureId retoureId = RetoureServiceSingleton.Instance.CreateRetoure(new CreateRetoure(new KundenId(viewModel.kKunde),
                        new RetoureAbholadresse(new BestellungId(viewModel.kBestellung)), new WarenlagerId(viewModel.kWarenlager), new FirmenId(viewModel.kFirma),
                        HerkunftId.Manuell, new BestellungId(viewModel.kBestellung), viewModel.RetourePositionen.Where(p => p.Anzahl > 0)
                            .Select(p => new AddRetourePosition(RetoureId.New, new LieferscheinPositionId(p.LieferscheinPosId.kLieferscheinPos),
                                RueckgabeGrundId.Create(p.kRMGrund), p.Anzahl, p.GrundKommentar, angemeldet, string.Empty, new ArtikelId(p.kArtikel)))));
                    return Laden(retoureId.kRmRetoure);
                }

                // For a saved return the comment change is always sent, even when unchanged.
                // Status and condition comment changes are sent only for positions whose value
                // differs from the stored record.
                var retoure = new RetoureId(viewModel.kRMRetoure);
                var lAenderungen = new List<RetoureServiceCommand> { new ChangeComment(retoure, viewModel.cKommentarExtern, viewModel.cKommentarIntern) };
                var lZustaende = new List<cylatroRmretourepos>();
                foreach (RetourePositionViewModel position in viewModel.RetourePositionen)
                {
                    // Each position is read again from the database, so the window's values are
                    // compared with what is stored now, not with what was loaded when the window
                    // opened.
                    var oGespeichert = new cylatroRmretourepos(position.kRMRetourePos);
                    var positionId = new RetourePosId(position.kRMRetourePos);
                    if (oGespeichert.kRMStatus != position.kRMStatus)
                        lAenderungen.Add(new ChangeStatus(retoure, positionId, new RetoureStatusId(position.kRMStatus)));
                    // A stored null comment counts as empty, so an empty comment in the window
                    // causes no change.
                    if ((oGespeichert.cZustandKommentar ?? string.Empty) != position.ZustandKommentar)
                        lAenderungen.Add(new ChangeArtikelZustandKommentar(retoure, positionId, position.ZustandKommentar));
                    // Condition changes are only set on the loaded records here; they are written
                    // only after the service has accepted the update.
                    if (oGespeichert.kZustand != position.kZustand)
                    {
                        oGespeichert.kZustand = position.kZustand;
                        lZustaende.Add(oGespeichert);
                    }
                }
                // All commands go to the service as one update in list order: the comment change
                // first, then for each position its status before its condition comment.
                UpdateRetoureResult result = RetoureServiceSingleton.Instance.UpdateRetoure(new UpdateRetoure(retoure, lAenderungen));
                // When the update is refused, the collected conditions are not saved either, and
                // returning null leaves the window with its unsaved model.
                if (result.HasErrors)
                {
                    ShowErrorPopup(result.Message);
                    return null;
                }
                // The service has no command for a position's condition: the record takes it.
                lZustaende.ForEach(oPosition => oPosition.Save());
                // Read anew so the window shows the stored state rather than its own edits.
                return Laden(viewModel.kRMRetoure);
            }
            catch (RetoureValidationException ex)
            {
                // The service can refuse on rules beyond the checks above; the message is shown
                // and nothing is reloaded.
                ShowErrorPopup(ex.Message);
                return null;
            }
            catch (InvalidBookingException ex)
            {
                // The return stands already: the window shows it, so that saving again does not write a second one.
                ShowErrorPopup(ex.Message);
                return Laden(ex.RetoureId.kRmRetoure);
            }
        }

        /// <summary>Books the saved return's arrived positions with a condition into its warehouse through the goods in.</summary>
        internal static void Wareneingang(RetoureBearbeitenViewModel viewModel)
        {
            // Positions are filtered on the window's model, not on stored values, so unsaved
            // status or condition edits count here. Each position goes on as its key, together
            // with the return's warehouse.
            int kEingetroffen = new RetoureRepository().PreDefinedStates.Eingetroffen.Id.kRmStatus;
            RetoureWarenlagerEingangController.Run(viewModel.RetourePositionen.Where(p => p.kRMStatus == kEingetroffen && p.kZustand > 0)
                .Select(p => new RetourePosKey(p.kRMRetourePos)), viewModel.kWarenlager);
        }

        /// <summary>
        /// Errors from Commit share this title; the setup check uses its own.
        /// </summary>
        private static void ShowErrorPopup(string cText)
        {
            cylatroMessageBox.ShowError(RetourenResources.RetoureBearbeitenController_ShowErrorPopup_Fehler, cText);
        }
    }
}
