/*
 * Manages the positions of an incoming invoice on this form. It adds a supplier order's positions
 * after checking the order's status, its supplier and whether it is already on an invoice. It can
 * highlight the positions of one order, remove marked positions, and handle in-place edits in the
 * main and detail list views. In the main list, SubItemEndEditing validates an edit first.
 * AfterCylatroSubItemEndEditing then applies it: it refreshes the position, may pass values to the
 * sub-positions of a cumulated row, and redistributes additional costs through
 * checkAutomatischVerteilen before berechneGesamt recomputes the totals. Additional-cost edits go
 * through a ZusatzkostenVerteilen dialog and call verteileZusatzkosten with per-cost totals taken
 * before the change. Most edits are refused once bGebucht is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Beschaffung.Eingangsrechnung.Resources;
using melveFen.Forms.Beschaffung.Lieferantenauswahl.Resources;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxButton = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Beschaffung.Eingangsrechnung;

public partial class Eingangsrechnung : cylatroForm, ILocalizable
{
    /// <summary>
    /// Loads the supplier order by its key and, if it passes the checks, appends its positions to
    /// the invoice. Orders that are cancelled, suggestions, speculative bookings or still in
    /// planning are rejected with a message. Orders that are already present only produce a Yes/No
    /// question, and the positions are added unless the user answers No.
    /// </summary>
    private void CheckBestellung(int kLieferantenbestellung)
    {
        var oBestellung = new cylatroLieferantenbestellung(kLieferantenbestellung);
        if (oBestellung.nStatus == galviVia.Status.Storniert
            || oBestellung.nStatus == galviVia.Status.Suggestion
            || oBestellung.nStatus == galviVia.Status.SpeculativeBooking
            || oBestellung.nStatus == galviVia.Status.InPlanning)
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                EingangsrechnungResource.Eingangsrechnung_MessageBox_Lieferantenbestellung_Hat_Nicht_Erforderlichen_Status, false);
            return;
        }

        // A supplier key above zero means the invoice is already bound to a supplier, so the order
        // must match it. Otherwise the else branch takes the supplier from this order.
        if (oEingangsrechnung.kLieferant > 0)
        {
            if (oBestellung.kLieferant != oEingangsrechnung.kLieferant)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(EingangsrechnungResource.Eingangsrechnung_MessageBox_Bestellung_Gehoert_Nicht_Zum_Lieferanten, oEingangsrechnung.Lieferant.cFirma), null,
                    MessageBoxButton.OK, MessageBoxIcon.Information);
                return;
            }

            // The order number already appearing in lbBestellungen means this order was added to
            // this invoice before. Yes adds its positions a second time and No stops.
            if (lbBestellungen.Items.Contains(oBestellung.cEigeneBestellnummer)
                && this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    string.Format(EingangsrechnungResource.Eingangsrechnung_MessageBox_Position_Bereits_Enthalten, oBestellung.cEigeneBestellnummer, Environment.NewLine), null,
                    MessageBoxButton.YesNo, MessageBoxIcon.Question) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No)
            {
                return;
            }

            // The current invoice key is passed along with the order key, and the resource text
            // speaks of other invoices. Only a No answer aborts.
            if (cylatroEingangsrechnungposList.isBereitsInEingangsrechnung(kLieferantenbestellung, oEingangsrechnung.kEingangsrechnung)
                && this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    string.Format(EingangsrechnungResource.Eingangsrechnung_MessageBox_Position_Bereits_In_Anderen_Enthalten, oBestellung.cEigeneBestellnummer, Environment.NewLine), null,
                    MessageBoxButton.YesNo,
                    MessageBoxIcon.Question) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No)
            {
                return;
            }

            // The checkbox decides whether only delivered positions are taken over. setFaktor then
            // works from the invoice's supplier, and checkAutomatischVerteilen(true) redistributes
            // additional costs over the enlarged list.
            this.oEingangsrechnung.Positionen.AddBestellung(kLieferantenbestellung, cbNurGeliefertePositionenÜbernehmen.Checked, oEingangsrechnung);
            this.setFaktor(this.oEingangsrechnung.Lieferant);
            this.checkAutomatischVerteilen(true);
        }
        else
        {
            if (cylatroEingangsrechnungposList.isBereitsInEingangsrechnung(kLieferantenbestellung, oEingangsrechnung.kEingangsrechnung)
                && this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    string.Format(EingangsrechnungResource.Eingangsrechnung_MessageBox_Positionen_Bereits_In_Anderen_Enthalten, oBestellung.cEigeneBestellnummer, Environment.NewLine), null,
                    MessageBoxButton.YesNo,
                    MessageBoxIcon.Question) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No)
            {
                return;
            }

            // The supplier is assigned before AddBestellung, which receives the invoice object,
            // and the address fields are then filled from the order.
            this.oEingangsrechnung.Lieferant = new cylatroLieferant(oBestellung.kLieferant);
            this.oEingangsrechnung.Positionen.AddBestellung(kLieferantenbestellung, this.cbNurGeliefertePositionenÜbernehmen.Checked, this.oEingangsrechnung);
            this.fillAdresseByLieferantenbestellung(oBestellung);
            this.checkAutomatischVerteilen(true);
        }
    }

    /// <summary>
    /// Highlights every position of the given order in both list views. Any earlier highlight with
    /// ColorID 2 is dropped first. A new rule with ID 2 is then added whose expressions yield 1 for
    /// rows of that order and 0 otherwise, and its sub-color paints the value "1" light green. The
    /// remove button shows how many positions match: with three positions of order 17, its text
    /// carries 3. It is enabled only while the invoice is not booked.
    /// </summary>
    private void markierePositionenZuBestellung(int kLieferantenbestellung)
    {
        this.removePosColor();
        // Both expressions test the same key, one written as CASE and one as IIF. The key is an
        // int, so the interpolated text is always a plain number.
        var c = new cylatroListViewExColor(2, 0, lvPositionen.ListViewID, LieferantenauswahlResources.Eingangsrechnung_markierePositionenZuBestellung_Bestellung, $"CASE WHEN kLieferantenbestellung = {kLieferantenbestellung} THEN 1 ELSE 0 END AS COL7", $"IIF(kLieferantenbestellung = {kLieferantenbestellung}, 1, 0)");
        c.lSubColors.Add(new cylatroListViewExSubColorObject(1, System.Drawing.Color.LightGreen, "1", LieferantenauswahlResources.Eingangsrechnung_markierePositionenZuBestellung_Positionen));
        lColors.Add(c);
        this.lvPositionen.setListViewColors(lColors);
        this.lvPositionsDetails.setListViewColors(lColors);
        this.lvPositionen.refreshData(false);
        this.lvPositionsDetails.refreshData(false);
        this.btnZeigePositionen.Text = EingangsrechnungResource.Eingangsrechnung_Button_Markierung_Entfernen;
        this.btnPositionenEntfernen.Enabled = !bGebucht;
        this.btnPositionenEntfernen.Text = string.Format(EingangsrechnungResource.Eingangsrechnung_Button_Positionen_Entfernen, oEingangsrechnung.Positionen.Count(oPosition => oPosition.kLieferantenbestellung == kLieferantenbestellung));
    }

    /// <summary>
    /// Disables the remove button and resets its single-position text, then removes the first color
    /// rule with ColorID 2 from lColors. Returning right after Remove leaves the foreach before the
    /// changed list is enumerated again, which would throw. Other rules stay, and neither view is
    /// refreshed here.
    /// </summary>
    private void removePosColor()
    {
        this.btnPositionenEntfernen.Enabled = false;
        this.btnPositionenEntfernen.Text = EingangsrechnungResource.Eingangsrechnung_Button_Position_Entfernen;
        foreach (var c in lColors)
        {
            if (c.ColorID != 2)
            {
                continue;
            }

            lColors.Remove(c);
            return;
        }
    }

    /// <summary>
    /// Selects the country combo entry whose Value equals the given ISO code. If nothing matches,
    /// the current selection is kept. The comparison is exact and case-sensitive.
    /// </summary>
    private void setLand(string cISO)
    {
        foreach (cylatroComboBoxFilterItem i in this.cmbLand.Items)
        {
            if (i.Value != cISO)
            {
                continue;
            }

            this.cmbLand.SelectedItem = i;
            return;
        }
    }

    /// <summary>
    /// Chooses the payment due date by priority. A date stored on the invoice (anything but
    /// DateTime.MinValue) wins. Otherwise the earliest delivery date of the given orders plus the
    /// supplier's term in days is used, so earliest date D and a term of 30 give D + 30 days.
    /// Otherwise, with a supplier set, today plus the term is used.
    /// </summary>
    private void setZahlungsziel(IEnumerable<cylatroLieferantenbestellung> lLieferantenbestellungen = null)
    {
        if (oEingangsrechnung.dZahlungsziel != DateTime.MinValue)
        {
            this.dtpZahlungsziel.Value = this.oEingangsrechnung.dZahlungsziel;
        }
        else if (lLieferantenbestellungen != null)
        {
            var minLieferungsdatum = lLieferantenbestellungen.Min(oLieferantenbestellung => oLieferantenbestellung.dLieferdatum);
            // A minimum of DateTime.MinValue means at least one order carries no delivery date, so
            // the picker is left as it is.
            if (minLieferungsdatum != DateTime.MinValue)
            {
                this.dtpZahlungsziel.Value = minLieferungsdatum.AddDays(oEingangsrechnung.Lieferant.nZahlungsziel);
            }
        }
        else if (oEingangsrechnung.Lieferant.kLieferant > 0 && this.dtpZahlungsziel.Value == DateTime.Today)
        {
            // This only applies while the picker still shows today, so a date the user picked
            // earlier is kept.
            this.dtpZahlungsziel.Value = DateTime.Today.AddDays(oEingangsrechnung.Lieferant.nZahlungsziel);
        }
    }

    /// <summary>
    /// Removes the positions selected in the main list after a Yes/No question whose default is
    /// Yes. Nothing happens once the invoice is booked, and with no selection only a message is
    /// shown.
    /// </summary>
    private void deleteMarkierte()
    {
        if (!bGebucht)
        {
            if (lvPositionen.SelectedCYLATROObjects.Count > 0)
            {
                if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Frage_Markierte_Position_Entfernen, null,
                        MessageBoxButton.YesNo, MessageBoxIcon.Question, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                {
                    // The per-cost totals are read while the marked positions are still in the
                    // list. Passing them afterwards keeps the removed positions' share in the
                    // amounts spread over the rest.
                    var zusatzkostenVorLoeschen = oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten();

                    foreach (cylatroEingangsrechnungpos oPos in lvPositionen.SelectedCYLATROObjects)
                    {
                        // The positions removed by ExtendedRemove are collected in
                        // lPositionenDelete.
                        this.lPositionenDelete.AddRange(oEingangsrechnung.Positionen.ExtendedRemove(oPos));
                    }

                    // dctVerteilung maps the invoice's distribution type to the distribution
                    // argument. A type missing from the dictionary throws KeyNotFoundException.
                    this.oEingangsrechnung.Positionen.verteileZusatzkosten(
                                    cylatroEingangsrechnungposList.dctVerteilung[oEingangsrechnung.nVerteilungsArt],
                        oZusatzkostensByArtikel: null, oPosition: null,
                        //Für die Verteilung wieder den Wert vor dem Löschen nutzen
                        PosZusatzkosten: zusatzkostenVorLoeschen);

                    refreshAll();
                }
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Keine_Position_Zum_Entfernen_Markiert, false);
            }
        }
    }

    /// <summary>
    /// Decides per column whether an inline edit in the main list may start. Every edit is
    /// cancelled when nothing is selected or the invoice is booked. Column 6 is refused for
    /// cumulated rows. Column 12 never edits inline but opens the cost dialog. Column 14 needs a
    /// supplier whose currency differs from the default. All other columns pass.
    /// </summary>
    private void lvPositionen_SubItemBeginEditing(object sender, cylatroSubItemEventArgs e)
    {
        if (lvPositionen.SelectedCYLATROObjects.Count > 0 && !bGebucht)
        {
            switch (e.Header.HeaderID)
            {
                case 6:
                    // An nKumuliert value above zero marks a cumulated row. A missing member reads
                    // as -1 and counts as not cumulated.
                    if (lvPositionen.SelectedCYLATROObjects[0].GetInt32OrDefault("nKumuliert", -1) > 0)
                    {
                        e.Cancel = true;
                        var sToolTipText = EingangsrechnungResource.Eingangsrechnung_ToolTip_Text_Komulierte_Menge_Aendern;
                        var oToolTip = new ToolTip
                        {
                            ToolTipTitle = EingangsrechnungResource.Eingangsrechnung_ToolTip_Komulierte_Menge_Aendern,
                            ShowAlways = true
                        };

                        // The tooltip appears over the detail list, a quarter of its width across
                        // and half its height down, for 5000 ms. The timer disposes both the timer
                        // and the tooltip after the same 5000 ms.
                        oToolTip.Show(sToolTipText, this.lvPositionsDetails, lvPositionsDetails.Width / 4, lvPositionsDetails.Height / 2, 5000);
                        var oTimer = new System.Windows.Forms.Timer { Interval = 5000 };
                        oTimer.Tick += (s, a) => { oTimer.Dispose(); oToolTip.Dispose(); };
                        oTimer.Start();
                        return;
                    }
                    break;
                case 12:
                    {
                        if (lvPositionen.SelectedCYLATROObjects[0].GetInt32OrDefault("nKumuliert", -1) > 0)
                        {
                            e.Cancel = true;
                            var sToolTipText = EingangsrechnungResource.Eingangsrechnung_ToolTip_Text_Komulierte_Zusatzkosten_Aendern;
                            var oToolTip = new ToolTip
                            {
                                ToolTipTitle = EingangsrechnungResource.Eingangsrechnung_ToolTip_Komulierte_Zusatzkosten_Aendern,
                                ShowAlways = true
                            };

                            oToolTip.Show(sToolTipText, this.lvPositionsDetails, lvPositionsDetails.Width / 4, lvPositionsDetails.Height / 2, 5000);
                            return;
                        }
                        bool bUberschrittendeZusatzkosten = false;
                        // The inline edit is cancelled in every case, so the value changes only
                        // through the dialog.
                        e.Cancel = true;
                        var zkVerteilenWertPosition = (cylatroEingangsrechnungpos)lvPositionen.SelectedCYLATROObjects[0];
                        // These totals hold each cost's overall amount before the dialog changes
                        // this position's share.
                        var zusatzkostenWertArtikel = oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten();
                        using var zusatzkostenVerteilen = new ZusatzkostenVerteilen(zkVerteilenWertPosition, false);
                        if (zusatzkostenVerteilen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            zkVerteilenWertPosition.PosZusatzkosten = zusatzkostenVerteilen.PositionZusatzkosten;
                            // For every cost present in both the new split and the totals, a
                            // position share above the total raises that total to the share. For
                            // example, a total of 50 and a share of 80 set the total to 80 and
                            // flag the tooltip.
                            foreach (int kZusatzkosten in zusatzkostenVerteilen.PositionZusatzkosten
                                                                .Select(oKosten => oKosten.kZusatzkosten)
                                                                .Intersect(zusatzkostenWertArtikel.Select(oKosten => oKosten.kZusatzkosten)))
                            {
                                //ok wenn positionszusatzkosten der verteilung größer ist als der insgesamte artikelkostenwert
                                if (zusatzkostenVerteilen.PositionZusatzkosten.getZusatzkostenWert(kZusatzkosten)
                                    > zusatzkostenWertArtikel.getZusatzkostenWert(kZusatzkosten))
                                {
                                    bUberschrittendeZusatzkosten = true;
                                    //die Zusatzkosten von der Verteilung im Artikelzusatzkostenwert überschreiben
                                    zusatzkostenWertArtikel.getPosZusatzkosten(kZusatzkosten).dWert =
                                        zusatzkostenVerteilen.PositionZusatzkosten.getZusatzkostenWert(kZusatzkosten);
                                }
                            }

                            // Redistribution receives the edited position and the totals, some of
                            // which may have been raised.
                            oEingangsrechnung.Positionen.verteileZusatzkosten(
                                cylatroEingangsrechnungposList.dctVerteilung[oEingangsrechnung.nVerteilungsArt],
                                null,
                                zkVerteilenWertPosition,
                                zusatzkostenWertArtikel);

                            if (bUberschrittendeZusatzkosten)
                            {
                                var sToolTip = EingangsrechnungResource.Eingangsrechnung_ToolTip_Text_Zusatzkosten_Uebersteigen_Verteilte_Zusatzkosten;
                                var oToolTip = new ToolTip
                                {
                                    ToolTipTitle = EingangsrechnungResource.Eingangsrechnung_ToolTip_Gesamte_Zusatzkosten_Erhoehen,
                                    ShowAlways = true
                                };

                                // The warning appears near the cost distribution button for 7000
                                // ms.
                                oToolTip.Show(sToolTip, this.btnKostenVerteilen, btnKostenVerteilen.Width / 4, btnKostenVerteilen.Height / 2, 7000);
                            }
                            refreshAll();
                        }
                    }
                    break;
                case 14:
                    if (oEingangsrechnung.Lieferant.kLieferant > 0)
                    {
                        // A supplier whose currency equals the default currency's cEAMapping has
                        // no foreign amount to edit, so the message names the supplier and the
                        // edit is cancelled.
                        if (oEingangsrechnung.Lieferant.cWaehrungISO == cylatroWaehrung.getStdWaehrung().cEAMapping)
                        {
                            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(EingangsrechnungResource.Eingangsrechnung_MessageBox_Verwendet_Standardwaehrung, oEingangsrechnung.Lieferant.cFirma), false);
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(EingangsrechnungResource.Eingangsrechnung_MessageBox_Kein_Lieferant_Hinterlegt, false);
                        e.Cancel = true;
                        return;
                    }
                    break;
            }
        }
        else
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Columns 5, 6, 8 and 10 must parse as a localized double below 99999999.0, or the edit is
    /// cancelled. For example, 100000000 is rejected, while negative values pass. Other columns are
    /// not checked here.
    /// </summary>
    private void lvPositionen_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
    {
        switch (e.Header.HeaderID)
        {
            case 5:
            case 6:
            case 8:
            case 10:
                if (!cylatroLocalizer.TryParseDouble(e.DisplayText, out var fWert) || fWert >= 99999999.0)
                {
                    e.Cancel = true;
                    return;
                }
                break;
        }
    }

    /// <summary>
    /// Applies an accepted edit to the first selected position, then recomputes totals and reloads
    /// the main list from lPositionen.
    /// </summary>
    private void lvPositionen_AfterCylatroSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
    {
        if (lvPositionen.SelectedCYLATROObjects.Count > 0)
        {
            var lvPosition = (cylatroEingangsrechnungpos)lvPositionen.SelectedCYLATROObjects[0];
            var kumuliert = lvPosition.GetInt32OrDefault("nKumuliert", 0);
            // The value is written back with a default of 0, so later reads always find an
            // nKumuliert member.
            lvPosition.addOrSetMember("nKumuliert", kumuliert);

            switch (e.Header.HeaderID)
            {
                case 4:
                case 5:
                case 6:
                case 8:
                case 10:
                    // For cumulated rows the edited values go to the sub-positions before the
                    // refresh. Column 10 passes true to both calls.
                    if (lvPosition.GetInt32OrDefault("nKumuliert", -1) > 0)
                    {
                        lvPosition.werteAnUnterpositionenWeitergeben(e.Header.HeaderID == 10);
                    }
                    lvPosition.refresh(e.Header.HeaderID == 10);

                    if (e.Header.HeaderID == 6 || e.Header.HeaderID == 8 || e.Header.HeaderID == 10)
                    {
                        // For articles whose cTeilbar is not "Y", the quantity is truncated toward
                        // zero, so 2.7 becomes 2 and -1.5 becomes -1.
                        if (e.Header.HeaderID == 6 && lvPosition.Artikel.kArtikel > 0 && lvPosition.Artikel.cTeilbar != "Y")
                        {
                            // The cut runs after refresh; checkAutomatischVerteilen below refreshes
                            // every position again, so the values follow the cut quantity.
                            lvPosition.fMenge = (int)lvPosition.fMenge;
                        }
                        this.checkAutomatischVerteilen(true);
                    }

                    break;

                case 14:
                    if (oEingangsrechnung.Lieferant.kLieferant > 0)
                    {
                        // The foreign amount divided by fFremdFaktor gives the net purchase price:
                        // 110 with a factor of 1.1 gives 100. A missing fFremdbetrag reads as -1.
                        lvPosition.fEKNetto = lvPosition.GetDoubleOrDefault("fFremdbetrag", -1) / oEingangsrechnung.fFremdFaktor;
                        lvPosition.refresh(false);
                        this.checkAutomatischVerteilen(true);
                    }
                    break;
            }

            this.berechneGesamt();
            this.lvPositionen.setDataObjectList(this.lPositionen, true);
        }
    }

    /// <summary>
    /// The detail list is filled only when exactly one row is selected. A cumulated row whose Tag
    /// holds a position list shows those sub-positions; any other row shows itself. No selection or
    /// several selected rows clear the detail list.
    /// </summary>
    private void lvPositionen_SelectedIndexChanged(object sender, EventArgs e)
    {
        var lPos = new cylatroEingangsrechnungposList();
        if (lvPositionen.SelectedCYLATROObjects.Count == 1)
        {
            if (lvPositionen.SelectedCYLATROObjects[0].GetInt32OrDefault("nKumuliert", -1) > 0 && lvPositionen.SelectedCYLATROObjects[0].Tag != null
                && lvPositionen.SelectedCYLATROObjects[0].Tag is cylatroEingangsrechnungposList list)
            {
                lPos = list;
            }
            else
            {
                lPos.Add((cylatroEingangsrechnungpos)lvPositionen.SelectedCYLATROObjects[0]);
            }

            lvPositionsDetails.setDataObjectList(lPos, true);
        }
        else
        {
            lvPositionsDetails.setDataObjectList(new cylatroObjectList<cylatroObject>(), true);
        }
    }

    private void lvPositionen_cylatroKeysPressedEvent(cylatroKeyPressed e)
    {
        // The Delete key goes through deleteMarkierte, which itself checks the booked state and
        // asks for confirmation.
        if (e.Key == Keys.Delete)
        {
            deleteMarkierte();
        }
    }

    /// <summary>
    /// Only column 3 of the detail list is handled, and it opens the cost dialog for the selected
    /// detail position. Unlike column 12 of the main list, no total is raised to match a larger
    /// share. Every edit is cancelled once the invoice is booked.
    /// </summary>
    private void lvPositionsDetails_SubItemBeginEditing(object sender, cylatroSubItemEventArgs e)
    {
        if (!bGebucht)
        {
            switch (e.Header.HeaderID)
            {
                case 3:
                    {
                        e.Cancel = true;
                        var zkVerteilenWertPosition = (cylatroEingangsrechnungpos)lvPositionsDetails.SelectedCYLATROObjects[0];
                        var zusatzkostenWertArtikel = oEingangsrechnung.Positionen.getZusatzkostenWertProZusatzkosten();
                        using var zusatzkostenVerteilen = new ZusatzkostenVerteilen(zkVerteilenWertPosition, false);
                        if (zusatzkostenVerteilen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            zkVerteilenWertPosition.PosZusatzkosten = zusatzkostenVerteilen.PositionZusatzkosten;
                            oEingangsrechnung.Positionen.verteileZusatzkosten(
                                cylatroEingangsrechnungposList.dctVerteilung[oEingangsrechnung.nVerteilungsArt],
                                null,
                                zkVerteilenWertPosition,
                                zusatzkostenWertArtikel);

                            refreshAll();
                        }
                    }
                    break;
            }
        }
        else
        {
            e.Cancel = true;
        }
    }

    private void lvPositionsDetails_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
    {
        switch (e.Header.HeaderID)
        {
            case 1:
                // The detail column allows values below 999999999.0, ten times the main list's
                // limit.
                if (!cylatroLocalizer.TryParseDouble(e.DisplayText, out var fWert) || fWert >= 999999999.0)
                {
                    e.Cancel = true;
                    return;
                }
                break;
        }
    }

    private void lvPositionsDetails_AfterCylatroSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
    {
        // The main list's selected index is saved before the edit is handled, so the same row can
        // be selected again at the end.
        var sIndex = lvPositionen.SelectedIndices[0];
        switch (e.Header.HeaderID)
        {
            case 1:
                // The truncation applies to the row selected in the main list, not to the edited
                // detail row.
                var position = (cylatroEingangsrechnungpos)lvPositionen.SelectedCYLATROObjects[0];
                if (position.Artikel.kArtikel > 0 && position.Artikel.cTeilbar != "Y")
                {
                    position.fMenge = (int)position.fMenge;
                }
                this.checkAutomatischVerteilen(true);
                break;
        }

        // Selects the row at the saved index again after redistribution.
        this.lvPositionen.getLVI(sIndex).Selected = true;
    }
}
