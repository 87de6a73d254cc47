/*
 * Builds the article list shown for one order and then switches the view to either packing or
 * article details. SetDataContext merges the rows in NdPKb5CK79, expands rows that match an order
 * position into component rows plus a "[Gesamt]" row, sets a status text on each row, marks the
 * last scanned row in btLastArt, appends free positions and binds the result to lvArtikel. If
 * every row in NdPKb5CK79 passes io3KAbW1bg, the view goes to packing mode; otherwise it shows
 * article details and quantity entry. Both branches end by calling SetHinweise, which loads the
 * order and shows its hint and remark cut to 75 characters.
 */
#pragma warning disable 1591

namespace WMS.Views.WA
{
    using melveFen.classes;
    using melveFen.enums;
    using melveFen.interfaces;
    using prireTec.classes.solsaTec;
    using mellaRel;
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using WMS.Controls;
    using WMS.GlobalResources;
    using System.Linq;

    /// <summary>
    /// Interaktionslogik für EazyShipping.xaml
    /// </summary>
    public partial class EazyShipping : ModalUserControl, INotifyPropertyChanged
    {
        private void SetDataContext(int AuftragsNr, prireTec.classes.solsaTec.cylatroPicklistepos PickLPos = null, bool resetAuftrag = false, bool From_Scan = false)
        {
            // The chained assignment hides all four panels before the list is rebuilt.
            this.vShowInAktiv = vShowVariation = vShowLagerAktiv = vShowFreiPos = Visibility.Collapsed;

            var auftragsPos = new cylatroPicklisteposList();
            auftragsPos.FillByAuftrag(AuftragsNr);

            // lvsrc collects every row to display, in order: merged rows, component rows,
            // "[Gesamt]" rows and then free positions.
            var lvsrc = new cylatroPicklisteposList();

            foreach (var pos in this.NdPKb5CK79)
            {
                bool erg = false;
                // Prüfen ob ein Artikel der Pickliste doppelt vorhanden ist
                foreach (cylatroPicklistepos pos2 in lvsrc)
                {
                    // A row merges into any row already in lvsrc with the same ArtikelID and
                    // BestellPosID. There is no break, so every such row gets the quantity. For
                    // example, entries with Menge 2 and 3 for one position give a single row with
                    // Menge 5.
                    if (pos.ArtikelID == pos2.ArtikelID && pos.BestellPosID == pos2.BestellPosID)
                    {
                        pos2.Menge += pos.Menge;
                        pos2.MengeNeutral += pos.MengeNeutral;
                        erg = true;
                    }
                }
                if (!erg)
                {
                    bool istStueckliste = false;
                    // Each order position with the same BestellPosID is added once, together with
                    // its components from FillByPickStande. Each component is passed to xijK1ghnt8
                    // and prefixed "[Stk]".
                    foreach (cylatroPicklistepos pl in auftragsPos)
                    {
                        if (pos.BestellPosID == pl.BestellPosID)
                        {
                            vShowStueckliste = Visibility.Visible;
                            istStueckliste = true;
                            if (!lvsrc.Contains(pl)) // nur neue
                            {
                                lvsrc.Add(pl);
                                var tmpPL = new cylatroPicklisteposList();
                                tmpPL.FillByPickStande(pos.BestellPosID);
                                foreach (cylatroPicklistepos stasspos in tmpPL)
                                {
                                    xijK1ghnt8(stasspos);
                                    stasspos.Anzeigename = "[Stk] " + stasspos.Anzeigename;
                                    lvsrc.Add(stasspos);
                                }
                            }
                        }
                    }
                    // das Gesamtartikel mit dem Anzeigestring
                    cylatroPicklistepos posStueckliste = new cylatroPicklistepos();
                    // The total row is a new object filled from pos, and it gets the "[Gesamt]"
                    // prefix only when a matching order position was found.
                    posStueckliste.SetDataContext(pos, true);
                    if (istStueckliste)
                        posStueckliste.Anzeigename = "[Gesamt] " + posStueckliste.Anzeigename;
                    lvsrc.Add(posStueckliste);
                }
            }

            foreach (cylatroPicklistepos pos in lvsrc)
            {
                // An existing Hinweis is kept. Otherwise, Menge 4 with MengeNeutral 4 gives
                // "Vollständig", and a different MengeNeutral with MengeVariationNeutral above 0
                // gives "Teilweise".
                if (pos.MengeNeutral == pos.Menge && string.IsNullOrEmpty(pos.Hinweis))
                    pos.Hinweis = "Vollständig";
                else if (pos.MengeVariationNeutral > 0d && string.IsNullOrEmpty(pos.Hinweis))
                    pos.Hinweis = "Teilweise";

                // The rest of the loop only handles the row matching the scanned position. With
                // several matches, the last one is the one shown in btLastArt.
                if (PickLPos == null)
                    continue;
                if (PickLPos.BestellPosID != pos.BestellPosID || PickLPos.ArtikelID != pos.ArtikelID)
                    continue;

                // Zuletzt gescannte Position oben anzeigen
                btLastArt.Content = string.Format("{0}, {1}", pos.MengeNeutral, pos.Menge);
                btLastArt.Titel = string.Format("Zuletzt gescannt");
                btLastArt.Tag = pos;
                // The background is the red shade only while the two quantities differ.
                if (pos.MengeNeutral != pos.Menge) // nur Fehlbestände rot anzeigen
                    btLastArt.Background = new SolidColorBrush(Color.FromRgb(238, 213, 210));
                else
                    btLastArt.Background = new SolidColorBrush(WMS.Globals.WMSHighLight);
            }

            // Free positions are added after the status loop, so they get no automatic Hinweis.
            // They are passed to xijK1ghnt8 only after the list is bound.
            var freiPos = new cylatroPicklisteposList();
            freiPos.FillByFreiPos(AuftragsNr, false);
            foreach (cylatroPicklistepos pos in freiPos)
                lvsrc.Add(pos);

            this.lvArtikel.BindingList(lvsrc);

            foreach (cylatroPicklistepos pos in freiPos)
                xijK1ghnt8(pos);

            this.AuftragDetails.SetDataContext(AuftragsNr);
            this.vShowAuftragDet = Visibility.Visible;
            this.vShowArtikelDet = Visibility.Collapsed;

            // All returns true for an empty NdPKb5CK79, so an empty list also takes the packing
            // branch.
            if (this.NdPKb5CK79.All(io3KAbW1bg))
            {
                this.btVerpacken.Visibility = Visibility.Visible;
                this.btVerpacken.Tag = AuftragsNr;
                this.btVerpacken.IsEnabled = true;
                btLastArt.Visibility = Visibility.Collapsed;
                tbArtikel.IsEnabled = false;
                vShowtbVersand = Visibility.Visible;
                WyI4hn3Cp8 = ziDs2BY8PIQHmSMwyL.Versandart;
                this.tbMenge.Visibility = Visibility.Hidden;
                PushHistory(lc.CXNpaPmr19(203000172), WMS.Globals.Benutzer, zenreNo.Typ.Versand, true);
                // The message is chosen only when PhD3JRCxq5 returns true. From_Scan takes
                // precedence over resetAuftrag, and otherwise the success message is shown.
                if (PhD3JRCxq5())
                {
                    if (From_Scan)
                        ShowMessage(lc.CXNpaPmr19(203000196), MessageType.Warning, true);
                    else if (resetAuftrag)
                        ShowMessage(lc.CXNpaPmr19(203000900), MessageType.Warning, true);
                    else
                        ShowMessage(lc.CXNpaPmr19(203000055), MessageType.Success, true);
                }
                SetHinweise(AuftragsNr);
                return;
            }

            // btLastArt.Tag is not cleared in this method, so it may still hold a row from an
            // earlier call.
            if (this.jAwKt4t21l != Mode.AufrufDurchWE && this.btLastArt.Tag != null)
            {
                this.ArtikelDetails.SetDataContext(((cylatroPicklistepos)this.btLastArt.Tag).ArtikelID);
                this.vShowAuftragDet = Visibility.Collapsed;
                this.vShowArtikelDet = Visibility.Visible;
            }
            this.btVerpacken.IsEnabled = false;
            this.btVerpacken.Tag = null;
            btLastArt.Visibility = Visibility.Visible;
            // The quantity box is shown only when MengeAbfragen is 1; otherwise its visibility is
            // left unchanged here.
            if (lc.Einstellungen.Versand.MengeAbfragen == 1)
                this.tbMenge.Visibility = Visibility.Visible;
            SetHinweise(AuftragsNr);
        }

        private void SetHinweise(int AuftragsNr)
        {
            // The order is not reloaded once both boxes already have text.
            if (tbHint.Text.Length != 0 && tbAnmerkung.Text.Length != 0)
                return;
            if (lc.Einstellungen.Versand.HinweisAnzeigen != 1 && lc.Einstellungen.Versand.AnmerkungAnzeigen != 1)
                return;

            var bestellung = new cylatroBestellung();
            bestellung.Load(AuftragsNr);

            if (!string.IsNullOrEmpty(bestellung.Hinweis) && lc.Einstellungen.Versand.HinweisAnzeigen == 1)
            {
                string hinweis = bestellung.Hinweis;
                // A hint of 100 characters is cut to its first 75. It replaces any text already in
                // tbHint.
                tbHint.Text = hinweis.Length > 75 ? hinweis.Substring(0, 75) : hinweis;
            }

            // The remark is shown only when it is non-empty and AnmerkungAnzeigen is 1, and it is
            // cut to 75 characters like the hint.
            if (string.IsNullOrEmpty(bestellung.Anmerkung) || lc.Einstellungen.Versand.AnmerkungAnzeigen != 1)
                return;

            string anmerkung = bestellung.Anmerkung;
            tbAnmerkung.Text = anmerkung.Length > 75 ? anmerkung.Substring(0, 75) : anmerkung;
        }
    }
}
#pragma warning restore 1591
