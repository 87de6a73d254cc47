/*
 * Runs the packing-station steps for one order. ShowPackhinweise warns about a hold reason, writes
 * pick-by-light entries, runs the credit-note check and then shows one HTML dialog built from
 * hints, remarks, the customer comment, configuration texts and article remarks. CheckIfSplitt
 * handles reserved quantities of the order that are not on the current pick list: it may pack them
 * as a partial delivery, split the order, cancel, or move the reserved stock to the goods-in slot
 * and delete the pick list rows. CheckIfSplitt reports its outcome through an out error code.
 * ShowScanFehler turns such codes into messages and then hands focus back to the article field.
 * All methods read the order from the shared oGlobalBestellungsPackListe.
 */
#region Usings

using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using melveFen.Classes;
using melveFen.Classes.Versand.Versandkonfiguration;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using CYLATRO.Infrastructure;
using CYLATRO.Shipping;
using WMS.Controls;
using WMS.Core;
using WMS.Properties;
using CYLATRO.Domain.Base;

#endregion

namespace WMS.Views.WA
{
    #region Usings

    using System.Windows.Controls;

    #endregion

    /// <summary>
    ///     UserControl for the EazyShipping screen.
    /// </summary>
    public partial class EazyShipping2 : ModalUserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Shows up to three dialogs in a fixed order: the hold-reason warning, the credit-note
        /// dialog from CheckGutschriftOhneBestellPos, and then the combined hints. The method does
        /// not return after the hold-reason warning, so the remaining steps still run.
        /// </summary>
        private void ShowPackhinweise(int kBestellung, cylatroVersandart oVersandart)
        {
            // Any positive hold-reason key triggers the warning. The reason's name is loaded with
            // that key and shown together with the order number.
            if (oGlobalBestellungsPackListe.oBestellung.kRueckhalteGrund > 0)
            {
                cylatroRueckhaltegrund oRueckhaltegrund = new cylatroRueckhaltegrund(oGlobalBestellungsPackListe.oBestellung.kRueckhalteGrund);

                cylatroMessageControl oMsgControl = new cylatroMessageControl();

                oMsgControl.InitControl(cylatroMessageControl.ControlMode.Hinweis, "Bestellung wird zurückgehalten", String.Format("Achtung! Bestellung {0} hat den Rückhaltegrund '{1}' und kann nicht verpackt werden.", oGlobalBestellungsPackListe.oBestellung.cBestellNr, oRueckhaltegrund.cName), null, null, "", "", "", false, false, null);

                fr.ShowDialog(oMsgControl, false, 250, true, ColorMode.Normal);
            }
            // The configuration is built from the order, the logged-in user, the current warehouse
            // and the shipping method. A null oVersandart is passed as key 0. The same object
            // later supplies the pick-by-light ids and the hint and print-info text.
            var konfiguration = new Versandkonfiguration(
                kBestellung,
                GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer,
                GlobalWMS.Instance.cylatroWarenlager.kWarenLager,
                oVersandart == null ? 0 : oVersandart.kVersandArt);

            // Pick-by-light entries and the credit check run before any hint text is gathered, so
            // the credit dialog always appears ahead of the hints dialog.
            SetPickByLightWerbungsversand(konfiguration);

            // Can show its own dialog, independent of the message built below.
            CheckGutschriftOhneBestellPos();

            // Collects HTML in order: order hint, remark, customer comment, configuration texts,
            // article remarks. An empty result means no hints dialog is shown.
            var message = "";
            // Order hint and remark are added only when this option is 1 and the matching option
            // for each text is also 1. The customer comment below does not depend on this option.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nAllePackHinweiseAlsPopUp == 1)
            {
                
                // cHint and cAnmerkung are read through Length, so they must not be null here.
                // Free text is HTML-encoded, so characters such as < or & show up literally
                // instead of being read as markup.
                if (oGlobalBestellungsPackListe.cHint.Length > 0 && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenBestellhinweis == 1)
                    message += WebUtility.HtmlEncode(oGlobalBestellungsPackListe.cHint) + "<BR><BR>";
                if (oGlobalBestellungsPackListe.cAnmerkung.Length > 0 && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenAnmerkung == 1)
                    message += WebUtility.HtmlEncode(oGlobalBestellungsPackListe.cAnmerkung) + "<BR><BR>";
            }
            // The comment is added only when the option is set and the text is non-empty. It is
            // framed by dashed lines in a Courier font block.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istVerpackenKundenKommentar && !string.IsNullOrEmpty(oGlobalBestellungsPackListe.cKundenkommentar))
            {
                message += "<font face=\"Courier\"> ------------- Kunden Kommentar --------------------------<BR>";
                message += WebUtility.HtmlEncode(oGlobalBestellungsPackListe.cKundenkommentar) + " <BR> ";
                message += "---------------------------------------------------------------<BR><BR></font>";
            }

            //********Hinweise per Avisos und Druckinfos aus der Datenbank************
            message += konfiguration.getPackhinweiseUndDruckinfos(true, true);

            // Article remarks are fetched on every call. They are appended as returned, without
            // encoding, and only when the option is set.
            var artikelAnmerkungen = oGlobalBestellungsPackListe.GetArtikelAnmerkungen();
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istArtikelAnmerkungenPackhinweis && !string.IsNullOrEmpty(artikelAnmerkungen))
            {
                message += artikelAnmerkungen;
            }

            // Shown with width 600 only when at least one of the parts above added text.
            if (!string.IsNullOrEmpty(message))
            {
                cylatroHtmlMessageControl oMsgControl = new cylatroHtmlMessageControl();
                oMsgControl.InitializeControl(
                message, "Hinweise", "OK");
                fr.ShowDialog(oMsgControl, false, 600, false, ColorMode.Normal);
            }
        }

        

        /// <summary>
        /// Erstellt ein Hinweis beim verpacken eines Komplett gutgeschriebenen oder gutgeschrieben Auftrags mit Gutschriftsposition ohne Bezug zu BestellPos 
        /// </summary>
        private void CheckGutschriftOhneBestellPos()
        {
            // Both strings stay empty unless one of the two cases below matches, and then no
            // dialog is shown.
            string message     = "";
            string messageTitle = "";
            // Reads one row of totals for the order. Any column that is missing counts as 0.
            prireTec.cylatroObject dataGutschrift = cylatroGutschriftpos.GetGutschriftenWertFromBestellung(oGlobalBestellungsPackListe.oBestellung.kBestellung);

            // Compared below against the credit value to tell a full credit from a partial one.
            decimal bestellwert = dataGutschrift.GetDecimalOrDefault("BestellungsWert", 0);
            decimal gutschriftWert = dataGutschrift.GetDecimalOrDefault("GutschriftWert", 0);
            int gutschriftPosOhneBestellPos = dataGutschrift.GetInt32OrDefault("GutschriftPosOhneBestellPos", 0);

            // Full credit means the credit value is at least the order value and above 0. Example:
            // order 100.00 with credit 100.00 counts as full. Order 100.00 with credit 40.00
            // counts as partial only if at least one credit position has no order position. With
            // credit 0 nothing is shown, even for an order worth 0.
            if (gutschriftWert >= bestellwert && gutschriftWert > 0)
            {
                // Amounts are rounded to two places with Math.Round's default midpoint-to-even
                // rule. For example, 12.345 becomes 12.34 and 12.355 becomes 12.36.
                message += string.Format("<BR> <BR> <p> <font size=\"+7\"> Achtung, der Auftrag wurde komplett gutgeschrieben. Bitte prüfen Sie, ob Sie den Auftrag trotzdem ausliefern wollen. <p> </font> <BR> <BR>  Gutschriftswert: {0}  <BR>  Auftragswert: {1} <BR> ",Math.Round(gutschriftWert, 2), Math.Round(bestellwert, 2));
                messageTitle = "Auftrag komplett gutgeschrieben";
            }
            else  if ((gutschriftPosOhneBestellPos) > 0 && gutschriftWert > 0)
            {
                // The partial-credit text shows only the credit value, not the order value.
                message += string.Format("<BR> <BR> <p> <font size=\"+7\">  Achtung, der Auftrag wurde teilweise gutgeschrieben. Diese Gutschriften haben jedoch keinen Bezug zur den Auftragspositionen, daher werden weiterhin die gepickten Artikel ausgeliefert. Bitte prüfen Sie den Auftrag genauestens, bevor sie fortfahren. <p> </font> <BR> <BR>  Gutschriftswert: {0} <BR>",Math.Round(gutschriftWert, 2));
                messageTitle = "Auftrag teilweise gutgeschrieben";
            }

            // The title set with the matching case is used, and the dialog has width 600.
            if (!string.IsNullOrEmpty(message))
            {
                cylatroHtmlMessageControl oMsgControl = new cylatroHtmlMessageControl();
                oMsgControl.InitializeControl(
                message, messageTitle, "OK");
                fr.ShowDialog(oMsgControl, false, 600, false, ColorMode.Normal);
            }
        }

        /// <summary>
        /// Does nothing unless cylatroOptions.PickByLight is set. Otherwise it writes one active
        /// entry for each id from the shipping configuration, tied to this workstation's machine
        /// name.
        /// </summary>
        private void SetPickByLightWerbungsversand(Versandkonfiguration oVersandkonfiguration)
        {
            if (cylatroOptions.PickByLight)
            {
                var oVersandeinstellungenAvisos = oVersandkonfiguration.getPickByLightIds();

                // With no ids, nothing is cleared or written, so existing entries for this
                // workstation stay as they are.
                if (oVersandeinstellungenAvisos.Any())
                {
                    // Clearing for this machine name happens before the new entries are built and
                    // saved.
                    cylatroWmsbylightList.ClearAllReklameboxen(Environment.MachineName);

                    var oList = new cylatroWmsbylightList();

                    foreach (var cId in oVersandeinstellungenAvisos)
                    {
                        var oWmsbylight = new cylatroWmsbylight();

                        oWmsbylight.nTyp = cylatroWmsbylight.Typ.Versandkonfiguration;
                        oWmsbylight.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
                        oWmsbylight.kBenutzer = GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer;
                        // Local time, not UTC.
                        oWmsbylight.dZeitstempel = DateTime.Now;
                        oWmsbylight.nAktiv = 1;
                        oWmsbylight.cId = cId;
                        oWmsbylight.cArbeitsPlatz = Environment.MachineName;

                        oList.Add(oWmsbylight);
                    }

                    // The whole list is saved in one call after the loop.
                    oList.Save();
                }
            }
        }

        /// <summary>
        /// Returns true only after splitBestellungByPickliste succeeded. Every other path returns
        /// false, and eCheckArtikelError tells them apart: KeineFehler when packing may go on,
        /// SplittError codes for a cancel or refusal, UmbuchungsPlatzUngueltig for a failed stock
        /// move, LoeschungErfolgreich after stock was moved out. bAuftragSplitted true blocks a
        /// second split.
        /// </summary>
        private bool CheckIfSplitt(cylatroBestellung oBestellung, int kPickliste, out BestellungsPackListe.eCheckArtikelErrors eCheckArtikelError, bool bAuftragSplitted = false)
        {
            cylatroReserviertList oReservierteList = new cylatroReserviertList();

            // Fills the reserved rows of the order that are not on pick list kPickliste. An empty
            // list means nothing is missing, and the method ends with KeineFehler.
            oReservierteList.fillWithAnzahlNotInPl(oBestellung.kBestellung, kPickliste);

            // No-split mode: the warehouse forbids splitting on partial delivery, or the order has
            // a cJfoid value. The user can then only accept packing what is present, or stop.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWAKeinAuftragSplittBeiTeillief ||
                !string.IsNullOrEmpty(oBestellung.cJfoid))
            {
                if (oReservierteList.Count > 0)
                {
                    cylatroMissingArticleWindow oMissingArticle = new cylatroMissingArticleWindow(
                        oReservierteList,
                        oBestellung.cBestellNr, true, false);
                    fr.ShowDialog(oMissingArticle, true, 800, true, ColorMode.Normal);

                    // Teilliefern here means packing without a split, so the result is KeineFehler
                    // with false. Any other choice re-enables the article field and reports
                    // SplittErrorAuftragNichtVollInPL.
                    if (oMissingArticle.Ergebnis ==
                        cylatroMissingArticleWindow.Auswahlmoeglichkeiten.Teilliefern)
                    {
                        eCheckArtikelError = BestellungsPackListe.eCheckArtikelErrors.KeineFehler;
                        return false;
                    }

                    setFocusAndEnableArtikel();
                    eCheckArtikelError = BestellungsPackListe.eCheckArtikelErrors.SplittErrorAuftragNichtVollInPL;
                    return false;
                }
            }
            else if (oReservierteList.Count > 0)
            {
                // Wenn der Auftrag bereits gesplittet wurde, kann man ihn nicht nochmal splitten
                if (bAuftragSplitted)
                {
                    // An order that was already split is not split again. If its first invoice was
                    // emailed or printed (a date later than DateTime.MinValue), the code is
                    // SplittErrorAuftrHatRechnung. Otherwise it is SplittErrorKonfiOderStueckList.
                    cylatroRechnung oRechnung = cylatroRechnungList.FindByBestellung_kBestellung(oBestellung.kBestellung).FirstOrDefault();
                    if (oRechnung != null)
                    {
                        if (oRechnung.dEmailversandt > DateTime.MinValue ||
                            oRechnung.dDruckdatum > DateTime.MinValue)
                        {
                            eCheckArtikelError = BestellungsPackListe.eCheckArtikelErrors.SplittErrorAuftrHatRechnung;
                            return false;
                        }
                    }
                    eCheckArtikelError = BestellungsPackListe.eCheckArtikelErrors.SplittErrorKonfiOderStueckList;
                    return false;
                }

                // Stays true unless the first missing row belongs to a bill of materials or
                // carries a cIsUnique value, and the database check then refuses the split.
                bool bSplittErlaubt = true;

                // Only row [0] is inspected. Count is known to be above 0 in this branch, so that
                // row exists.
                if (oReservierteList[0].GetInt32OrDefault("kStueckliste", -1) > 0 || !string.IsNullOrWhiteSpace(oReservierteList[0].GetStringOrDefault("cIsUnique", null)))
                {
                    if (!cylatroBestellung.WMSKannBestellungTrotzStuecklistenGesplittetWerden(oBestellung.kBestellung, kPickliste))
                    {
                        // Bestellung teilweise kommissionieren ?
                        bSplittErlaubt = false;

                        cylatroMessageControl msgConFrage = new cylatroMessageControl();

                        // A Yes answer continues with bSplittErlaubt false, so the missing-article
                        // window is shown instead of an automatic split. Any other answer ends
                        // with SplittErrorKonfiOderStueckList.
                        msgConFrage.InitControl(
                            cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(202000203),
                            GlobalWMS.Instance.getFehlertext(202000204), null, null, "", "", "", false, false, null);

                        if (
                            fr.ShowDialog(msgConFrage, false, 250, true, ColorMode.Normal) !=
                            ModalDialogResult.Yes)
                            {
                            eCheckArtikelError = BestellungsPackListe.eCheckArtikelErrors.SplittErrorKonfiOderStueckList;
                                return false;
                            }
                    }
                }

                // Splitt
                cylatroWarenlagerplatz oWePlatz = GlobalWMS.Instance.WarenlagerPlatz_WE;

                // The goods-in slot is loaded only when its key is still 0. Its key decides
                // whether the window receives true for its last argument, and it is the target of
                // the stock moves under Ausbuchen.
                if (oWePlatz.kWarenLagerPlatz == 0)
                {
                    oWePlatz.fillWithWePlatz(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                }

                cylatroMissingArticleWindow.Auswahlmoeglichkeiten eErgebnis;
                // If partial delivery is allowed or this is the packing-table process, and
                // splitting is allowed, the method picks Teilliefern without asking. In every
                // other combination the missing-article window decides.
                if (oGlobalBestellungsPackListe.bTeillieferungErlaubt || IsPacktischProcess)
                {

                    if (bSplittErlaubt)
                    {
                        eErgebnis = cylatroMissingArticleWindow.Auswahlmoeglichkeiten.Teilliefern;
                    }
                    else
                    {
                        cylatroMissingArticleWindow oMissingArticle = new cylatroMissingArticleWindow(
                            oReservierteList,
                            oBestellung.cBestellNr, bSplittErlaubt, oWePlatz.kWarenLagerPlatz > 0);
                        fr.ShowDialog(oMissingArticle, true, 800, true, ColorMode.Normal);

                        eErgebnis = oMissingArticle.Ergebnis;
                    }
                }
                else
                {
                    cylatroMissingArticleWindow oMissingArticle = new cylatroMissingArticleWindow(
                        oReservierteList,
                        oBestellung.cBestellNr, bSplittErlaubt, oWePlatz.kWarenLagerPlatz > 0);
                    fr.ShowDialog(oMissingArticle, true, 800, true, ColorMode.Normal);

                    eErgebnis = oMissingArticle.Ergebnis;
                }

                // Any choice not listed here falls through to KeineFehler with false at the end of
                // the method.
                switch (eErgebnis)
                {
                    case cylatroMissingArticleWindow.Auswahlmoeglichkeiten.Teilliefern:

                        // A negative return value is treated as failure. Zero or more counts as
                        // success.
                        int tmpState = cylatroBestellung.splitBestellungByPickliste(
                            kPickliste,
                            oBestellung.kBestellung);

                        // On failure the same invoice test as for an already split order picks the
                        // error code.
                        if (tmpState < 0)
                        {
                            cylatroRechnung cylatroRgView = cylatroRechnungList
                                .FindByBestellung_kBestellung(oBestellung.kBestellung).FirstOrDefault();

                            if (cylatroRgView != null)
                            {
                                if (cylatroRgView.dEmailversandt > DateTime.MinValue ||
                                    cylatroRgView.dDruckdatum > DateTime.MinValue)
                                {
                                    eCheckArtikelError = BestellungsPackListe.eCheckArtikelErrors.SplittErrorAuftrHatRechnung;
                                    return false;
                                }
                            }
                            eCheckArtikelError = BestellungsPackListe.eCheckArtikelErrors.SplittErrorKonfiOderStueckList;
                            return false;
                        }
                        else
                        {
                            // Notification an Versandartservices, für neu angelegten Auftrag
                            if (cyteVo.cyteVo.somethingToDo(6, 7))
                            {
                                // Built from the order key and sent with NotifyArguments.Added,
                                // only when cyteVo.somethingToDo returns true for the same
                                // arguments.
                                cylatroAuftrag victim = new cylatroAuftrag(oBestellung.kBestellung);

                                cyteVo.cyteVo.NotifyReceiver(victim, 7, cyteVo.NotifyArguments.Added);
                            }

                            eCheckArtikelError = BestellungsPackListe.eCheckArtikelErrors.KeineFehler;
                            // The only path that returns true.
                            return true;
                        }

                    case cylatroMissingArticleWindow.Auswahlmoeglichkeiten.Abbruch:
                        // Wenn man abbricht muss man alle Felder wieder freigeben!!
                        setFocusAndEnableArtikel();
                        // The article field was re-enabled just above, so the user can keep
                        // scanning after cancelling.
                        eCheckArtikelError = BestellungsPackListe.eCheckArtikelErrors.SplittErrorAuftragNichtVollInPL;
                        return false;

                    // Works in two passes. First every goods-in row with a best-before date or
                    // batch is checked against the goods-in slot, and any rejection stops the
                    // method before anything changes. Then the pick list rows are deleted and each
                    // reserved quantity is moved.
                    case cylatroMissingArticleWindow.Auswahlmoeglichkeiten.Ausbuchen:

                        cylatroWarenlagereingangList lagereingangList = new cylatroWarenlagereingangList();

                        lagereingangList.fillByPicklisteAndAuftrag(kPickliste, oBestellung.kBestellung);

                        foreach (cylatroWarenlagereingang item in lagereingangList)
                        {
                            // Only rows with a best-before date or a batch number are checked. An
                            // unset date is passed as an empty string.
                            if (item.dMHD > DateTime.MinValue || !string.IsNullOrWhiteSpace(item.cChargenNr))
                            {
                                int tmpBuchung2 = cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(item.kArtikel,
                                    oWePlatz.kWarenLagerPlatz, item.cChargenNr, item.dMHD == DateTime.MinValue ? "" : item.dMHD.ToShortDateString());

                                // Here a positive result means the target slot is rejected. The
                                // stock move below uses the opposite sign, where a result of 0 or
                                // less means failure.
                                if (tmpBuchung2 > 0)
                                {
                                    ShowMessage(string.Format("Der WE Platz ist für den Artikel {0} mit Menge {1} nicht erlaubt.", (item as cylatroObject).GetStringOrDefault("cArtNr", null), item.fAnzahlAktuell), MessageType.Error, false);
                                    eCheckArtikelError = BestellungsPackListe.eCheckArtikelErrors.UmbuchungsPlatzUngueltig;
                                    return false;
                                }
                            }
                        }

                        // Runs only after every row passed the check above, and before any stock
                        // is moved.
                        prireTec.DB.executeCommandSQL(string.Format("DELETE FROM tPicklistePos where kBestellung = {0} AND kPickliste = {1}", oBestellung.kBestellung, kPickliste));

                        foreach (cylatroWarenlagereingang item in lagereingangList)
                        {
                            // Moves each row from its current slot to the goods-in slot. An unset
                            // best-before date is passed as null here, not as an empty string as
                            // in the check.
                            int tmpBuchung = WarenLagerBestandsBuchung.lagerPlatzUmlagern(
                                item.kWarenLagerPlatz, // Alter Lagerplatz
                                item.kArtikel,
                                oWePlatz.kWarenLagerPlatz,
                                item.GetDecimalOrDefault("ReservierteMenge", -1),
                                null,
                                item.cChargenNr,
                                (((item.dMHD) > DateTime.MinValue) ? item.dMHD.ToShortDateString() : null),
                                0,
                                0,
                                cylatroBuchungsartBase.Buchungsart.Aenderung_Artikel_Fuer_Picklisten,
                                0);

                            if (tmpBuchung <= 0)
                            {
                                ShowMessage(string.Format("Artikel {0} mit Menge {1} konnte nicht ausgebucht werden. Vorgang abgebrochen.", (item as cylatroObject).GetStringOrDefault("cArtNr", null), item.ReservierteMenge), MessageType.Error, false);
                                eCheckArtikelError = BestellungsPackListe.eCheckArtikelErrors.UmbuchungsPlatzUngueltig;
                                return false;
                            }
                        }
                        // Still returns false because the order was not split. ShowScanFehler
                        // shows this code as a success message.
                        eCheckArtikelError = BestellungsPackListe.eCheckArtikelErrors.LoeschungErfolgreich;
                        return false;
                }
            }
            // Reached when no reserved rows lie outside the pick list, when the no-split mode has
            // an empty list, or when the choice is not listed in the switch.
            eCheckArtikelError = BestellungsPackListe.eCheckArtikelErrors.KeineFehler;
            return false;
        }

        /// <summary>
        /// Maps each code to a message. Codes not listed, such as KeineFehler, show nothing. Every
        /// call, listed or not, ends by re-enabling and focusing the article field.
        /// </summary>
        private void ShowScanFehler(BestellungsPackListe.eCheckArtikelErrors eCheckArtikelErrors)
        {
            switch (eCheckArtikelErrors)
            {
                case BestellungsPackListe.eCheckArtikelErrors.WrongArtikel:
                    // WrongArtikel and MengeZuGroß pass the same text as both message arguments.
                    // The other cases pass an empty second text.
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000041),
                        GlobalWMS.Instance.getFehlertext(203000041)
                        , true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.MengeZuGroß:
                    {
                        showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000162),
                            GlobalWMS.Instance.getFehlertext(203000162)
                        , true, MessageType.Error, false);
                    }
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.BestWMSGesperrt:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000157),
                        ""
                        , true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.SplittErrorAuftrHatRechnung:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000699),
                        ""
                        , true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.SplittErrorAuftragNichtVollInPL:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000472),
                        ""
                        , true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.SplittErrorKonfiOderStueckList:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000476),
                        ""
                        , true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.ArtikelNichtEindeutig:
                    showMessageAndHistory("Die Eingabe konnte einen Artikel nicht eindeutig zugeordnet werden.",
                        ""
                        , true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.ArtikelNichtInPickliste:
                    showMessageAndHistory("Artikel in Pickliste nicht vorhanden.",
                        ""
                        , true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.KeineSerNoEingegeben:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000052),
                        ""
                        , true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.KeineChargeEingegeben:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000050),
                        ""
                        , true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.KeineMHDEingegeben:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000051),
                        ""
                        , true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.MHDUngültig:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000048),
                        ""
                        , true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.ChargeUngültig:
                    showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000047),
                        ""
                        , true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.ScanAlsMenge:
                    {
                        // The only case with MessageType.Warning and true as the last argument.
                        // Every other case passes false.
                        showMessageAndHistory(GlobalWMS.Instance.getFehlertext(203000713),
                            ""
                            , true, MessageType.Warning, true);
                    }
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.UmbuchungsPlatzUngueltig:
                        // Also the code for a failed stock move under Ausbuchen in CheckIfSplitt,
                        // not only for a rejected slot.
                        showMessageAndHistory("Auf diesen Platz kann aktuell aufgrund der MHD bzw. Charge nicht umgelagert werden.",
                        ""
                        , true, MessageType.Error, false);
                    break;

                case BestellungsPackListe.eCheckArtikelErrors.LoeschungErfolgreich:
                    // The only case shown as a success. It follows Ausbuchen in CheckIfSplitt.
                    showMessageAndHistory("Artikel erfolgreich umgelagert und von Pickliste gelöscht.",
                        ""
                        , true, MessageType.Success, false);
                    break;

                case BestellungsPackListe.eCheckArtikelErrors.BestellungNichtBezahlt:
                    // The order number is taken from the currently loaded packing list.
                    showMessageAndHistory(string.Format("Bestellung {0} ist nicht bezahlt und kann nicht verpackt werden.", oGlobalBestellungsPackListe.oBestellung.cBestellNr),
                        ""
                        , true, MessageType.Error, false);
                    break;

                case BestellungsPackListe.eCheckArtikelErrors.WrongArtikelPacktisch:
                    {
                        showMessageAndHistory("Artikel in Bestellung nicht gefunden. Freipositionen bitte nur per Knopf-Steuerung erfassen.",
                            "", true, MessageType.Error, false);
                    }
                    break;

                case BestellungsPackListe.eCheckArtikelErrors.UnbekannterFehlerBeimSplit:
                    showMessageAndHistory("Unbekannter Fehler beim Auftragssplit. Auftrag wurde gesplittet, kann aber nicht verpackt werden. Bitte an Admin wenden.",
                        ""
                        , true, MessageType.Error, false);
                    break;
                case BestellungsPackListe.eCheckArtikelErrors.StuecklistenKomponenteMitSerNoGefunden:
                    showMessageAndHistory("In der Stückliste befinden sich Artikel mit Seriennummern. Diese Stücklisten Komponenten müßen einzeln erfasst werden.",
                    ""
                    , true, MessageType.Error, false);
                    break;
            }
            // Runs after every case, including codes not handled by the switch.
            setFocusAndEnableArtikel();
        }

        /// <summary>
        /// Enables tbArtikel before focusing it, because a disabled WPF element cannot receive
        /// keyboard focus.
        /// </summary>
        private void setFocusAndEnableArtikel()
        {
            tbArtikel.IsEnabled = true;
            tbArtikel.SetFocus();
        }
    }
}
