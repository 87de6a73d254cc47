/*
 * Holds the supplier-order actions behind the list ygWH6qbaY2S and the position list EflH6C23h8A:
 * copying orders, sending reminders, closing them, setting them to in-progress, moving open
 * quantities to the purchase list, and resetting two filter fields. Each action reads the current
 * selection, changes the records through the order objects and StoredProcedures, and then
 * refreshes the lists. Most actions then call uJlHsIV4nPg. Copying, closing and reminding may also
 * call the helpers cXGH47RwMhZ and lQlHsjxX20g, or roll back records they have already written.
 */
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.Attributes;
using prireTec.classes;
using prireTec.classes.solsaTec;
using System;
using melveFen.Forms.Beschaffung;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Elemente;
using melveFen.Classes.Ausgabe;
using CYLATRO.Ausgabe.Einstellungen;
using melveFen.Forms.Ausgabe;

namespace melveFen.Forms.Einkauf
{
    public partial class LieferantenBestellungen : talteNor.cylatroForm.cylatroForm, IRefreshAble
    {
        /// <summary>
        /// Copies each selected order into a new one. The copy gets new address records, a new
        /// supplier record and new positions. The source records are deleted afterwards when
        /// GdJH4tv5cq8 is set. alsBestellung only decides which number range a copied price request
        /// draws from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BestellungenKopieren(bool alsBestellung = false)
        {
            if (ygWH6qbaY2S.SelectedIndices.Count == 0)
            {
                cylatroMessageBox.Show("Bitte wählen Sie mind. eine Lieferantenbestellung aus.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            // The same target z and source m instances serve every selected order, and each loop
            // pass refills them. After the loop they hold the values of the last pass, which the
            // status text and message choice below read.
            var z = new cylatroLieferantenbestellung();
            cylatroLieferantenbestellungla la;
            cylatroLieferantenbestellunglieferant lfrt;
            cylatroLieferantenbestellungra la2;
            cylatroLieferantenbestellungposList pla;
            cylatroLieferantenbestellungpos pl;

            var m = new cylatroLieferantenbestellung();
            cylatroLieferantenbestellungla la1;
            cylatroLieferantenbestellunglieferant lfrt1;
            cylatroLieferantenbestellungra la21;
            cylatroLieferantenbestellungposList pla1;

            var bestellungen = new List<cylatroLieferantenbestellung>();
            string status;

            foreach (cylatroObject pel in ygWH6qbaY2S.SelectedCYLATROObjects)
            {
                int kLieferantenBestellungVor = pel.GetInt32OrDefault("kLieferantenBestellung", -1);
                m.fillFromDB(kLieferantenBestellungVor);
                z.fillFromCylatroObject(m, cylatroObject.CopyOptions.CopyAll);
                // A new number is drawn on every copy. A price request copied with alsBestellung
                // false gets a price-request number. Anything else gets a regular order number for
                // the same company.
                z.cEigeneBestellnummer = m.nStatus == cylatroLieferantenbestellung.Status.Preisanfrage && !alsBestellung
                    ? cylatroLieferantenbestellung.GetPreisanfragenummer(z.kFirma)
                    : cylatroLieferantenbestellung.GetLieferantenBestellnummer(z.kFirma);
                // The delivery date counts from today. With nLieferzeit 5 it is today plus 5 days.
                // With nLieferzeit 0 or less it falls back to today plus 14.
                z.dLieferdatum = DateTime.Now.AddDays(m.Lieferant.nLieferzeit > 0 ? m.Lieferant.nLieferzeit : 14);

                // Each address record is loaded from the source key and then copied into a fresh
                // instance. The loaded originals la1 and la21 stay available for the optional
                // deletion further down.
                la1 = new cylatroLieferantenbestellungla();
                la1.fillFromDB(m.kLieferantenBestellungLA);
                la = new cylatroLieferantenbestellungla();
                la.fillFromCylatroObject(la1, cylatroObject.CopyOptions.CopyAll);

                la21 = new cylatroLieferantenbestellungra();
                la21.fillFromDB(m.kLieferantenBestellungRA);
                la2 = new cylatroLieferantenbestellungra();
                la2.fillFromCylatroObject(la21, cylatroObject.CopyOptions.CopyAll);

                lfrt1 = new cylatroLieferantenbestellunglieferant();
                lfrt1.fillFromDB(m.kLieferantenBestellungLieferant);
                lfrt = new cylatroLieferantenbestellunglieferant();
                // The supplier record uses a different copy option from the two address records.
                // Its loaded original lfrt1 is likewise kept for the deletion step.
                lfrt.fillFromCylatroObject(lfrt1, cylatroObject.CopyOptions.CopyAllButPreserverPrimaryKey);

                pla1 = new cylatroLieferantenbestellungposList();
                // Only source positions whose nPosTyp is 11, 6 or 10 are loaded. Positions of any
                // other type are not carried into the copy, and they are not deleted with the
                // source.
                pla1.fillListFromDB($"SELECT * FROM tLieferantenbestellungpos WHERE kLieferantenBestellung = {kLieferantenBestellungVor} AND nPosTyp IN ({11}, {6}, {10})");
                pla = new cylatroLieferantenbestellungposList();

                foreach (cylatroLieferantenbestellungpos l in pla1)
                {
                    pl = new cylatroLieferantenbestellungpos();
                    pl.fillFromCylatroObject(l, cylatroObject.CopyOptions.CopyAll);
                    pl.dLieferdatum = DateTime.Now.AddDays(m.Lieferant.nLieferzeit > 0 ? m.Lieferant.nLieferzeit : 14);
                    pla.Add(pl);
                }

                // The copy stays a price request only when the source was one and IhEH4YZMvV9 is
                // false. Otherwise GlobalOptions.LieferantenbestellungFreigeben picks between
                // NichtFreigegeben and NichtFreigegebenVorlage.
                if (m.nStatus == cylatroLieferantenbestellung.Status.Preisanfrage && !IhEH4YZMvV9)
                {
                    z.SetStatus(cylatroLieferantenbestellung.Status.Preisanfrage);
                }
                else
                {
                    z.SetStatus(GlobalOptions.LieferantenbestellungFreigeben
                        ? cylatroLieferantenbestellung.Status.NichtFreigegeben
                        : cylatroLieferantenbestellung.Status.NichtFreigegebenVorlage);
                }

                // Fields inherited from the source that must not carry over are cleared, and the
                // creator becomes the logged-in user.
                z.dErstellt = DateTime.Now;
                z.SetValue("dAngemahnt", null);
                z.SetValue("kLieferantenBestellungRA", null);
                z.SetValue("kLieferantenBestellungLA", null);
                z.SetValue("kUmsatzsteuerLaenderGruppeBWAUmlagenNichtVolumponiert", null);
                z.SetValue("kUmsatzsteuerLaenderGruppeEU", null);
                z.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;

                // Each dependent record has its order key cleared and is inserted first. Its new
                // key is then written into z, so the saved copy points at these fresh rows rather
                // than at the source's rows.
                la.SetValue("kLieferantenBestellung", null);
                la.insertInDB();
                z.kLieferantenBestellungLA = la.kLieferantenBestellungLA;

                la2.SetValue("kLieferantenBestellung", null);
                la2.insertInDB();
                z.kLieferantenBestellungRA = la2.kLieferantenBestellungRA;

                lfrt.SetValue("kLieferantenBestellung", null);
                lfrt.insertInDB();
                z.kLieferantenBestellungLieferant = lfrt.kLieferantenBestellungLieferant;

                // The reminder, print, fax and mail timestamps are reset, so the copy starts as
                // never sent.
                z.dAngemahnt = DateTime.MinValue;
                z.dGedruckt = DateTime.MinValue;
                z.dGefaxt = DateTime.MinValue;
                z.dGemailt = DateTime.MinValue;
                // The primary key is cleared before Save. The key read right after the save is the
                // one the new positions are attached to.
                z.SetValue("kLieferantenBestellung", null);
                z.Save();

                int kLieferantenBestellungNeu = z.kLieferantenBestellung;
                // Every copied position drops its warehouse, receives the new order key and is
                // created through the stored procedure together with the order.
                foreach (cylatroLieferantenbestellungpos l in pla)
                {
                    l.SetValue("kWarenlager", null);
                    l.kLieferantenBestellung = kLieferantenBestellungNeu;
                    StoredProcedures.SpLieferantenBestellungPosErstellen(z, l);
                }
                bestellungen.Add(z);

                z.PositionenAlt = null;

                // Deletion runs only after the copy and its positions are stored. If an exception
                // occurs earlier, the source order is left untouched. The source order, its
                // addresses, its positions and its supplier record are then removed.
                if (GdJH4tv5cq8)
                {
                    StoredProcedures.SpLieferantenBestellungLoeschen(m);
                    la1.Delete();

                    foreach (cylatroLieferantenbestellungpos l in pla1)
                    {
                        StoredProcedures.SpLieferantenBestellungPosLoeschen(l);
                    }

                    la21.Delete();
                    lfrt1.Delete();
                }

                // DispatchStatusErstellt fires only when IhEH4YZMvV9 is set. DispatchStatusChange
                // fires for every copy.
                if (IhEH4YZMvV9)
                {
                    z.DispatchStatusErstellt();
                }

                z.DispatchStatusChange();
            }

            status = "Die Bestellung wurde ";
            // The text ending comes from the last source order's status. Below 100 it reads
            // "übernommen." and from 100 upward it reads "generiert.".
            if ((int)m.nStatus < 100)
                status += "übernommen.";
            else
                status += "generiert.";

            // With exactly one copy, its edit dialog opens directly. With several copies, a
            // message is shown instead, and its hint depends on whether z's status is below 100.
            if (bestellungen.Count == 1)
            {
                LieferantenBestellungManuellEx.CreateEditInstance(bestellungen[0], true).ShowDialog();
            }
            else if ((int)z.nStatus < 100)
            {
                cylatroMessageBox.Show($"Die gewählten Bestellungen wurden {status} Prüfen Sie die Bestellmengen jedoch bitte bevor Sie diese freigeben.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                cylatroMessageBox.Show($"Die gewählten Bestellungen wurden {status} Ziehen Sie die Bestellung auf Ihren Arbeitsplatz bevor Sie mit der Bearbeitung fortfahren.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }

            ygWH6qbaY2S.refreshData();
            uJlHsIV4nPg();
        }

        /// <summary>
        /// Sends a reminder for the first selected order only. It uses the positions selected in
        /// EflH6C23h8A that are still open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Anmahnen_Click(object sender, EventArgs e)
        {
            if(ygWH6qbaY2S.SelectedCYLATROObjects.Count == 0)
            {
                return;
            }

            var l = new cylatroLieferantenbestellung();
            l.fillFromCylatroObject(ygWH6qbaY2S.SelectedCYLATROObjects[0]);

            var p = new cylatroLieferantenbestellungposList();

            // Each selected position is bound to the order key. It is kept only when nPosTyp is
            // below 2 and the delivered quantity is under the ordered one. For example, 10 ordered
            // and 7 delivered is kept, while 10 of 10 is dropped.
            foreach (cylatroObject po in EflH6C23h8A.SelectedCYLATROObjects)
            {
                var pos = new cylatroLieferantenbestellungpos();
                pos.fillFromCylatroObject(po);
                    
                pos.kLieferantenBestellung = l.kLieferantenBestellung;

                if ((int)pos.nPosTyp < 2 && !(pos.Geliefert >= pos.fMenge))
                {
                    p.Add(pos);
                }
            }

            // If no selected position qualifies, the user may confirm a reminder for all open
            // positions of the order instead. Declining ends the action without calling
            // uJlHsIV4nPg.
            if (p.Count == 0)
            {
                if (cylatroMessageBox.Show("Die gewählte(n) Lieferantenbestellung(en) enthält bereits alle Artikel vollständig geliefert.\nMöchten Sie trotzdem offene Artikel anmahnen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return;
                }
                OffenePositionenAnmahnen(l);
            }
            else
            {
                PositionenAnmahnen(l, p);
            }

            uJlHsIV4nPg();
        }

        /// <summary>
        /// Builds the position list from every open position of the order and passes it on to
        /// PositionenAnmahnen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OffenePositionenAnmahnen(cylatroObject per)
        {
            var l = new cylatroLieferantenbestellung();
            l.fillFromCylatroObject(per);

            var p = new cylatroLieferantenbestellungposList();
            p.FillWithOpenPositionsFromLieferantenBestellung(l);

            PositionenAnmahnen(l, p);
        }

        /// <summary>
        /// Writes a reminder and its positions, then opens the output dialog. If the output does
        /// not complete, everything written here is undone. An empty position list does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PositionenAnmahnen(cylatroLieferantenbestellung l, cylatroLieferantenbestellungposList p)
        {
            if (p.Count == 0)
            {
                return;
            }

            // The previous reminder date is kept so it can be restored if the output is cancelled.
            DateTime aDate = l.dAngemahnt;
            l.SetValue("dAngemahnt", DateTime.Now);

            var lm = new cylatroLieferantenbestellungerinnerung();
            lm.CreateFromLieferantenbestellung(l);

            StoredProcedures.SpLieferantenBestellungBearbeiten(l);

            // The reminder is inserted here, and the key returned by insertInDB becomes the single
            // entry of the output element. The reminder must therefore be stored before the output
            // is prepared.
            var ausgabe = new LieferantenbestellungerinnerungAusgabeElement(new [] { lm.insertInDB() }.ToList());

            var lmp = new cylatroLieferantenbestellungerinnerungposList();
            lmp.FillWithOpenPositions(p, lm);
            lmp.Save();
            // When Erweitert returns false, the reminder positions and the reminder are deleted.
            // The old dAngemahnt is then written back through the same stored procedure, so the
            // order looks as if no reminder was sent.
            if (!AusgabeController.Instance.Erweitert(ausgabe, new AusgabeEinstellungen(ausgabe, AusgabeModus.Mahnung)))
            {
                lm.Mahnungspositionen.deleteInDB(true);
                lm.Delete();
                l.dAngemahnt = aDate;
                StoredProcedures.SpLieferantenBestellungBearbeiten(l);
            }
            else
            {
                ygWH6qbaY2S.refreshData();
            }
        }
        
        /// <summary>
        /// Closes the selected orders manually after confirmation. Orders rejected by cXGH47RwMhZ
        /// are skipped silently. Only the closed orders are passed to lQlHsjxX20g.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Abschliessen_Click(object sender, EventArgs e)
        {
            var l = ygWH6qbaY2S.SelectedCYLATROObjects.Cast<cylatroLieferantenbestellung>().ToList();

            if (l.Count == 0)
            {
                cylatroMessageBox.Show(
                    "Bitte wählen Sie mind. eine Lieferantenbestellung aus.", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            if (cylatroMessageBox.Show("Möchten Sie die gewählte(n) Lieferantenbestellung(en) tatsächlich abschließen?",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }

            var lieferantenbestellungen = new List<cylatroLieferantenbestellung>();
            foreach (var lieferantenbestellung in l)
            {
                if (!cXGH47RwMhZ(lieferantenbestellung))
                {
                    continue;
                }

                // The delivery date becomes today. A TeillieferungBeantwortet order becomes
                // BestellungAbgeschlossen, and any other status becomes
                // BestellungAbgeschlossenUnbeantwortet. The order is marked as manually closed
                // before it is persisted and the change is dispatched.
                lieferantenbestellung.dLieferdatum = DateTime.Now;
                lieferantenbestellung.SetStatus(lieferantenbestellung.nStatus == cylatroLieferantenbestellung.Status.TeillieferungBeantwortet ? cylatroLieferantenbestellung.Status.BestellungAbgeschlossen : cylatroLieferantenbestellung.Status.BestellungAbgeschlossenUnbeantwortet);
                lieferantenbestellung.nManuellAbgeschlossen = 1;
                StoredProcedures.SpLieferantenBestellungBearbeiten(lieferantenbestellung);
                lieferantenbestellung.DispatchStatusChange();
                lieferantenbestellungen.Add(lieferantenbestellung);
            }

            lQlHsjxX20g(lieferantenbestellungen);
            ygWH6qbaY2S.refreshData();
            EflH6C23h8A.refreshData();

            uJlHsIV4nPg();
        }

        /// <summary>
        /// Sets every selected order to in-progress. lQlHsjxX20g is called with the whole
        /// selection, and the selection is cleared afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InBearbeitung_Click(object sender, EventArgs e)
        {
            var lieferantenbestellungen = ygWH6qbaY2S.SelectedCYLATROObjects.Cast<cylatroLieferantenbestellung>().ToList();
            if (lieferantenbestellungen.Count == 0)
            {
                cylatroMessageBox.Show(
                    "Bitte wählen Sie mind. eine Lieferantenbestellung aus.", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            foreach (var lieferantenbestellung in lieferantenbestellungen)
            {
                // The status change runs on a new instance built from the order key and flagged
                // FilledFromDB, not on the selected list object itself.
                new cylatroLieferantenbestellung(lieferantenbestellung.kLieferantenBestellung)
                    {
                        FilledFromDB = true
                    }
                    .setzeStatusInBearbeitung();
            }

            lQlHsjxX20g(lieferantenbestellungen);
            ygWH6qbaY2S.refreshData();
            ygWH6qbaY2S.UnselectAll();

            uJlHsIV4nPg();
        }

        /// <summary>
        /// Collects the open quantity per article from the selected orders and offers it to the
        /// purchase-list dialog. The user may also choose to reduce the orders to what was already
        /// delivered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OffeneArtikelInEinkaufsliste()
        {
            // The question is asked before any order is read. Its wording adds "den " and "en"
            // only when more than one order is selected.
            bool willDelete = cylatroMessageBox.Show(string.Format("Möchten Sie {0}Lieferantenbestellung{1} entleeren?\nIhre Positionen werden entfernt.", ygWH6qbaY2S.SelectedCYLATROObjects.Count > 1 ? "den " : "", ygWH6qbaY2S.SelectedCYLATROObjects.Count > 1 ? "en" : ""), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;

            var ds = new Dictionary<int, double>();

            foreach (cylatroObject pel in ygWH6qbaY2S.SelectedCYLATROObjects)
            {
                var z = new cylatroLieferantenbestellung();
                z.fillFromCylatroObject(pel);

                foreach (cylatroLieferantenbestellungpos p in z.PositionenAlt)
                {
                    // Positions that are fully delivered are skipped. Open quantities of the same
                    // article on several positions are summed. Example: 10 ordered, 4 delivered gives 6.
                    if (!(p.Geliefert < p.fMenge))
                    {
                        continue;
                    }
                    // Positions with no article key (0 or less) are left out of the collected
                    // quantities. They are still reduced below when the user agreed.
                    if (p.kArtikel > 0)
                    {
                        ds[p.kArtikel] = (ds.TryGetValue(p.kArtikel, out var offen) ? offen : 0) + (p.fMenge - p.Geliefert);
                    }
                    if (!willDelete)
                    {
                        continue;
                    }

                    // Reducing the ordered quantity to the delivered one empties the position. For
                    // example, 10 ordered and 4 delivered becomes 4 ordered.
                    p.fMenge = p.Geliefert;
                    StoredProcedures.SpLieferantenBestellungPosBearbeiten(p);
                }

                // The status update runs for every selected order, whether or not any position was
                // changed.
                StoredProcedures.Lieferantenbestellung_spLieferantenBestellungStatusUpdate(z.kLieferantenBestellung, 0);
            }

            // The dialog opens only when at least one article has an open quantity. Otherwise a
            // notice is shown, but any reductions made above remain stored.
            if (ds.Count > 0)
            {
                var f = new ArtikelEinkaufslisteAddMultiArtikel();
                f.PushLieferantenBestellungen(ds);
                f.ShowDialog();
            }
            else
            {
                cylatroMessageBox.Show("Die Auswahl enthält keine noch offenen Artikel.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            
            // Both lists reload only when positions were reduced.
            if (willDelete)
            {
                ygWH6qbaY2S.refreshData(true);
                EflH6C23h8A.refreshData(true);
            }
        }

        /// <summary>
        /// Sets the two filter fields back to their initialValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterZuruecksetzen_Click(object sender, EventArgs e)
        {
            bpsH6l9UUg3.Text = bpsH6l9UUg3.initialValue;
            tNPH6fdOGwf.Text = tNPH6fdOGwf.initialValue;
        }
    }
}
