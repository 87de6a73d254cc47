/*
 * Connects the purchase-list control's actions and the data source's change events to handlers
 * that edit, merge, delete and order purchase-list rows. Most handlers write through
 * jallaZaeinkaufsliste or jallaZaeinkaufslisteList and then call _dataSource.Refresh so the view
 * reloads from the database. Merging turns rows that share article, supplier and note (and, in two
 * variants, warehouse) into one new row holding the summed quantity, and deletes the originals.
 * Ordering first runs that merge on the given rows, swaps the merged-away rows for the new ones,
 * then groups the result by warehouse and supplier and hands the groups to the
 * ArtikelEinkaufslisteBestellen dialog.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Models;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using melveFen.Forms.Beschaffung.Lieferantenauswahl;
using melveFen.Classes.Rechteverwaltung;
using melveFen.ControllerClasses.ArtikelDetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using melveFen.Forms.Statistik;
using log4net;
using System;
using talteNor.Actions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using EinkaufResources = melveFen.Forms.Beschaffungsverwaltung.Resources.EinkaufResources;

namespace melveFen.Forms.Einkaufsverwaltung.Einkaufsliste
{
    /// <summary>
    /// Keeps no list state of its own: handlers take their rows from the action's event args or
    /// from _dataSource.GetData() and read the result back with _dataSource.Refresh after writing.
    /// </summary>
    public class EinkaufslisteController
    {
        private readonly ILog _logger;
        private readonly EinkaufslisteDataSource _dataSource;
        /// <summary>
        /// Each control action gets exactly one handler. The three named data-source change events
        /// write one field per row and refresh. The warehouse event is handled inline.
        /// </summary>
        public EinkaufslisteController(EinkaufslisteControl control, log4net.ILog logger, EinkaufslisteDataSource einkaufslisteDataSource)
        {
            control.ActionLieferartikelLoeschen.Run += LieferartikelLoeschen;
            control.ActionStandardLieferantSetzten.Run += StandardLieferantSetzen;
            control.ActionSchnellstenLieferantSetzten.Run += SchnellstenLieferantSetzen;
            control.ActionGuenstigstenLieferantSetzten.Run += GuenstigstenLieferantSetzen; ;
            control.ActionManuellLieferantSetzten.Run += ManuellLieferantSetzen;
            control.ActionArtikelOeffnen.Run += ArtikelOeffnen;
            control.ActionArtikelstatistikOeffnen.Run += ArtikelstatistikOeffnen;
            control.ActionBestellungErzeugenAlle.Run += BestellungErzeugenAlle;
            control.ActionBestellungErzeugen.Run += BestellungErzeugen;
            control.ActionBestellungErzeugenMarkierte.Run += BestellungErzeugenMarkierte;
            control.ActionLieferantenzuordnung.Run += Lieferantenzuordnung;
            control.ActionArtikelZusammenfuegen.Run += ActionArtikelZusammenfuegenOnRun;
            control.ActionArtikelHinzufuegen.Run += ActionActionArtikelHinzufuegenOnRun;
            control.ActionArtikelZusammenfassen.Run += ActionArtikelZusammenfassenOnRun;
            control.ActionArtikelZusammenfassenWarenlager.Run += ActionArtikelZusammenfassenWarenlagerOnRun;
            einkaufslisteDataSource.BestellmengeChanged += OnBestellmengeChanged;
            einkaufslisteDataSource.LieferantChanged += OnLieferantChanged;
            einkaufslisteDataSource.HinweisChanged += OnHinweisChanged;
            // Warehouse changes are written by the row's own key (kArtikelEinkaufsliste), not by
            // article id, and unlike the other change events they are not followed by a Refresh.
            // Senders that are not a LieferArtikelViewModel are ignored.
            einkaufslisteDataSource.WarenlagerChanged += (sender, args) =>
            {
                if (sender is LieferArtikelViewModel item)
                {
                    ChangeWarenlager(item.kArtikelEinkaufsliste, item.Warenlager.Id);
                }
            };
            _logger = logger;
            _dataSource = einkaufslisteDataSource;
        }

        /// <summary>
        /// Merges the whole list into the warehouse given in e.Element. Rows with the same article,
        /// supplier and note become one new row stored under that warehouse, whatever warehouses
        /// they had before.
        /// </summary>
        private void ActionArtikelZusammenfassenWarenlagerOnRun(
            object sender,
            ActionRunEventArgs<int> e
        )
        {
            _logger.Debug("ActionBestellungErzeugenAlleOnRun");
            // ToList takes a snapshot before the merge deletes rows, so the grouping does not
            // depend on the data source changing underneath it.
            ArtikelZusammenfassenNachWarenlager(_dataSource.GetData().ToList(), e.Element);
            _dataSource.Refresh();
        }

        private void ActionArtikelZusammenfassenOnRun(
            object sender,
            System.EventArgs e
        )
        {
            _logger.Debug("ActionBestellungErzeugenAlleOnRun");
            ArtikelZusammenfassen(_dataSource.GetData().ToList());
            _dataSource.Refresh();
        }

        /// <summary>
        /// Duplicates each selected row: the stored row is loaded by its key, then key, quantity
        /// and supplier are zeroed and FilledFromDB cleared before the batch is saved. The copies
        /// keep the loaded article and other fields.
        /// </summary>
        private void ActionActionArtikelHinzufuegenOnRun(
            object sender, 
            ActionRunEventArgs<IList<LieferArtikelViewModel>> actionRunEventArgs
        )
        {
            _logger.Debug("ActionActionArtikelHinzufuegenOnRun");
            jallaZaeinkaufslisteList newItems = new jallaZaeinkaufslisteList(); 
            foreach (var selected in actionRunEventArgs.Element)
            {
                var element = new jallaZaeinkaufsliste();
                
                
                // Loads from the database rather than copying the view model, so fields the grid
                // does not show are carried over as well.
                element.fillFromDB(selected.kArtikelEinkaufsliste);
                element.kArtikelEinkaufsliste = 0;
                element.fAnzahl = 0;
                element.kLieferant = 0;
                element.FilledFromDB = false;
                newItems.Add(element);
            }
            newItems.Save();
            _dataSource.Refresh();
        }


        /// <summary>
        /// The row is identified by its list key, so only that one row changes even when the
        /// article appears in several rows.
        /// </summary>
        private void ChangeWarenlager(long kArtikelEinkaufsliste, int kWarenlager)
        {
            jallaZaeinkaufsliste.setWarenlager(kArtikelEinkaufsliste, kWarenlager);
        }
        
        /// <summary>
        /// Merges the selected rows into one. It needs at least two rows, and all of them must have
        /// the same ArtikelId. For example, rows for articles 5, 5 and 7 form two groups, so a
        /// message is shown and nothing changes.
        /// </summary>
        private void ActionArtikelZusammenfuegenOnRun(
            object sender,
            ActionRunEventArgs<IList<LieferArtikelViewModel>> actionRunEventArgs
        )
        {
            _logger.Debug("ActionArtikelZusammenfuegenOnRun");

            // With fewer than two rows there is nothing to merge. The handler returns without
            // touching the database or refreshing.
            if (actionRunEventArgs.Element.Count < 2)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.EinkaufslisteController_ActionArtikelZusammenfuegenOnRun_Sie_müssen_mindestens_zwei_Artikel_markieren_um_sie_zusammenzufügen_, false);
                return;
            }

            if (actionRunEventArgs.Element.GroupBy(o => o.ArtikelId).Count() > 1)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.EinkaufslisteController_ActionArtikelZusammenfuegenOnRun_Es_dürfen_nur_gleiche_Artikel_zusammenzufügt_werden_, false);

                return;
            }
            ArtikelZusammenfuegen(actionRunEventArgs.Element);
            _dataSource.Refresh();
        }

        /// <summary>
        /// Keeps the first selected row and adds the other rows' stored quantities to it.
        /// Quantities come from fillFromDB, not from the view models. Example: keys 10 (qty 3), 11
        /// (qty 2) and 12 (qty 4) result in row 10 being updated to 9, and rows 11 and 12 being
        /// deleted. Selected entries whose key equals the first row's key are skipped, so a
        /// repeated first row is not added twice.
        /// </summary>
        private void ArtikelZusammenfuegen(IList<LieferArtikelViewModel> items)
        {
            var FirstElement = new jallaZaeinkaufsliste();
            FirstElement.fillFromDB(items[0].kArtikelEinkaufsliste);
            var DeletedItem = new jallaZaeinkaufslisteList();
            foreach (var item in items.Where(o=> o.kArtikelEinkaufsliste != FirstElement.kArtikelEinkaufsliste))
            {
                var Deleted = new jallaZaeinkaufsliste();
                Deleted.fillFromDB(item.kArtikelEinkaufsliste);
                DeletedItem.Add(Deleted);

                FirstElement.fAnzahl += Deleted.fAnzahl;
            }

            // The summed quantity is stored on the kept row before the others are deleted.
            FirstElement.updateInDB();
            DeletedItem.deleteInDB();
        }

        /// <summary>
        /// Groups rows by article, supplier and note. A null note is mapped to "", so null and
        /// empty notes fall into the same group. Only groups with more than one row are merged.
        /// Single rows keep their current warehouse. Example: rows 4 (qty 2, warehouse 1) and 9
        /// (qty 5, warehouse 3) with kWarenlager 2 are replaced by one new row with qty 7 in
        /// warehouse 2.
        /// </summary>
        private void ArtikelZusammenfassenNachWarenlager(List<LieferArtikelViewModel> items, int kWarenlager)
        {
            var groupedItems = items.GroupBy(LieferArtikel => new { LieferArtikel.ArtikelId, LieferArtikel.kLieferant, Hinweis = (LieferArtikel.Hinweis ?? "") });

            jallaZaeinkaufslisteList InsertedItem = new jallaZaeinkaufslisteList();
            jallaZaeinkaufslisteList DeletedItem = new jallaZaeinkaufslisteList();

            jallaZaeinkaufsliste FirstItem = new jallaZaeinkaufsliste();

            // i is the position inside the current group and is reset for each group. This makes
            // the lowest-keyed row seed the new row and the rest only add quantity.
            int i = 0;
            //Filtern der GruppedItems, damit nur groppierte Items gerückgegeben werden
            //Anderenfalls müssen wir wissen wieviel items in der Liste sind.
            foreach (var item in groupedItems.Where(o => o.Count() > 1))
            {
                i = 0;
                // Ordering by key makes the seeding row predictable. Its note, net price, creation
                // date and supplier are copied, with the logged-in user and the target warehouse.
                foreach(var element in item.OrderBy(o => o.kArtikelEinkaufsliste))
                {
                    if(i == 0)
                    {
                        //Neues Element anlegen
                        FirstItem = new jallaZaeinkaufsliste
                        {
                            kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                            kArtikel = element.ArtikelId,
                            kArtikelEinkaufsliste = 0,
                            kWarenlager = kWarenlager,
                            cHinweis = element.Hinweis,
                            fEKNettoLieferant = (double)element.EKNettoAktuell,
                            dErstellt = element.Erstellt,
                            kLieferant = element.LieferantId.Id,
                            fAnzahl = (double)element.Anzahl
                        };
                    }
                    else
                    {
                        // Quantities are added as double after casting from the view model's
                        // value, so the merged amount is the plain sum of all rows in the group.
                        FirstItem.fAnzahl += (double)element.Anzahl;
                    }

                    // The seeding row is queued for deletion too, because its quantity now lives
                    // in the new row. Only the key is set on these delete entries.
                    DeletedItem.Add(new jallaZaeinkaufsliste
                    {                        
                         kArtikelEinkaufsliste = element.kArtikelEinkaufsliste
                    });                    

                    i++;
                }

                InsertedItem.Add(FirstItem);

                FirstItem = new jallaZaeinkaufsliste();
            }

            // All merged originals are deleted before the new rows are inserted, in one batch
            // each.
            DeletedItem.deleteInDB();
            InsertedItem.insertInDB();
        }

        /// <summary>
        /// Same merge as the overload below, used when ordering. It also reports which list keys
        /// were deleted and which keys the inserted objects carry after insertInDB.
        /// CreateBestellung uses these to swap rows in its working list.
        /// </summary>
        private void ArtikelZusammenfassen(IList<LieferArtikelViewModel> items, out List<long> Deleted, out List<long> Inserted)
        {
            // The warehouse is part of the key here, so equal articles in different warehouses
            // stay separate. Warenlager is dereferenced, so every row passed in must have one.
            var groupedItems = items.GroupBy(LieferArtikel => new { LieferArtikel.ArtikelId, LieferArtikel.Warenlager.Id, LieferArtikel.kLieferant, Hinweis = (LieferArtikel.Hinweis ?? "") });

            jallaZaeinkaufslisteList InsertedItem = new jallaZaeinkaufslisteList();
            jallaZaeinkaufslisteList DeletedItem = new jallaZaeinkaufslisteList();

            jallaZaeinkaufsliste FirstItem = new jallaZaeinkaufsliste();

            int i = 0;
            //Filtern der GruppedItems, damit nur groppierte Items gerückgegeben werden
            //Anderenfalls müssen wir wissen wieviel items in der Liste sind.
            foreach (var item in groupedItems.Where(o => o.Count() > 1))
            {
                i = 0;
                foreach (var element in item.OrderBy(o => o.kArtikelEinkaufsliste))
                {
                    if (i == 0)
                    {
                        //Neues Element anlegen
                        FirstItem = new jallaZaeinkaufsliste
                        {
                            kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                            kArtikel = element.ArtikelId,
                            kArtikelEinkaufsliste = 0,
                            kWarenlager = element.Warenlager.Id,
                            cHinweis = string.Format(EinkaufResources.Einkaufsliste_Zusammengefasst, item.Count()),
                            fEKNettoLieferant = (double)element.EKNettoAktuell,
                            dErstellt = element.Erstellt,
                            kLieferant = element.LieferantId.Id,
                            fAnzahl = (double)element.Anzahl
                        };
                    }
                    else
                    {
                        FirstItem.fAnzahl += (double)element.Anzahl;
                    }

                    DeletedItem.Add(new jallaZaeinkaufsliste
                    {
                        kArtikelEinkaufsliste = element.kArtikelEinkaufsliste
                    });

                    i++;
                }

                InsertedItem.Add(FirstItem);

                FirstItem = new jallaZaeinkaufsliste();
            }

            DeletedItem.deleteInDB();
            InsertedItem.insertInDB();

            // Read after both database calls, so Inserted reflects whatever key each new object
            // holds once insertInDB has run.
            Deleted = DeletedItem.Select(o => o.kArtikelEinkaufsliste).ToList();
            Inserted = InsertedItem.Select(o => o.kArtikelEinkaufsliste).ToList();
        }

        /// <summary>
        /// Merge without the key lists, used by the "merge all" action. Grouping, seeding, note
        /// text and delete-then-insert order match the out-parameter overload.
        /// </summary>
        private void ArtikelZusammenfassen(IList<LieferArtikelViewModel> items)
        {
            var groupedItems = items.GroupBy(LieferArtikel => new { LieferArtikel.ArtikelId, LieferArtikel.Warenlager.Id, LieferArtikel.kLieferant, Hinweis = (LieferArtikel.Hinweis ?? "") });

            jallaZaeinkaufslisteList InsertedItem = new jallaZaeinkaufslisteList();
            jallaZaeinkaufslisteList DeletedItem = new jallaZaeinkaufslisteList();

            jallaZaeinkaufsliste FirstItem = new jallaZaeinkaufsliste();

            int i = 0;
            //Filtern der GruppedItems, damit nur groppierte Items gerückgegeben werden
            //Anderenfalls müssen wir wissen wieviel items in der Liste sind.
            foreach (var item in groupedItems.Where(o => o.Count() > 1))
            {
                i = 0;
                foreach (var element in item.OrderBy(o => o.kArtikelEinkaufsliste))
                {
                    if (i == 0)
                    {
                        //Neues Element anlegen
                        FirstItem = new jallaZaeinkaufsliste
                        {
                            kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                            kArtikel = element.ArtikelId,
                            kArtikelEinkaufsliste = 0,
                            kWarenlager = element.Warenlager.Id,
                            cHinweis = string.Format(EinkaufResources.Einkaufsliste_Zusammengefasst, item.Count()),
                            fEKNettoLieferant = (double)element.EKNettoAktuell,
                            dErstellt = element.Erstellt,
                            kLieferant = element.LieferantId.Id,
                            fAnzahl = (double)element.Anzahl
                        };
                    }
                    else
                    {
                        FirstItem.fAnzahl += (double)element.Anzahl;
                    }

                    DeletedItem.Add(new jallaZaeinkaufsliste
                    {
                        kArtikelEinkaufsliste = element.kArtikelEinkaufsliste
                    });

                    i++;
                }

                InsertedItem.Add(FirstItem);

                FirstItem = new jallaZaeinkaufsliste();
            }

            DeletedItem.deleteInDB();
            InsertedItem.insertInDB();
        }

        /// <summary>
        /// The supplier is set by article id rather than by list row key, and the list is refreshed
        /// right after.
        /// </summary>
        private void SetLieferant(int artikelId, int lieferantId)
        {
            jallaZaeinkaufsliste.setSupplier(artikelId, lieferantId);
            _dataSource.Refresh();
        }
        /// <summary>
        /// No row is loaded. A bare object with only article id and quantity is flagged as loaded
        /// and its quantity marked dirty before updateInDB, so the write is keyed by the article
        /// id.
        /// </summary>
        private void SetBestellmenge(int artikelId, decimal anzahl)
        {
            var item = new jallaZaeinkaufsliste
            {
                kArtikel = artikelId,
                fAnzahl = (double)anzahl
            };
            item.FilledFromDB = true;
            item.MarkAnzahlDirty();
            item.updateInDB();
            _dataSource.Refresh();
        }
        /// <summary>
        /// Same pattern as SetBestellmenge, but with the note marked dirty instead of the quantity.
        /// </summary>
        private void SetHinweis(int artikelId, string hinweis)
        {
            var item = new jallaZaeinkaufsliste
            {
                kArtikel = artikelId,
                cHinweis = hinweis
            };
            item.FilledFromDB = true;
            item.MarkHinweisDirty();
            item.updateInDB();
            _dataSource.Refresh();
        }
        /// <summary>
        /// Deletes by article id, not by row key. Every list row of a selected article is removed,
        /// including unselected rows for the same article in other warehouses. An empty selection
        /// shows a message and returns, because the IN list would otherwise be empty.
        /// </summary>
        private void LieferartikelLoeschen(object sender, ActionRunEventArgs<IList<LieferArtikelViewModel>> e)
        {
            _logger.Debug("LoadArticleCommand");
            if (e.Element.Count == 0)
            {
                cylatroMessageBox.Show("Bitte geben Sie mindestens eine Artikel Nummer ein.", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            // One anonymous parameter is created per selected article. Their names form the IN
            // list, and the values are passed alongside as parameters instead of being written
            // into the SQL text.
            pelriTix[] parameters = DB.CreateAnonymousParameters<int>("kArtikel", e.Element.Select(item => item.ArtikelId)).ToArray();
            DB.executeCommandSQL("DELETE FROM tArtikeleinkaufsliste WHERE kArtikel IN (" + string.Join(",", parameters.Select(para => para.oParameter.ParameterName)) + ")", parameters);
            _dataSource.Refresh();
        }
        /// <summary>
        /// Applies the standard supplier article by article and refreshes once after the loop
        /// rather than once per row.
        /// </summary>
        private void StandardLieferantSetzen(object sender, ActionRunEventArgs<IList<LieferArtikelViewModel>> e)
        {
            _logger.Debug("SetStandardLieferantenCommand");
            foreach (LieferArtikelViewModel item in e.Element)
            {
                jallaZaeinkaufsliste.setStandardSupplier(item.ArtikelId);
            }
            _dataSource.Refresh();
        }
        /// <summary>
        /// Same per-article loop as the standard-supplier handler, using the fastest supplier.
        /// </summary>
        private void SchnellstenLieferantSetzen(object sender, ActionRunEventArgs<IList<LieferArtikelViewModel>> e)
        {
            _logger.Debug("SetSchnellstenLieferantenCommand");
            foreach (LieferArtikelViewModel item in e.Element)
            {
                jallaZaeinkaufsliste.setFastestSupplier(item.ArtikelId);
            }
            _dataSource.Refresh();
        }
        /// <summary>
        /// Same per-article loop, using the cheapest supplier.
        /// </summary>
        private void GuenstigstenLieferantSetzen(object sender, ActionRunEventArgs<IList<LieferArtikelViewModel>> e)
        {
            _logger.Debug("SetGuenstigstenLieferantenCommand");
            foreach (LieferArtikelViewModel item in e.Element)
            {
                jallaZaeinkaufsliste.setCheapestSupplier(item.ArtikelId);
            }
            _dataSource.Refresh();
        }
        /// <summary>
        /// One supplier is chosen in a dialog for all selected articles at once. A result of -1
        /// leaves the list unchanged and skips the refresh.
        /// </summary>
        private void ManuellLieferantSetzen(object sender, ActionRunEventArgs<IList<LieferArtikelViewModel>> e)
        {
            _logger.Debug("SetManuelleLieferantenCommand");
            var ls = e.Element.Select((item) => item.ArtikelId).ToList();
            var usedLieferer = LieferantenauswahlController.ShowAndSelectLieferant(ls);
            if (usedLieferer != -1)
            {
                jallaZaeinkaufsliste.setSupplier(ls, usedLieferer);
                _dataSource.Refresh();
            }
        }
        /// <summary>
        /// Acts only when exactly one row is selected. The null-conditional check makes a null row
        /// or a non-positive article id fail, and the list is refreshed only when the details
        /// dialog returns OK.
        /// </summary>
        private void ArtikelOeffnen(object sender, ActionRunEventArgs<IList<LieferArtikelViewModel>> e)
        {
            _logger.Debug("OpenArticleDetailsCommand");
            if (e.Element.Count == 1)
            {
                if (e.Element.All(item => item?.ArtikelId > 0) && ArtikelDetailsController.Run(e.Element.First().ArtikelId, ArtikeldetailsTabPage.Allgemein) == DialogResult.OK)
                {
                    _dataSource.Refresh();
                }
            }
        }
        /// <summary>
        /// The permission check comes first, so the message appears even when the selection would
        /// not open anything. The statistics window opens only for exactly one row and is disposed
        /// once its modal dialog closes.
        /// </summary>
        private void ArtikelstatistikOeffnen(object sender, ActionRunEventArgs<IList<LieferArtikelViewModel>> e)
        {
            _logger.Debug("OpenArticleStatisticCommand");
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.Statistik))
            {
                cylatroMessageBox.Show(
                    $"\u00d6ffnung Artikelstatistik nicht m\u00f6glich.{Environment.NewLine}Die Rechtedatei ist nicht vorhanden oder nicht lesbar.",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            if (e.Element.Count == 1)
            {
                Artikelstatistik artikelstatistik = new Artikelstatistik(e.Element.First().ArtikelId);
                artikelstatistik.ShowDialog();
                artikelstatistik.Dispose();
            }
        }
        /// <summary>
        /// Orders the whole list regardless of selection.
        /// </summary>
        private void BestellungErzeugenAlle(object sender, EventArgs e)
        {
            _logger.Debug("BestellungErzeugenAlleCommand");
            CreateBestellung(_dataSource.GetData().ToList());
            _dataSource.Refresh();
        }
        /// <summary>
        /// Same as ordering all: the whole current list is passed, not the selection.
        /// </summary>
        private void BestellungErzeugen(object sender, EventArgs e)
        {
            _logger.Debug("BestellungErzeugenCommand");
            CreateBestellung(_dataSource.GetData().ToList());
            _dataSource.Refresh();
        }
        /// <summary>
        /// With no selection the user is asked whether to order the whole list. Answering No
        /// returns without a refresh. Otherwise only the selected rows are ordered.
        /// </summary>
        private void BestellungErzeugenMarkierte(object sender, ActionRunEventArgs<IList<LieferArtikelViewModel>> e)
        {
            _logger.Debug("BestellungErzeugenMarkierteCommand");
            if (e.Element.Count == 0)
            {
                if (cylatroMessageBox.Show("Es ist kein Artikel markiert. M\u00f6chten Sie den gesamten Bestand der Einkaufsliste bestellen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    CreateBestellung(_dataSource.GetData().ToList());
                }
                else
                {
                    return;
                }
            }
            else
            {
                CreateBestellung(e.Element);
            }
            _dataSource.Refresh();
        }
        /// <summary>
        /// Groups rows by supplier id alone and skips rows whose supplier id is not positive. The
        /// result is a dictionary from supplier id to order positions, shown in the ordering
        /// dialog.
        /// </summary>
        private void BestellungenErzeugen(IList<LieferArtikelViewModel> artikel)
        {
            var supplierList = new Dictionary<int, List<LieferArtikelEinkausliste>>();
            foreach (var lieferArtikelViewModel in artikel)
            {
                if (lieferArtikelViewModel.LieferantId.Id > 0)
                {
                    if (!supplierList.ContainsKey(lieferArtikelViewModel.LieferantId.Id))
                    {
                        supplierList.Add(lieferArtikelViewModel.LieferantId.Id, new List<LieferArtikelEinkausliste>());
                    }
                    var item = new LieferArtikelEinkausliste(lieferArtikelViewModel.Business)
                    {
                        Positionstyp = cylatroLieferantenbestellungposBase.Positionstypen.Artikel
                    };
                    supplierList[lieferArtikelViewModel.LieferantId.Id].Add(item);
                }
            }
            ArtikelEinkaufslisteBestellen form = new ArtikelEinkaufslisteBestellen(supplierList);
            if (form.ShowDialog() == DialogResult.OK)
            {
                _dataSource.Refresh();
            }
            form.Dispose();
        }
        /// <summary>
        /// Ordering runs in four steps. First, duplicate rows among items are merged in the
        /// database. Next, merged-away rows are removed from the working list. After a refresh, the
        /// newly inserted rows are added back from the refreshed data. Finally, rows with a
        /// supplier are bucketed by warehouse and supplier. Example: two rows for article 5,
        /// warehouse 1, supplier 3 become one merged row, which lands in the (1, 3) bucket.
        /// </summary>
        private void CreateBestellung(IList<LieferArtikelViewModel> items)
        {
            List<long> deletedItems = new List<long>();
            List<long> insertedItems = new List<long>();

            List<LieferArtikelViewModel> remainingItems = items.ToList();

            // Only the given items are merged, so ordering a selection never merges unselected
            // rows.
            ArtikelZusammenfassen(items.ToList(), out deletedItems, out insertedItems);

            // Iterates over a copy because rows are removed from remainingItems inside the loop.
            foreach(var item in remainingItems.ToList())
            {
                if(deletedItems.Any(o => o == item.kArtikelEinkaufsliste))
                {
                    remainingItems.Remove(item);
                }
            }

            // The refresh is needed so that GetData returns the merged rows that were just
            // inserted, which are then matched by their keys.
            _dataSource.Refresh();

            foreach (var item in _dataSource.GetData().ToList())
            {
                if (insertedItems.Any(o => o == item.kArtikelEinkaufsliste))
                {
                    remainingItems.Add(item);
                }
            }


            // BestellungZuWarenlager does not override equality, so two instances with equal
            // fields are different keys. Lookups therefore use Any and First over the key fields
            // instead of ContainsKey.
            Dictionary<BestellungZuWarenlager, List<LieferArtikelEinkausliste>> wares = new Dictionary<BestellungZuWarenlager, List<LieferArtikelEinkausliste>>();

            foreach (var item in remainingItems.ToList())
            {
                // Rows without a supplier (id 0 or below) are not ordered.
                if (item.LieferantId.Id <= 0)
                {
                    continue;
                }
                //Wenn das lager o ist, müssen wir uns das standartlager holen
                int kWarenlager = item.Warenlager.Id == 0 ? 
                    item.StandardLager : 
                    item.Warenlager.Id;

                // If neither the row nor the article gives a warehouse, the first active warehouse
                // whose kZielLager is 0 is used. For example, a row with warehouse 0 and
                // StandardLager 0 is ordered into that warehouse.
                if (kWarenlager == 0)
                {
                    kWarenlager = cylatroWarenlagerList
                        .FindByAktiv(true)
                        .Where(o => o.kZielLager == 0)
                        .FirstOrDefault().kWarenLager;
                }

                if (!wares.Any(o => o.Key.kLieferant == item.LieferantId.Id && o.Key.kWarenlager == kWarenlager))
                {
                    wares.Add(new BestellungZuWarenlager(kWarenlager, item.LieferantId.Id), new List<LieferArtikelEinkausliste>());
                }

                var lieferart = new LieferArtikelEinkausliste(item.Business);

                // The order quantity comes from RealBestellmenge, not from the list's Anzahl.
                lieferart.Anzahl = item.RealBestellmenge;
                lieferart.Positionstyp = cylatroLieferantenbestellungposBase.Positionstypen.Artikel;

                // Finds the existing key instance by its field values, so every row for the same
                // warehouse and supplier goes into one shared list.
                wares[wares.First(o => o.Key.kLieferant == item.LieferantId.Id && o.Key.kWarenlager == kWarenlager).Key].Add(lieferart);
            }


            // The dialog is disposed by the using block. The list is refreshed only when the
            // dialog closes with OK.
            using (var artikelEnkaufslisteBestellen = new ArtikelEinkaufslisteBestellen(wares))
            {
                if (artikelEnkaufslisteBestellen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _dataSource.Refresh();
                }
            }
        }


        /// <summary>
        /// Pairs a warehouse id with a supplier id to identify one order group in CreateBestellung.
        /// Equality is by reference, so callers compare the two fields themselves.
        /// </summary>
        public class BestellungZuWarenlager
        {
            public int kWarenlager;
            public int kLieferant;

            public BestellungZuWarenlager(int kWarenlager, int kLieferant)
            {
                this.kWarenlager = kWarenlager;
                this.kLieferant = kLieferant;
            }
        }

        /// <summary>
        /// Needs exactly one selected row. A missing supplier is passed as 0, which later triggers
        /// the standard-supplier lookup.
        /// </summary>
        private void Lieferantenzuordnung(object sender, ActionRunEventArgs<IList<LieferArtikelViewModel>> e)
        {
            _logger.Debug("LieferantenzuordnungCommand");
            if (e.Element.Count == 1)
            {
                LieferArtikelViewModel lieferArtikelViewModel = e.Element.First();
                LieferantenzuordnungOeffnen(lieferArtikelViewModel.ArtikelId, lieferArtikelViewModel.LieferantId?.Id ?? 0);
            }
            else
            {
                cylatroMessageBox.Show("Bitte w\u00e4hlen Sie nur einen Artikel aus.", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Opens the article details on the supplier tab. On OK, a row that had no supplier gets
        /// the article's standard supplier and that supplier's net purchase price. The list is then
        /// refreshed and the shared ComboBoxDataSet cleared.
        /// </summary>
        private void LieferantenzuordnungOeffnen(int artikelId, int lieferantId)
        {
            if (artikelId > 0 && ArtikelDetailsController.Run(new jallaZa(artikelId), ArtikeldetailsTabPage.Lieferant) == DialogResult.OK)
            {
                if (lieferantId < 1)
                {
                    cylatroLiefartikel cylatroLiefartikel = new cylatroLiefartikel();
                    // TOP 1 picks a single standard supplier entry that has a positive net
                    // purchase or sales price.
                    cylatroLiefartikel.fillFromDB("SELECT TOP 1 * FROM tLiefArtikel WHERE kArtikel = @kArtikel AND nStandard = 1 AND (fEKNetto > 0 OR fVKNetto > 0)", false, new pelriTix("kArtikel", artikelId));
                    jallaZaeinkaufsliste element = new jallaZaeinkaufsliste();
                    // The list row is loaded by article id here, not by the row key used
                    // elsewhere.
                    element.fillFromDB(artikelId);
                    element.kLieferant = cylatroLiefartikel.tLieferant_kLieferant;
                    element.fEKNettoLieferant = cylatroLiefartikel.fEKNetto;
                    element.updateInDB();
                }
                _dataSource.Refresh();
                talteNor.cylatroListViewEx.ComboBoxDataSet.Clear();
            }
        }
        /// <summary>
        /// Fires when the quantity is edited in the grid. The new quantity is written by article id
        /// and the list is refreshed.
        /// </summary>
        private void OnBestellmengeChanged(object sender, EventArgs e)
        {
            if (!(sender is LieferArtikelViewModel lieferArtikelViewModel))
                return;
            SetBestellmenge(lieferArtikelViewModel.ArtikelId, lieferArtikelViewModel.Anzahl);
        }
        /// <summary>
        /// Writes the newly chosen supplier id for the article. LieferantId is dereferenced here,
        /// so it must be set.
        /// </summary>
        private void OnLieferantChanged(object sender, EventArgs e)
        {
            if (!(sender is LieferArtikelViewModel lieferArtikelViewModel))
                return;
            SetLieferant(lieferArtikelViewModel.ArtikelId, lieferArtikelViewModel.LieferantId.Id);
        }
        /// <summary>
        /// Writes the edited note for the article. Senders of other types are ignored, as in the
        /// other change handlers.
        /// </summary>
        private void OnHinweisChanged(object sender, EventArgs e)
        {
            if (!(sender is LieferArtikelViewModel lieferArtikelViewModel))
                return;
            SetHinweis(lieferArtikelViewModel.ArtikelId, lieferArtikelViewModel.Hinweis);
        }
    }
}
