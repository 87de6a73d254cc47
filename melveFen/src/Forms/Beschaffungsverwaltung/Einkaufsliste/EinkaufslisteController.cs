/*
 * Wires the shopping-list (Einkaufsliste) grid to database changes and to order creation. The
 * constructor subscribes to the control's actions and to the data source's cell-edit events. Each
 * handler writes through the jallaZaeinkaufsliste helpers, the DB class or dialogs, and most then
 * call Refresh on the data source so the grid reloads. Merging works the same way in several
 * methods: rows are grouped, each group with more than one row is replaced by one new row holding
 * the summed quantity, and the old rows are deleted. CreateBestellung runs that merge first, then
 * groups the remaining rows by warehouse and supplier for the order dialog.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using talteNor;
using talteNor.Actions;
using talteNor.cylatroListViewEx;
using melveFen.Forms.Beschaffung.Lieferantenauswahl;
using melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Forms;
using melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using melveFen.Forms.Statistik;
using prireTec;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Einkaufsliste;
using prireTec.classes.solsaTec;
using log4net;
using melveFen.ControllerClasses.ArtikelDetails;
using Artikeldetails = CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste
{
    /// <summary>
    /// Owns no grid state of its own: it reads rows through the data source and writes through the
    /// business-layer types.
    /// </summary>
    public class EinkaufslisteController
    {
        /// <summary>
        /// Used only for Debug messages, one at the start of each action handler.
        /// </summary>
        private readonly ILog _logger;
        /// <summary>
        /// Shared by every handler, both to read the current rows (GetData) and to reload the grid
        /// after a write (Refresh).
        /// </summary>
        private readonly EinkaufslisteDataSource _einkaufslisteDataSource;

        public EinkaufslisteController(EinkaufslisteControl control, ILog logger, EinkaufslisteDataSource einkaufslisteDataSource)
        {
            // The action handlers below take either plain EventArgs, for actions that work on the
            // whole list, or ActionRunEventArgs whose Element holds the selected view models or,
            // for the warehouse merge, a warehouse id.
            control.ActionLieferartikelLoeschen.Run += ActionLieferartikelLoeschenOnRun;
            control.ActionStandardLieferantSetzten.Run += ActionStandardLieferantSetztenOnRun;
            control.ActionSchnellstenLieferantSetzten.Run += ActionSchnellstenLieferantSetztenOnRun;
            control.ActionGuenstigstenLieferantSetzten.Run += ActionGuenstigstenLieferantSetztenOnRun;
            control.ActionManuellLieferantSetzten.Run += ActionManuellLieferantSetztenOnRun;
            control.ActionArtikelOeffnen.Run += ActionArtikelOeffnenOnRun;
            control.ActionArtikelstatistikOeffnen.Run += ActionArtikelstatistikOeffnenOnRun;
            
            control.ActionBestellungErzeugenAlle.Run += ActionBestellungErzeugenAlleOnRun;
            control.ActionBestellungErzeugen.Run += ActionBestellungErzeugenOnRun;
            control.ActionBestellungErzeugenMarkierte.Run += ActionBestellungErzeugenMarkierteOnRun;

            control.ActionArtikelZusammenfuegen.Run += ActionArtikelZusammenfuegenOnRun;
            control.ActionLieferantenzuordnung.Run += ActionLieferantenzuordnungOnRun;
            control.ActionArtikelHinzufuegen.Run += ActionActionArtikelHinzufuegenOnRun;
            control.ActionArtikelZusammenfassen.Run += ActionArtikelZusammenfassenOnRun;
            control.ActionArtikelZusammenfassenWarenlager.Run += ActionArtikelZusammenfassenWarenlagerOnRun;


            // These lambdas read the _einkaufslisteDataSource field, which is assigned at the end
            // of the constructor; they run only when the data source raises its events. A sender
            // that is not a LieferArtikelViewModel is ignored.
            einkaufslisteDataSource.BestellmengeChanged += (sender, args) =>
            {
                if (sender is LieferArtikelViewModel item)
                {
                    ChangeBestellmenge(item.kArtikelEinkaufsliste, item.Anzahl, item);
                    // A quantity edit triggers a reload here, and a supplier edit reloads inside
                    // ChangeLieferant. Warehouse and hint edits are written without a reload.
                    _einkaufslisteDataSource?.Refresh();
                }
            };
            einkaufslisteDataSource.LieferantChanged += (sender, args) =>
            {
                if (sender is LieferArtikelViewModel item)
                {
                    ChangeLieferant(item.kArtikelEinkaufsliste, item.LieferantId.Id);
                }
            };
            einkaufslisteDataSource.WarenlagerChanged += (sender, args) =>
            {
                if (sender is LieferArtikelViewModel item)
                {
                    ChangeWarenlager(item.kArtikelEinkaufsliste, item.Warenlager.Id);
                }
            };

            einkaufslisteDataSource.HinweisChanged += (sender, args) =>
            {
                if (sender is LieferArtikelViewModel item)
                {
                    ChangeHinweis(item.kArtikelEinkaufsliste, item.Hinweis);
                }
            };
            _logger = logger;
            _einkaufslisteDataSource = einkaufslisteDataSource;
        }

        /// <summary>
        /// Merges rows into the warehouse id carried by the action (e.Element), then reloads. The
        /// merge works on all rows from GetData, not on the selection.
        /// </summary>
        private void ActionArtikelZusammenfassenWarenlagerOnRun(
            object sender,
            ActionRunEventArgs<int> e
        )
        {
            _logger.Debug("ActionBestellungErzeugenAlleOnRun");
            ArtikelZusammenfassenNachWarenlager(_einkaufslisteDataSource.GetData().ToList(), e.Element);
            _einkaufslisteDataSource.Refresh();
        }

        /// <summary>
        /// Merges duplicate rows across the whole list by article, warehouse, supplier and hint,
        /// then reloads.
        /// </summary>
        private void ActionArtikelZusammenfassenOnRun(
            object sender,
            System.EventArgs e
        )
        {
            _logger.Debug("ActionBestellungErzeugenAlleOnRun");
            ArtikelZusammenfassen(_einkaufslisteDataSource.GetData().ToList());
            _einkaufslisteDataSource.Refresh();
        }

        /// <summary>
        /// Adds a copy of each selected row. Each copy is loaded from the source row, then its key,
        /// quantity and supplier are set to 0 and FilledFromDB is cleared before the whole list is
        /// saved in one Save call. A key of 0 is also how the merge methods build their new rows
        /// before insertInDB.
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
                
                
                element.fillFromDB(selected.kArtikelEinkaufsliste);
                element.kArtikelEinkaufsliste = 0;
                element.fAnzahl = 0;
                element.kLieferant = 0;
                element.FilledFromDB = false;
                newItems.Add(element);
            }
            newItems.Save();
            _einkaufslisteDataSource.Refresh();
        }


        /// <summary>
        /// Writes the new supplier for one row and reloads, so values derived from the supplier are
        /// read again.
        /// </summary>
        private void ChangeLieferant(long kArtikelEinkaufsliste, int lieferantId)
        {
            jallaZaeinkaufsliste.setSupplier(kArtikelEinkaufsliste, lieferantId);
            _einkaufslisteDataSource.Refresh();
        }

        /// <summary>
        /// Writes only the warehouse id, with no reload.
        /// </summary>
        private void ChangeWarenlager(long kArtikelEinkaufsliste, int kWarenlager)
        {
            jallaZaeinkaufsliste.setWarenlager(kArtikelEinkaufsliste, kWarenlager);
        }
        
        /// <summary>
        /// The item argument is not read; only the key and quantity are passed to setBestellmenge.
        /// </summary>
        private void ChangeBestellmenge(long kArtikelEinkaufsliste, decimal menge, LieferArtikelViewModel item)
        {
            jallaZaeinkaufsliste.setBestellmenge(kArtikelEinkaufsliste, menge);
        }
        
        /// <summary>
        /// Builds a bare object holding only the key and hint instead of loading the row.
        /// FilledFromDB is set to true and the hint is marked dirty before updateInDB, so the write
        /// goes through the existing-row update path.
        /// </summary>
        private void ChangeHinweis(long kArtikelEinkaufsliste, string hinweis)
        {
            var el = new jallaZaeinkaufsliste
            {
                kArtikelEinkaufsliste = kArtikelEinkaufsliste,
                cHinweis = hinweis
            };
            el.FilledFromDB = true;
            el.MarkHinweisDirty();
            el.updateInDB();
        }

        /// <summary>
        /// Deletes the selected rows with one SQL statement. An empty selection shows an
        /// information message and changes nothing.
        /// </summary>
        private void ActionLieferartikelLoeschenOnRun(
            object sender, 
            ActionRunEventArgs<IList<LieferArtikelViewModel>> actionRunEventArgs
        )
        {
            _logger.Debug("ActionLieferartikelLoeschenOnRun");

            if (actionRunEventArgs.Element.Count == 0)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.EinkaufslisteController_ActionLieferartikelLoeschenOnRun_Sie_haben_keine_Artikel_zum_Löschen_ausgewählt_, icon: MessageBoxIcon.Information);
                return;
            }

            // Each selected key becomes its own parameter named with the prefix "a_". For example,
            // three keys give three parameter names, joined with " ," into the IN list, so no key
            // value is placed in the SQL text.
            pelriTix[] parameters =
                DB.CreateAnonymousParameters("a_",
                    actionRunEventArgs.Element.Select(item => item.kArtikelEinkaufsliste)).ToArray();

            DB.executeCommandSQL("DELETE FROM tArtikelEinkaufsliste " +
                                 "WHERE kArtikelEinkaufsliste in (" +
                                 string.Join(" ,", parameters.Select(para => para.oParameter.ParameterName))
                                 + ");", parameters);
            _einkaufslisteDataSource.Refresh();
        }

        /// <summary>
        /// Calls setStandardSupplier once per selected row, then reloads once. An empty selection
        /// still triggers the reload.
        /// </summary>
        private void ActionStandardLieferantSetztenOnRun(
            object sender, 
            ActionRunEventArgs<IList<LieferArtikelViewModel>> actionRunEventArgs
        )
        {
            _logger.Debug("ActionStandardLieferantSetztenOnRun");


            foreach (LieferArtikelViewModel lieferArtikel in actionRunEventArgs.Element)
            {
                jallaZaeinkaufsliste.setStandardSupplier(lieferArtikel.kArtikelEinkaufsliste);
            }

            _einkaufslisteDataSource.Refresh();

        }

        /// <summary>
        /// Calls setFastestSupplier once per selected row and then reloads once, the same pattern
        /// as the standard-supplier action.
        /// </summary>
        private void ActionSchnellstenLieferantSetztenOnRun(
            object sender, 
            ActionRunEventArgs<IList<LieferArtikelViewModel>> actionRunEventArgs
        )
        {
            _logger.Debug("ActionSchnellstenLieferantSetztenOnRun");

            foreach (LieferArtikelViewModel lieferArtikel in actionRunEventArgs.Element)
            {
                jallaZaeinkaufsliste.setFastestSupplier(lieferArtikel.kArtikelEinkaufsliste);
            }

            _einkaufslisteDataSource.Refresh();
            
        }

        /// <summary>
        /// Calls setCheapestSupplier once per selected row and then reloads once.
        /// </summary>
        private void ActionGuenstigstenLieferantSetztenOnRun(
            object sender, 
            ActionRunEventArgs<IList<LieferArtikelViewModel>> actionRunEventArgs
        )
        {
            _logger.Debug("ActionGuenstigstenLieferantSetztenOnRun");

            foreach (LieferArtikelViewModel lieferArtikel in actionRunEventArgs.Element)
            {
                jallaZaeinkaufsliste.setCheapestSupplier(lieferArtikel.kArtikelEinkaufsliste);
            }

            _einkaufslisteDataSource.Refresh();

        }

        /// <summary>
        /// Opens the supplier picker for the article ids of the selection. A return of -1 is
        /// treated as no choice and nothing is written or reloaded.
        /// </summary>
        private void ActionManuellLieferantSetztenOnRun(
            object sender, 
            ActionRunEventArgs<IList<LieferArtikelViewModel>> actionRunEventArgs
        )
        {
            _logger.Debug("ActionManuellLieferantSetztenOnRun");

            int kLieferant = LieferantenauswahlController.ShowAndSelectLieferant(actionRunEventArgs.Element.Select(item => item.ArtikelId).ToList());
            if (kLieferant != -1)
            {
                // One setSupplier call with the list of all selected keys assigns the chosen
                // supplier to every selected row.
                jallaZaeinkaufsliste.setSupplier(actionRunEventArgs.Element.Select(item => item.kArtikelEinkaufsliste).ToList(), kLieferant);
                _einkaufslisteDataSource.Refresh();
            }
        }

        /// <summary>
        /// Acts only when exactly one row is selected and that row is non-null with a positive
        /// article id. The grid reloads only when the details editor returns true.
        /// </summary>
        private void ActionArtikelOeffnenOnRun(
            object sender, 
            ActionRunEventArgs<IList<LieferArtikelViewModel>> actionRunEventArgs
        )
        {
            _logger.Debug("ActionArtikelOeffnenOnRun");

            if (actionRunEventArgs.Element.Count == 1 &&
                 actionRunEventArgs.Element.All(item => item?.ArtikelId > 0))
            {
                if(ArtikelDetailsController.Edit(actionRunEventArgs.Element.First().ArtikelId, Artikeldetails.ArtikeldetailsTabPage.Tab_Beschreibung))
                {
                    _einkaufslisteDataSource.Refresh();
                }
            }
        }

        /// <summary>
        /// Checks the Artikelstatistik right before opening anything. Without it, a message is
        /// shown whose {0} placeholders are filled with line breaks.
        /// </summary>
        private void ActionArtikelstatistikOeffnenOnRun(
            object sender, 
            ActionRunEventArgs<IList<LieferArtikelViewModel>> actionRunEventArgs
        )
        {
            _logger.Debug("ActionArtikelstatistikOeffnenOnRun");

            if (!melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.Statistik_Artikelstatistik))
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                    string.Format(
                        EinkaufResources.EinkaufslisteController_ActionArtikelstatistikOeffnenOnRun_Artikelstatistik_kann_nicht_aufgerufen_werden___0__0_Fehlendes_Recht___Artikelstatistik____0__0_Aktivieren_Sie_unter__Admin___Benutzer___Rechte___Rechte___Statistik___Substatistiken__das_Recht__Artikelstatistik__oder_wenden_Sie_sich_an_den_Administrator_, System.Environment.NewLine
                    ), 
                    icon: MessageBoxIcon.Information
                );
                return;
            }
            // A selection of any size other than one is silently ignored. The statistics form is
            // disposed by the using block once the modal dialog closes.
            if (actionRunEventArgs.Element.Count == 1)
            {
                using (var artikelstatistik = new Artikelstatistik(actionRunEventArgs.Element.First().ArtikelId))
                {
                    artikelstatistik.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Builds an order from every row in the list and reloads afterwards.
        /// </summary>
        private void ActionBestellungErzeugenAlleOnRun(
            object sender, 
            System.EventArgs e
        )
        {
            _logger.Debug("ActionBestellungErzeugenAlleOnRun");

            CreateBestellung(_einkaufslisteDataSource.GetData().ToList());
            _einkaufslisteDataSource.Refresh();
        }

        /// <summary>
        /// Does the same as the "all" action: it passes every row to CreateBestellung, whatever is
        /// selected.
        /// </summary>
        private void ActionBestellungErzeugenOnRun(
            object sender, 
            System.EventArgs e
        )
        {
            _logger.Debug("ActionBestellungErzeugenOnRun");

            CreateBestellung(_einkaufslisteDataSource.GetData().ToList());
            _einkaufslisteDataSource.Refresh();
        }

        /// <summary>
        /// With no rows marked, the user is asked whether all rows should be used. Yes orders every
        /// row; No returns before any reload.
        /// </summary>
        private void ActionBestellungErzeugenMarkierteOnRun(
            object sender, 
            ActionRunEventArgs<IList<LieferArtikelViewModel>> actionRunEventArgs
        )
        {
            _logger.Debug("ActionBestellungErzeugenMarkierteOnRun");

            if (actionRunEventArgs.Element.Count == 0)
            {
                if (DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.EinkaufslisteController_ActionBestellungErzeugenMarkierteOnRun_Sie_haben_keine_Artikel_markiert__Sollen_alle_Artikel_für_Sie_markiert_werden_, buttons: MessageBoxButton.YesNo) == DialogResult.Yes)
                {
                    CreateBestellung(_einkaufslisteDataSource.GetData().ToList());
                }
                else
                {
                    return;
                }
            }
            else
            {
                CreateBestellung(actionRunEventArgs.Element);
            }
            _einkaufslisteDataSource.Refresh();
        }

        /// <summary>
        /// Joining needs at least two rows, and all of them must belong to one article. Otherwise a
        /// message is shown and nothing changes.
        /// </summary>
        private void ActionArtikelZusammenfuegenOnRun(
            object sender,
            ActionRunEventArgs<IList<LieferArtikelViewModel>> actionRunEventArgs
        )
        {
            _logger.Debug("ActionArtikelZusammenfuegenOnRun");

            if (actionRunEventArgs.Element.Count < 2)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.EinkaufslisteController_ActionArtikelZusammenfuegenOnRun_Sie_müssen_mindestens_zwei_Artikel_markieren_um_sie_zusammenzufügen_, false);
                return;
            }

            // Grouping by ArtikelId and counting the groups detects mixed articles. For example,
            // ids 5, 5 and 8 give 2 groups and are rejected.
            if (actionRunEventArgs.Element.GroupBy(o => o.ArtikelId).Count() > 1)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.EinkaufslisteController_ActionArtikelZusammenfuegenOnRun_Es_dürfen_nur_gleiche_Artikel_zusammenzufügt_werden_, false);

                return;
            }
            ArtikelZusammenfuegen(actionRunEventArgs.Element);
            _einkaufslisteDataSource.Refresh();
        }

        /// <summary>
        /// Keeps the first selected row and adds the quantities of the other rows to it before
        /// deleting them. For example, rows with 2, 3 and 5 end as one row with 10. Supplier,
        /// warehouse and hint of the first row are kept unchanged.
        /// </summary>
        private void ArtikelZusammenfuegen(IList<LieferArtikelViewModel> items)
        {
            var FirstElement = new jallaZaeinkaufsliste();
            FirstElement.fillFromDB(items[0].kArtikelEinkaufsliste);
            var DeletedItem = new jallaZaeinkaufslisteList();
            // Rows with the same key as the kept row are skipped, so the kept row is never added
            // to itself or deleted.
            foreach (var item in items.Where(o=> o.kArtikelEinkaufsliste != FirstElement.kArtikelEinkaufsliste))
            {
                var Deleted = new jallaZaeinkaufsliste();
                Deleted.fillFromDB(item.kArtikelEinkaufsliste);
                DeletedItem.Add(Deleted);

                FirstElement.fAnzahl += Deleted.fAnzahl;
            }

            // The kept row is updated before the others are deleted, so the summed quantity is
            // written first.
            FirstElement.updateInDB();
            DeletedItem.deleteInDB();
        }

        /// <summary>
        /// Orders from the given rows. Duplicate rows are merged first, then rows are grouped per
        /// warehouse and supplier and passed to the order dialog.
        /// </summary>
        private void CreateBestellung(IList<LieferArtikelViewModel> items)
        {
            List<long> deletedItems = new List<long>();
            List<long> insertedItems = new List<long>();

            List<LieferArtikelViewModel> remainingItems = items.ToList();

            // The merge deletes rows and inserts combined ones in the database. It reports the
            // keys of both so the local list can be brought in line with the new state.
            ArtikelZusammenfassen(items.ToList(), out deletedItems, out insertedItems);

            // Removes from the local copy every row that the merge deleted. Iterating over a
            // ToList copy allows Remove during the loop.
            foreach(var item in remainingItems.ToList())
            {
                if(deletedItems.Any(o => o == item.kArtikelEinkaufsliste))
                {
                    remainingItems.Remove(item);
                }
            }

            // Reloads so the combined rows can be found in GetData by the keys the merge reported.
            _einkaufslisteDataSource.Refresh();

            // Only refreshed rows whose key is in insertedItems are added back. Rows of the list
            // that were not part of the passed items stay out.
            foreach (var item in _einkaufslisteDataSource.GetData().ToList())
            {
                if (insertedItems.Any(o => o == item.kArtikelEinkaufsliste))
                {
                    remainingItems.Add(item);
                }
            }


            // BestellungZuWarenlager does not override Equals or GetHashCode, so two keys with
            // equal fields are different dictionary keys. Lookups therefore compare kLieferant and
            // kWarenlager with Any and First instead of using ContainsKey or the indexer with a
            // new key.
            Dictionary<BestellungZuWarenlager, List<LieferArtikelEinkausliste>> wares = new Dictionary<BestellungZuWarenlager, List<LieferArtikelEinkausliste>>();

            foreach (var item in remainingItems.ToList())
            {
                // Rows without a supplier (id 0 or below) cannot be ordered and are left out of
                // every group.
                if (item.LieferantId.Id <= 0)
                {
                    continue;
                }
                //Wenn das lager o ist, müssen wir uns das standartlager holen
                int kWarenlager = item.Warenlager.Id == 0 ? 
                    item.StandardLager : 
                    item.Warenlager.Id;

                // Last fallback when neither the row nor its standard warehouse gives a warehouse:
                // the first active warehouse whose kZielLager is 0.
                if (kWarenlager == 0)
                {
                    kWarenlager = cylatroWarenlagerList
                        .FindByAktiv(true)
                        .Where(o => o.kZielLager == 0)
                        .FirstOrDefault().kWarenLager;
                }

                // Example: a row for supplier 7 with warehouse 0 and standard warehouse 3, and a
                // row for supplier 7 with warehouse 3, both resolve to warehouse 3. Both land in
                // one group, created when the first of them is met.
                if (!wares.Any(o => o.Key.kLieferant == item.LieferantId.Id && o.Key.kWarenlager == kWarenlager))
                {
                    wares.Add(new BestellungZuWarenlager(kWarenlager, item.LieferantId.Id), new List<LieferArtikelEinkausliste>());
                }

                // Each order line is built from the row's Business object, uses RealBestellmenge
                // as the quantity and is typed as an article position.
                var lieferart = new LieferArtikelEinkausliste(item.Business);

                lieferart.Anzahl = item.RealBestellmenge;
                lieferart.Positionstyp = cylatroLieferantenbestellungposBase.Positionstypen.Artikel;

                wares[wares.First(o => o.Key.kLieferant == item.LieferantId.Id && o.Key.kWarenlager == kWarenlager).Key].Add(lieferart);
            }


            // The dialog receives all groups. The grid reloads only when it returns OK; the reload
            // after CreateBestellung in the callers runs in either case.
            using (var artikelEnkaufslisteBestellen = new ArtikelEinkaufslisteBestellen(wares))
            {
                if (artikelEnkaufslisteBestellen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _einkaufslisteDataSource.Refresh();
                }
            }
        }


        /// <summary>
        /// Plain pair of warehouse and supplier ids used as the grouping key for the order dialog.
        /// It has reference equality, because no equality members are defined.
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
        /// Merges rows by article, supplier and hint; the rows' own warehouse is not part of the
        /// key. Every merged row is created in the given warehouse. A null hint and an empty hint
        /// fall into the same group because of the ?? "".
        /// </summary>
        private void ArtikelZusammenfassenNachWarenlager(List<LieferArtikelViewModel> items, int kWarenlager)
        {
            var groupedItems = items.GroupBy(LieferArtikel => new { LieferArtikel.ArtikelId, LieferArtikel.kLieferant, Hinweis = (LieferArtikel.Hinweis ?? "") });

            jallaZaeinkaufslisteList InsertedItem = new jallaZaeinkaufslisteList();
            jallaZaeinkaufslisteList DeletedItem = new jallaZaeinkaufslisteList();

            jallaZaeinkaufsliste FirstItem = new jallaZaeinkaufsliste();

            int i = 0;
            //Filtern der GruppedItems, damit nur groppierte Items gerückgegeben werden
            //Anderenfalls müssen wir wissen wieviel items in der Liste sind.
            foreach (var item in groupedItems.Where(o => o.Count() > 1))
            {
                i = 0;
                // Ordering by key makes the lowest-keyed row the template for price, creation
                // date, supplier and hint. Each later row adds only its quantity. For example,
                // keys 12, 15 and 20 with quantities 1, 4 and 2 give one new row with fAnzahl 7
                // and the values of row 12.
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
                        FirstItem.fAnzahl += (double)element.Anzahl;
                    }

                    // Every row of the group, the template row included, is queued for deletion as
                    // a stub holding only its key.
                    DeletedItem.Add(new jallaZaeinkaufsliste
                    {                        
                         kArtikelEinkaufsliste = element.kArtikelEinkaufsliste
                    });                    

                    i++;
                }

                // The combined row is queued once per group after its loop ends, so it holds the
                // full sum.
                InsertedItem.Add(FirstItem);

                FirstItem = new jallaZaeinkaufsliste();
            }

            // All deletions run before all inserts, each list in one call.
            DeletedItem.deleteInDB();
            InsertedItem.insertInDB();
        }

        /// <summary>
        /// Same merge as the warehouse variant, but the key also contains the row's warehouse, so
        /// rows from different warehouses are never combined. The new row's hint is the
        /// Einkaufsliste_Zusammengefasst resource formatted with the group size, replacing the
        /// original hints.
        /// </summary>
        private void ArtikelZusammenfassen(IList<LieferArtikelViewModel> items, out List<long> Deleted, out List<long> Inserted)
        {
            // Example: two rows of article 5, warehouse 2, supplier 7 with hints null and "" form
            // one group. A third row of the same article in warehouse 4 stays separate.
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

            // Deletes run before inserts, as in the other merge methods.
            DeletedItem.deleteInDB();
            InsertedItem.insertInDB();

            // Deleted holds the keys of the removed rows. Inserted holds the kArtikelEinkaufsliste
            // values of the combined rows as they stand after insertInDB, and CreateBestellung
            // matches refreshed rows against them.
            Deleted = DeletedItem.Select(o => o.kArtikelEinkaufsliste).ToList();
            Inserted = InsertedItem.Select(o => o.kArtikelEinkaufsliste).ToList();
        }

        /// <summary>
        /// Same grouping and database writes as the overload above, without reporting the deleted
        /// and inserted keys; used by the merge action on the whole list.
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
        /// Needs exactly one selected row. Otherwise an information message asks the user to mark
        /// one row.
        /// </summary>
        private void ActionLieferantenzuordnungOnRun(
            object sender, 
            ActionRunEventArgs<IList<LieferArtikelViewModel>> actionRunEventArgs
        )
        {
            _logger.Debug("ActionLieferantenzuordnungOnRun");
            if (actionRunEventArgs.Element.Count == 1)
            {
                LieferArtikelViewModel lieferArtikelViewModel = actionRunEventArgs.Element.First();
                // A row without a supplier object passes 0, which LiefZuordnen treats as no
                // supplier set.
                LiefZuordnen(lieferArtikelViewModel.ArtikelId, lieferArtikelViewModel.LieferantId?.Id ?? 0);
            }
            else
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.EinkaufslisteController_ActionLieferantenzuordnungOnRun_Bitte_markieren_Sie_einen_Artikel_in_der_Einkaufsliste_für_den_Sie_die_Lieferantenzuordnung_aufrufen_möchten_, icon: MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the article's supplier tab. When the user does not confirm (Edit returns false),
        /// or the article id is not positive, nothing else happens.
        /// </summary>
        private void LiefZuordnen(int kArtikel, int kLieferantStd)
        {
            if (kArtikel <= 0 ||
                !ArtikelDetailsController.Edit(new jallaZa(kArtikel), Artikeldetails.ArtikeldetailsTabPage.Tab_Lieferanten)
                 )
            {
                return;
            }

            // Only when the row had no supplier is the article's supplier link with nStandard = 1
            // loaded. Its supplier and net purchase price are then written into a
            // jallaZaeinkaufsliste record.
            if (kLieferantStd < 1)
            {
                cylatroLiefartikel cylatroLiefartikel = new cylatroLiefartikel();
                // The article id is passed as the parameter "artikel" rather than placed in the
                // SQL text.
                cylatroLiefartikel.fillFromDB("SELECT * FROM tLiefArtikel WHERE tArtikel_kArtikel = @artikel AND nStandard = 1;",
                    false,
                    new pelriTix("artikel", kArtikel));


                jallaZaeinkaufsliste jallaZaeinkaufsliste = new jallaZaeinkaufsliste();
                jallaZaeinkaufsliste.fillFromDB(kArtikel);
                jallaZaeinkaufsliste.kLieferant = cylatroLiefartikel.tLieferant_kLieferant;
                jallaZaeinkaufsliste.fEKNettoLieferant = cylatroLiefartikel.fEKNetto;
                jallaZaeinkaufsliste.updateInDB();

            }
            _einkaufslisteDataSource.Refresh();

            // Clears the static ComboBoxDataSet of cylatroListViewEx after the reload.
            cylatroListViewEx.ComboBoxDataSet.Clear();

        }
    }
}
