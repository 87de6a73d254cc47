/*
 * Handles one scanned barcode at the packing station. It loads the matching pick position, rejects
 * unknown or blocked articles, and works out the shipping type. It can ask for serial numbers or
 * warehouse stock in dialogs. The first scan of a parcel (an empty pickpositionen list) also
 * checks reservations, records the parcel and its start time, and may show a shipping hint. Each
 * scan then either packs the position directly or adds it to pickpositionen, with tbMenge and
 * cbVersandart acting as shared input and output between steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;

using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using melveFen.Classes;
using WMS.Core;
using WMS.Controls;
using melveFen.Classes.Versand.Versandkonfiguration;
using melveFen.Classes.LabelClasses;

namespace WMS.Views.WA
{
    public partial class EazyShipping : ModalUserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// warehouseArticle and serialnumberValue, when given, skip their selection dialogs and are
        /// written straight onto the position. onLieferschein is only passed as true by the
        /// method's own recursive call after missing articles are confirmed.
        /// </summary>
        private void handleBarcode(string barcodeEvent, string barcodeValue, int scanMode = 0, bool withMessages = true, string warehouseArticle = null, string serialnumberValue = null, bool onLieferschein = false)
        {
            int packstueckNumber;
            bool bVersandsperre = false;
            int kVersandart;

            // A barcodeEvent that is not a number leaves packstueckNumber at 0, and that 0 is
            // passed on as the parcel number.
            int.TryParse(barcodeEvent, out packstueckNumber);

            cylatroPicklistepos pickposition = new cylatroPicklistepos();
            // The two flags are true only when the matching setting is exactly 1; the barcode is
            // resolved against the configured warehouse.
            pickposition.ladeUeberBarcode(GlobalWMS.Instance.Config.Einstellungen.nLagerwareAbfragen == 1, GlobalWMS.Instance.Config.Einstellungen.nSeriennummerAbfragen == 1, packstueckNumber, null, null, barcodeValue, GlobalWMS.Instance.Config.kWarenlager, 2, scanMode);

            // An article id of 0 means the barcode matched nothing; the screen is reset before the
            // error is shown.
            if (pickposition.kArtikel == 0)
            {
                reset();
                zeigeMeldung(GlobalWMS.Instance.getText(203000041), "", true, MessageType.Error);
                return;
            }

            // A flag value of 1 rejects the position with a message that includes a text field of
            // the position; here the message comes before the reset.
            if (pickposition.getInt(StringTable.Get(143922), false) == 1)
            {
                zeigeMeldung(string.Format(GlobalWMS.Instance.getText(203000157), pickposition.getString(StringTable.Get(143980), true)), "", true, MessageType.Error);
                reset();
                return;
            }

            // Versandart bestimmen
            int kVersandartPosition = pickposition.getInt(StringTable.Get(144004), true);
            // Priority is position-level value, then order-level value, then the fallback field.
            // For example, position 0 and order 5 gives 5, while position 7 always wins.
            kVersandart = pickposition.getInt(StringTable.Get(144038), true);
            if (kVersandartPosition > 0)
                kVersandart = kVersandartPosition;
            else if (kVersandart == 0)
                kVersandart = Convert.ToInt32(pickposition.getValue(StringTable.Get(144064), false));

            float gewicht;
            // A weight that cannot be parsed stays 0 and is ignored below.
            float.TryParse(pickposition.getString(StringTable.Get(144114), true), out gewicht);

            // A positive weight replaces the quantity only when the parcel already has positions;
            // otherwise an empty quantity field gets a default text.
            if (gewicht > 0f && pickpositionen.Count > 0)
                tbMenge.Text = gewicht.ToString();
            else if (tbMenge.Text == "")
                tbMenge.Text = StringTable.Get(144138);

            decimal dMengePositionTemp;
            // A quantity that cannot be parsed becomes 0, so the "quantity greater than 1" checks
            // below do not fire.
            decimal.TryParse(tbMenge.Text.Trim(), out dMengePositionTemp);

            int iAnzahl;

            // Seriennummer auswählen
            if (GlobalWMS.Instance.Config.Einstellungen.nSeriennummerAbfragen == 1 && serialnumberValue == null)
            {
                // The selection dialog is only offered when the field compared below matches and
                // more than one candidate exists.
                int.TryParse(pickposition.getString(StringTable.Get(144144), true), out iAnzahl);

                if (pickposition.getString(StringTable.Get(144168), true) == StringTable.Get(144200) && iAnzahl > 1)
                {
                    // If the status value is below 20 and the quantity is above 1, the scan stops
                    // with an error and no reset, so the entered state is kept.
                    if (pickposition.getInt(StringTable.Get(144206), false) < 20 && dMengePositionTemp > 1m)
                    {
                        zeigeMeldung(GlobalWMS.Instance.getText(203000492), "", false, MessageType.Error);
                        return;
                    }

                    cylatroSelectFromListviewControl seriennummerAuswahl = new cylatroSelectFromListviewControl();
                    // Candidates are limited to the scanned article and its order.
                    cylatroWarenlagereingangList seriennummern = getSeriennummern(pickposition.kArtikel, pickposition.kBestellung);
                    seriennummerAuswahl.InitControl<cylatroWarenlagereingang>(cylatroSelectFromListviewControl.ControlMode.StringAuswahl, seriennummern, StringTable.Get(144228), GlobalWMS.Instance.getText(203000205), GlobalWMS.Instance.getText(203000206), GlobalWMS.Instance.getText(203000207), "", "", "", "", true);
                    dialogManager.ShowDialog(seriennummerAuswahl, false, 600, true, ColorMode.Normal);

                    // An empty selection aborts the scan; nothing has been written to the position
                    // yet.
                    if (seriennummerAuswahl.cValue.Length <= 0)
                    {
                        zeigeMeldung(GlobalWMS.Instance.getText(203000050), "", false, MessageType.Error);
                        return;
                    }

                    serialnumberValue = seriennummerAuswahl.cValue;

                    // serialnumberValue is already set, but a rejected value is only used in the
                    // message and never reaches the position.
                    if (!pruefeSeriennummer(seriennummern, seriennummerAuswahl.cValue, pickposition.kArtikel, dMengePositionTemp))
                    {
                        zeigeMeldung(string.Format(GlobalWMS.Instance.getText(203000047), serialnumberValue), "", false, MessageType.Error);
                        return;
                    }

                    pickposition.setValue(StringTable.Get(144252), serialnumberValue);
                }
            }
            else if (!string.IsNullOrEmpty(serialnumberValue))
            {
                // A caller-supplied serial number is stored without running pruefeSeriennummer.
                pickposition.setValue(StringTable.Get(144270), serialnumberValue);
            }

            // Lagerware auswählen
            if (GlobalWMS.Instance.Config.Einstellungen.nLagerwareAbfragen == 1 && warehouseArticle == null)
            {
                // Mirrors the serial-number branch above, using the warehouse-stock fields, dialog
                // texts and pruefeLagerware.
                int.TryParse(pickposition.getString(StringTable.Get(144288), true), out iAnzahl);

                if (pickposition.getString(StringTable.Get(144306), true) == StringTable.Get(144332) && iAnzahl > 1)
                {
                    // Same rule as for serial numbers: a status below 20 together with a quantity
                    // above 1 stops the scan without a reset.
                    if (pickposition.getInt(StringTable.Get(144338), false) < 20 && dMengePositionTemp > 1m)
                    {
                        zeigeMeldung(GlobalWMS.Instance.getText(203000493), "", false, MessageType.Error);
                        return;
                    }

                    cylatroSelectFromListviewControl lagerwareAuswahl = new cylatroSelectFromListviewControl();
                    cylatroWarenlagereingangList lagerware = getLagerware(pickposition.kArtikel, pickposition.kBestellung);
                    lagerwareAuswahl.InitControl<cylatroWarenlagereingang>(cylatroSelectFromListviewControl.ControlMode.StringAuswahl, lagerware, StringTable.Get(144360), GlobalWMS.Instance.getText(203000208), GlobalWMS.Instance.getText(203000206), GlobalWMS.Instance.getText(203000207), "", "", "", "", true);
                    dialogManager.ShowDialog(lagerwareAuswahl, false, 600, true, ColorMode.Normal);

                    // A cancelled or empty selection ends the scan before any value is stored.
                    if (lagerwareAuswahl.cValue.Length <= 0)
                    {
                        zeigeMeldung(GlobalWMS.Instance.getText(203000051), "", false, MessageType.Error);
                        return;
                    }

                    warehouseArticle = lagerwareAuswahl.cValue;

                    if (!pruefeLagerware(lagerware, lagerwareAuswahl.cValue, pickposition.kArtikel, dMengePositionTemp))
                    {
                        zeigeMeldung(string.Format(GlobalWMS.Instance.getText(203000048), warehouseArticle), "", false, MessageType.Error);
                        return;
                    }

                    // Stored only after pruefeLagerware has accepted the value for this article
                    // and quantity.
                    pickposition.setValue(StringTable.Get(144372), warehouseArticle);
                }
            }
            else if (!string.IsNullOrEmpty(warehouseArticle))
            {
                // A warehouse value passed in by the caller is stored unchecked.
                pickposition.setValue(StringTable.Get(144384), warehouseArticle);
            }

            // Seriennummern scannen
            if (pickposition.getString(StringTable.Get(144396), true) == StringTable.Get(144426))
            {
                // Defaults an empty quantity before parsing; text that cannot be parsed gives
                // iMenge 0, which is also passed to the scan dialog as the count.
                if (tbMenge.Text == "")
                    tbMenge.Text = StringTable.Get(144432);

                int iMenge;
                int.TryParse(tbMenge.Text.Trim(), out iMenge);

                // Serial numbers already on this parcel's positions are handed to the scan dialog
                // together with their integer key.
                List<Tuple<int, string>> vorhandeneSeriennummern = pickpositionen.Where(hatSeriennummer).Select(getSeriennummerTupel).ToList();

                cylatroMessageScanIntoListViewControl scanControl = new cylatroMessageScanIntoListViewControl();
                scanControl.initControl(cylatroMessageScanIntoListViewControl.ControlMode.Seriennummern, GlobalWMS.Instance.getText(203000209), GlobalWMS.Instance.getText(203000206), GlobalWMS.Instance.getText(203000210), "", string.Format(GlobalWMS.Instance.getText(203000211), iMenge), iMenge, pickposition.kArtikel, false, true, vorhandeneSeriennummern);

                // Any result other than OK aborts; the position keeps whatever was set above, but
                // it is not added.
                if (dialogManager.ShowDialog(scanControl, false, 600, true, ColorMode.Normal) != ModalDialogResult.OK)
                {
                    zeigeMeldung(GlobalWMS.Instance.getText(203000052), "", false, MessageType.Error);
                    return;
                }

                // Each value is prefixed with CRLF, so ["A","B"] becomes "\r\nA\r\nB", with a
                // leading line break.
                string seriennummer = scanControl.ValueList.Aggregate("", (current, next) => current + "\r\n" + next);
                pickposition.setValue(StringTable.Get(144438), seriennummer);
            }

            // Erste Position im Packstück: Reservierungen und Fehlartikel prüfen
            if (pickpositionen.Count == 0)
            {
                cylatroReserviertList reservierungen = new cylatroReserviertList();
                // Runs only for the first position of a parcel; reservations are loaded by a
                // position id and the parcel number.
                reservierungen.lade(pickposition.getInt(StringTable.Get(144454), false), packstueckNumber);

                if (reservierungen.Count > 0)
                {
                    // On the recursive call, reservations that still remain end the scan with a
                    // message. This limits the recursion below to one level.
                    if (onLieferschein)
                    {
                        cylatroRechnung lieferscheinRechnung = cylatroRechnung.getRechnungen(pickposition.getInt(StringTable.Get(144504), false)).FirstOrDefault();

                        // The first message is chosen when an invoice exists and either of its
                        // dates differs from DateTime.MinValue; no invoice, or both dates unset,
                        // gives the second message.
                        if (lieferscheinRechnung != null && (lieferscheinRechnung.dBezahlt != DateTime.MinValue || lieferscheinRechnung.dErstellt != DateTime.MinValue))
                            zeigeMeldung(GlobalWMS.Instance.getText(203000699), GlobalWMS.Instance.getText(203000699), true, MessageType.Error);
                        else
                            zeigeMeldung(GlobalWMS.Instance.getText(203000476), GlobalWMS.Instance.getText(203000476), true, MessageType.Error);
                        return;
                    }

                    // Stays true unless the confirmation question below is asked; the value is
                    // passed to the missing-article window.
                    bool ohneNachfrage = true;

                    // Only the first reservation entry decides whether the question may be needed.
                    if (reservierungen[0].getInt(StringTable.Get(144554), false) > 0 || !string.IsNullOrWhiteSpace(reservierungen[0].getString(StringTable.Get(144582), true)))
                    {
                        // The question is skipped when the parcel is already complete.
                        if (!HelpFunctions.istPackstueckKomplett(pickposition.getInt(StringTable.Get(144604), false), packstueckNumber))
                        {
                            ohneNachfrage = false;

                            cylatroMessageControl frageControl = new cylatroMessageControl();
                            frageControl.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getText(202000203), GlobalWMS.Instance.getText(202000204), null, null, "", "", "", false, false, null);

                            // Any answer other than Yes ends the scan silently, without a message
                            // or reset.
                            if (dialogManager.ShowDialog(frageControl, false, 250, true, ColorMode.Normal) != ModalDialogResult.Yes)
                                return;
                        }
                    }

                    cylatroMissingArticleWindow missingArticleWindow = new cylatroMissingArticleWindow(reservierungen, pickposition.getString(StringTable.Get(144654), true), ohneNachfrage);
                    dialogManager.ShowDialog(missingArticleWindow, true, 800, true, ColorMode.Normal);

                    // If the window is not confirmed, the scan is reset with an error.
                    if (!missingArticleWindow.Bestaetigt)
                    {
                        zeigeMeldung(GlobalWMS.Instance.getText(203000472), GlobalWMS.Instance.getText(203000472), false, MessageType.Error);
                        reset();
                        return;
                    }

                    // When an open parcel index of 0 or more exists, the whole scan is repeated
                    // with onLieferschein set, reusing the values chosen so far.
                    if (HelpFunctions.getOffenesPackstueck(pickposition.kBestellung, pickposition.getInt(StringTable.Get(144678), false)) >= 0)
                    {
                        handleBarcode(barcodeEvent, barcodeValue, scanMode, withMessages, warehouseArticle, serialnumberValue, true);
                        return;
                    }

                    // Without an open parcel, the scan ends with the same invoice-dependent
                    // message choice as above.
                    cylatroRechnung rechnung = cylatroRechnung.getRechnungen(pickposition.getInt(StringTable.Get(144728), false)).FirstOrDefault();

                    if (rechnung != null && (rechnung.dBezahlt != DateTime.MinValue || rechnung.dErstellt != DateTime.MinValue))
                        zeigeMeldung(GlobalWMS.Instance.getText(203000699), GlobalWMS.Instance.getText(203000699), true, MessageType.Error);
                    else
                        zeigeMeldung(GlobalWMS.Instance.getText(203000476), GlobalWMS.Instance.getText(203000476), true, MessageType.Error);
                    return;
                }

                // Only reached with no reservations: the parcel is remembered, the packing start
                // time is taken and the pick-position panel is hidden.
                merkePackstueck(packstueckNumber, pickposition.getValue(StringTable.Get(144778), false));
                packbeginn = HelpFunctions.getStartzeit();
                vShowPickPos = Visibility.Collapsed;

                // The shipping hint uses the shipping type resolved above and is shown only if it
                // is not blank.
                if (GlobalWMS.Instance.Config.Einstellungen.nVersandhinweisAnzeigen == 1)
                {
                    Versandkonfiguration versandkonfiguration = new Versandkonfiguration(pickposition.getInt(StringTable.Get(144828), false), GlobalWMS.Instance.Config.kWarenlager, kVersandart);
                    string versandhinweis = versandkonfiguration.getVersandhinweis(true, true);

                    if (!string.IsNullOrWhiteSpace(versandhinweis))
                    {
                        cylatroMessageControl hinweisControl = new cylatroMessageControl();
                        hinweisControl.InitControl(cylatroMessageControl.ControlMode.Nachricht, GlobalWMS.Instance.getText(203000201), versandhinweis, null, null, "", "", "", false, false, null);
                        dialogManager.ShowDialog(hinweisControl, false, 500, false, ColorMode.Normal);
                    }
                }

                // bVersandsperre can only become true on the first position of a parcel; later
                // scans leave it false.
                if (pruefeVersandsperre(pickposition.getInt(StringTable.Get(144878), false)))
                    bVersandsperre = true;
            }

            // Unlike the shipping block, this special-shipping check runs on every scan.
            bool bSonderversand = pruefeSonderversand(pickposition.getValue(StringTable.Get(144928), false));

            bool direktVerpacken = Math.Abs(pickposition.getDouble(StringTable.Get(144978), false) - 1d) < GlobalWMS.Instance.EPSILON
                && tbGewicht.IsVisible
                && cbVersandart.IsVisible
                && GlobalWMS.Instance.Config.Einstellungen.nVersandartAuswahl == 1;

            // Versandart muss ausgewählt werden
            if ((GlobalWMS.Instance.Config.Einstellungen.nVersandartErzwingen == 1 && kVersandart == 0)
                || (GlobalWMS.Instance.Config.Einstellungen.nZusatzoptionPruefen == 1 && pickposition.getInt(StringTable.Get(145030), false) == 1)
                || GlobalWMS.Instance.Config.Einstellungen.nVersandartAuswahl == 0
                || pickposition.getDouble(StringTable.Get(145066), false) > 1d
                || !withMessages
                || bSonderversand
                || bVersandsperre)
            {
                // Any of the conditions above shows the shipping-type box. Its Tag holds the
                // position; with no resolved type (0), nothing is preselected.
                if (kVersandart == 0)
                {
                    cbVersandart.Tag = pickposition;
                    cbVersandart.Visibility = Visibility.Visible;
                }
                else
                {
                    // Preselection happens only for the first position of the parcel.
                    if (pickpositionen.Count == 0)
                    {
                        bool versandartGefunden = false;

                        // The first item matching kVersandart is selected, and the loop stops
                        // there.
                        foreach (WMS.Controls.ComboBoxItem item in cbVersandart.Items.Cast<WMS.Controls.ComboBoxItem>().Where(i => istVersandart(i, kVersandart)))
                        {
                            versandartGefunden = true;
                            cbVersandart.Tag = pickposition;
                            cbVersandart.SelectedIndex = cbVersandart.Items.IndexOf(item);
                            cbVersandart.Visibility = Visibility.Visible;
                            break;
                        }

                        // If no item matches, the box is still shown, with no new selection.
                        if (!versandartGefunden)
                        {
                            cbVersandart.Tag = pickposition;
                            cbVersandart.Visibility = Visibility.Visible;
                        }
                    }

                    // The extra option is applied whenever a known shipping type meets the enabled
                    // check.
                    if (GlobalWMS.Instance.Config.Einstellungen.nZusatzoptionPruefen == 1 && pickposition.getInt(StringTable.Get(145118), false) == 1)
                        setzeZusatzoption(pickposition, false);
                }
            }

            // This is evaluated after the shipping block, which may have made cbVersandart
            // visible. Direct packing needs the field to equal 1 within EPSILON, both inputs
            // visible and the selection setting 1.
            direktVerpacken = Math.Abs(pickposition.getDouble(StringTable.Get(145154), false) - 1d) < GlobalWMS.Instance.EPSILON
                && tbGewicht.IsVisible
                && cbVersandart.IsVisible
                && GlobalWMS.Instance.Config.Einstellungen.nVersandartAuswahl == 1;

            // A shipping block, special shipping or the AufrufDurchWE mode always falls back to
            // the list path.
            if (direktVerpacken && !bVersandsperre && !bSonderversand && mode != Mode.AufrufDurchWE)
            {
                // The pick list is set on pickpositionen before the position is added.
                pickpositionen.setPickliste(pickposition.getInt(StringTable.Get(145206), false));

                // If adding fails, an error is shown and nothing is packed.
                if (!addPickposition(pickposition))
                {
                    ShowMessage(GlobalWMS.Instance.getText(203000110), MessageType.Error, true);
                    return;
                }

                // Packs at once with the resolved shipping type.
                verpackeDirekt(pickposition, kVersandart);
            }
            else
            {
                bool packstueckUebernommen = false;

                // Only the first scan of a parcel assigns the pick list and may offer taking over
                // the whole order.
                if (pickpositionen.Count == 0)
                {
                    pickpositionen.setPickliste(pickposition.getInt(StringTable.Get(145256), false));

                    // The takeover question is asked only when the first field equals 20, the
                    // second equals 1 and bKomplettUebernahme is enabled.
                    if (pickposition.getInt(StringTable.Get(145306), false) == 20 && pickposition.getInt(StringTable.Get(145328), false) == 1 && GlobalWMS.Instance.Config.Einstellungen.bKomplettUebernahme)
                    {
                        cylatroMessageControl frageControl = new cylatroMessageControl();
                        frageControl.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getText(203000617), GlobalWMS.Instance.getText(203000618), null, null, "", "", "", false, false, null);

                        // Yes marks the whole order, and no single positions are added for this
                        // scan.
                        if (dialogManager.ShowDialog(frageControl, false, 250, true, ColorMode.Normal) == ModalDialogResult.Yes)
                        {
                            markiereAuftrag(pickposition.kBestellung);
                            packstueckUebernommen = true;
                            zeigeMeldung(StringTable.Get(145358), StringTable.Get(145440), true, MessageType.Success);
                        }
                    }
                }

                if (!packstueckUebernommen)
                {
                    // With the quantity box hidden, its text is the number of times the same
                    // position is added, defaulting when empty.
                    if (!tbMenge.IsVisible)
                    {
                        if (tbMenge.Text == "")
                            tbMenge.Text = StringTable.Get(145522);

                        int iAnzahlPositionen;
                        // Non-numeric text aborts before pickpositionen is touched.
                        if (!int.TryParse(tbMenge.Text.Trim(), out iAnzahlPositionen))
                        {
                            ShowMessage(GlobalWMS.Instance.getText(203000161), MessageType.Error, true);
                            return;
                        }

                        // A copy is taken first so that a partial failure can be rolled back.
                        cylatroPicklisteposList sicherung = new cylatroPicklisteposList();
                        sicherung.copyFrom(pickpositionen, true);

                        // For example, "3" adds the position three times. If the second add fails,
                        // the list is cleared and refilled from the copy, undoing the first add. A
                        // value of 0 or less adds nothing but still clears the field.
                        for (int i = 1; i <= iAnzahlPositionen; i++)
                        {
                            if (!addPickposition(pickposition))
                            {
                                ShowMessage(GlobalWMS.Instance.getText(203000162), MessageType.Error, true);
                                pickpositionen.Clear();
                                pickpositionen.copyFrom(sicherung, true);
                                return;
                            }
                        }

                        // Cleared only after every add has succeeded.
                        tbMenge.Text = "";
                    }
                    else if (!addPickposition(pickposition))
                    {
                        ShowMessage(GlobalWMS.Instance.getText(203000110), MessageType.Error, true);
                        return;
                    }

                    // The success message names the position by one of its text fields.
                    zeigeMeldung(string.Format(StringTable.Get(145528), pickposition.getString(StringTable.Get(145572), true)), string.Format(StringTable.Get(145588), pickposition.getString(StringTable.Get(145632), true)), true, MessageType.Success);
                }

                // The article list is tagged and refreshed for the position's id, whether it was
                // added or taken over with the whole order.
                lvArtikel.Tag = pickposition.getInt(StringTable.Get(145648), false);
                zeigeArtikel(pickposition.getInt(StringTable.Get(145698), false), pickposition, direktVerpacken && bVersandsperre, direktVerpacken && bSonderversand);
            }

            // Skipped by every early return above, so the button is only enabled after a scan
            // reaches this point.
            if (!btZurückstellen.IsEnabled)
                btZurückstellen.IsEnabled = true;

            // Makes WPF re-evaluate CanExecute on the bound commands, since the parcel contents
            // may have changed.
            CommandManager.InvalidateRequerySuggested();

            // With no command bound to the pack button, the screen is reset after the scan.
            if (btVerpacken.Command == null)
                reset();
        }
    }
}
