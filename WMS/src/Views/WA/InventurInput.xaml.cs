/*
 * Runs the shipping step for one order from the warehouse view. bucheBestand groups the pick
 * positions in NdPKb5CK79 into stock entries with serial numbers and books stock against the
 * order's delivery note. It then builds one shipment per package from AVKKmypL7B(), saves the
 * order, creates an invoice if needed, prints labels and sends the delivery note to the pack
 * station. Progress text and dialogs go through Dispatcher.Invoke. pruefeBestellung checks, from
 * session settings, whether an order's remark or shipping info needs attention, and the two load
 * methods refill the pick list views.
 */
using melveFen.Classes.Serien;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.Exceptions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using WMS.Controls;
using WMS.Controls.Views;
using WMS.Core;
using WMS.Core.Controller;
using WMS.Core.Hilfsklassen;
using WMS.Core.Utilities;
using WMS.Views.WA;
using Exception = System.Exception;
using MessageBox = System.Windows.MessageBox;
using WMS.Views.Configuration;
using WMS.Modals;
using melveFen;
using melveFen.Classes.solsaTecEx;
using melveFen.Classes.Versand.Versandkonfiguration;
using System.Data.SqlTypes;

namespace WMS.Views.WA
{
    /// <summary>
    /// Interaktionslogik für EazyShipping.xaml
    /// </summary>
    public partial class EazyShipping : ModalUserControl, INotifyPropertyChanged
    {
        private bool pruefeBestellung(int kBestellung)
        {
            // If neither check setting is 1, it returns false straight away, so the order is never
            // loaded.
            if (AufgabenSession.getActive().getSetting(AufgabenSettings.eazyShippingAnmerkungPruefen) != 1
                && AufgabenSession.getActive().getSetting(AufgabenSettings.eazyShippingVersandInfoPruefen) != 1)
            {
                return false;
            }

            cylatroBestellung oBestellung = new cylatroBestellung();
            oBestellung.Load(kBestellung);

            // The remark is checked first. A non-empty remark with its check enabled returns true
            // whatever the shipping info holds.
            if (!string.IsNullOrEmpty(oBestellung.cAnmerkung)
                && AufgabenSession.getActive().getSetting(AufgabenSettings.eazyShippingAnmerkungPruefen) == 1)
            {
                return true;
            }

            // Example: the remark check is on but the remark is empty, and the shipping info check
            // is on with non-empty info, so the result is true.
            return !string.IsNullOrEmpty(oBestellung.cVersandInfo)
                && AufgabenSession.getActive().getSetting(AufgabenSettings.eazyShippingVersandInfoPruefen) == 1;
        }

        private void ladePickliste()
        {
            cylatroPicklisteList lPicklistenList = new cylatroPicklisteList();
            // Fills lvPicklisten with the pick lists selected from the active working database,
            // under the localized "all open pick lists" caption, sorted ascending.
            lvPicklisten.Initialize(lPicklistenList.Select(AufgabenSession.getActive().getSetting(AufgabenSettings.actArbeits_DB), true), GlobalWMS.getResourceManager().GetString(@"stringAlleOffenenPicklisten"), 120, true, ListSortDirection.Ascending);
        }

        private void showProgress(int nPercent, string cText)
        {
            // Only the text of pbText is set, and only while vVerpackstatus is Visible, so
            // progress calls are silent when the packing status panel is hidden.
            if (vVerpackstatus != Visibility.Visible)
            {
                return;
            }

            // Invoke runs synchronously on the UI thread, so the caller waits until the text is
            // set.
            this.Dispatcher.Invoke(new Action(() =>
            {
                pbText.Text = cText;
            }));
        }

        private void bucheBestand(int kBestellung, cylatroWarenlagereingangList lWarenlagereingangList)
        {
            // Step markers collected here are added to the error message in the catch, showing how
            // far processing got.
            List<string> lDebugListe = new List<string>();
            try
            {
                List<LagerArtikelInhalt> oLagerArtikelinhaltlist = new List<LagerArtikelInhalt>();

                showProgress(10, GlobalWMS.getResourceManager().GetString(@"stringVersandvorbereiten"));
                foreach (cylatroPicklistepos oPicklistepos in NdPKb5CK79)
                {
                    // Positions with kArtikel 0 are skipped and never reach stock booking.
                    if (oPicklistepos.kArtikel != 0)
                    {
                        bool bOhneCharge = false;
                        // When an entry for the same picking location with nLagerbestand <= 0
                        // already exists, this position's serial numbers are added to it and no
                        // new entry is created.
                        foreach (LagerArtikelInhalt item in oLagerArtikelinhaltlist.Where(o => o.iKommiLagerPlatz == oPicklistepos.kKommiLagerPlatz && o.nLagerbestand <= 0))
                        {
                            // Serials are '#'-separated with empty parts dropped, for example
                            // "A##B" gives A and B.
                            string[] cTempSN = oPicklistepos.cSeriennummern.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string item2 in cTempSN)
                            {
                                item.lSeriennummern.Add(item2);
                            }
                            bOhneCharge = true;
                        }

                        // No matching entry was found, so a new one is added with the position's
                        // prefix, article and serial numbers.
                        if (!bOhneCharge)
                        {
                            string[] cTempSN = oPicklistepos.cSeriennummern.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                            List<string> lTempSN = cTempSN.ToList();
                            oLagerArtikelinhaltlist.Add(new LagerArtikelInhalt(oPicklistepos.getPrefix(false), oPicklistepos.kArtikel, lTempSN));
                        }
                    }
                }
                lDebugListe.Add("Lagerartikel ermittelt");
                showProgress(20, GlobalWMS.getResourceManager().GetString(@"stringAktualisiereDatenbankbestand"));
                Versand_Controller oVersand_Controller = new Versand_Controller();

                // Loads the delivery note for the order from the active working database. Its
                // positions, loaded next, are what bucheBestaende books against.
                cylatroLieferschein lLieferschein = (cylatroLieferschein)cylatroDBHelper.LoadWhere(typeof(cylatroLieferschein),
                    eWarenfluss.frVersandLoadLieferschein, kBestellung,
                    AufgabenSession.getActive().getSetting(AufgabenSettings.actArbeits_DB));

                cylatroLieferscheinposList lLieferscheinposList = (cylatroLieferscheinposList)lLieferschein.GetKinder(typeof(cylatroLieferscheinposList),
                    eWarenfluss.frVersandLoadLieferscheinpos,
                    AufgabenSession.getActive().getSetting(AufgabenSettings.actArbeits_DB));

                // Reads the first element of lWarenlagereingangList and its dEingelagert value. An
                // empty list or a null date throws here, and the outer catch reports it.
                showProgress(40, "Lade Bestände neu für: " + ((cylatroWarenlagereingang)lWarenlagereingangList[0]).dEingelagert.Value.ToShortDateString());

                // pbText is passed in so the controller can write its own progress text while
                // booking.
                oVersand_Controller.bucheBestaende(lWarenlagereingangList, lLieferscheinposList, oLagerArtikelinhaltlist, pbText);

                showProgress(75, GlobalWMS.getResourceManager().GetString(@"stringBuchungsparameterLaden"));

                string cBestellNr = (string)lWarenlagereingangList[0].GetType().GetProperty(@"cBestellNr").GetValue(lWarenlagereingangList[0], null);

                cylatroVersandart oVersandart = new cylatroVersandart();

                // With no packages and the abort setting at 1, the handler runs on the UI thread
                // with null arguments and no shipment is created. In every other case processing
                // continues, even with zero packages.
                if (!AVKKmypL7B().Any() && AufgabenSession.getActive().getSetting(AufgabenSettings.eazyShippingOhnePaketAbbrechen) == 1)
                {
                    this.Dispatcher.Invoke(new Action(() => messageBoxYesNoControl_actPrintStundliste_Answered(null, null)));
                }
                else
                {
                    // The package count is stored in FkwKoHTEMY and used below as the divisor for
                    // the per-package duration.
                    FkwKoHTEMY = AVKKmypL7B().Count();
                    ObservableCollection<PaketeInfo> lPaketeListe2 = new ObservableCollection<PaketeInfo>(AVKKmypL7B());
                    cylatroVersandList oVersandList = new cylatroVersandList();

                    lDebugListe.Add("Anzahl Packstücke: " + lPaketeListe2.Count());
                    double nVsdGewicht = 0;
                    int dVsdDauer;
                    foreach (PaketeInfo item in lPaketeListe2)
                    {
                        // Time since pEQKTAtgmt is split evenly over the packages, for example 95
                        // seconds over 3 packages gives (int)31.67 = 31 seconds each.
                        TimeSpan zeitDif = ((DateTime.Now) - pEQKTAtgmt);
                        dVsdDauer = (int)((double)zeitDif.TotalSeconds / FkwKoHTEMY);
                        // txtMaße is parsed as the weight. On a failed parse TryParse sets it to
                        // 0, and that 0 is passed on.
                        double.TryParse(item.txtMaße, out nVsdGewicht);
                        item.lPacken = Versand_Controller.erstelleVersand(lLieferschein, item.oVersandart, nVsdGewicht, dVsdDauer);
                        oVersandList.Add(item.lPacken);
                    }

                    IEnumerable<cylatroVersandart> lVersandartEnum = lPaketeListe2.Select(o => o.oVersandart).Distinct();

                    lLieferschein.GetKinder(oVersandList);

                    cylatroBestellung oBestellung = oBestellung = new cylatroBestellung((long)kBestellung);
                    // The transfer and payment dates are both set to the current time before
                    // saving.
                    oBestellung.dTransfer = DateTime.Now;
                    oBestellung.dBezahlt = DateTime.Now;

                    // The order's kVersandArt is set only when all packages share exactly one
                    // shipping method. Otherwise oVersandart stays the empty object created above
                    // and is sent to the pack station that way.
                    if (lVersandartEnum.Count() == 1)
                    {
                        oVersandart = lVersandartEnum.ElementAt(0);
                        oBestellung.kVersandArt = oVersandart.kVersandArt;
                    }

                    oBestellung.Save(false,AufgabenSession.getActive().getSetting(AufgabenSettings.actArbeits_DB));

                    // An invoice is created only when the saved order has a key and no invoice
                    // yet, so repeated runs do not create a second one.
                    if (oBestellung.kBestellung > 0 && oBestellung.kRechnung == 0)
                    {
                        int kRechnung = 0;
                        cylatroRechnungEx oRechnung = new cylatroRechnungEx();
                        oRechnung.ErstelleRechnung((int)oBestellung.kBestellung, ref kRechnung, "");
                    }

                    showProgress(80, "Packstücke für den Versand erstellen");

                    lDebugListe.Add("Export Versandabwicklung");
                    ExportTransfer_Controller oExportTransfer_Controller = new ExportTransfer_Controller();
                    oExportTransfer_Controller.setzeLieferung(lLieferschein);

                    showProgress(85, GlobalWMS.getResourceManager().GetString(@"stringAnPackstationSenden"));

                    Versandkonfiguration oVersandkonfiguration = new Versandkonfiguration(lLieferschein, AufgabenSession.getActive().getSetting(AufgabenSettings.actArbeits_DB));
                    lDebugListe.Add("Etiketten drucken");
                    // A missing print template does not stop shipping. SF1K20c89w is run on the UI
                    // thread and the steps after it still execute.
                    try
                    {
                        oVersandkonfiguration.druckeVersand((AufgabenSession.getActive().getSetting(AufgabenSettings.blnLWZunVersandhinzufuegen) ? friendlyNames.AufgabenAllgemein.LWZunVersandhinzufuegen : ""), false, (AufgabenSession.getActive().getSetting(AufgabenSettings.blnLieferscheinpositionenanVsdanhaengen) ? friendlyNames.AufgabenAllgemein.LieferscheinpositionenanVsdanhaengen : ""));
                    }
                    catch (VorlageNichtGefundenException)
                    {
                        this.Dispatcher.Invoke(new Action(SF1K20c89w));
                    }
                    ((GlobalWMS)GlobalWMS.getGlobalWMS()).VersandSpeicher.Add(new VersandSpeicher(AufgabenSession.getActive().getSetting(AufgabenSettings.actArbeits_DB), lLieferschein));

                    // The shipping documents are printed only when the version setting is not 1.
                    // Any hints returned are shown with "#br#" and "<<br>>" turned into line
                    // breaks.
                    if (AufgabenSession.getActive().getSetting(AufgabenSettings.eazyShippingVersion) != 1)
                    {
                        string cVersandhinweise = (string)oVersandkonfiguration.PrintVersandDocumentsByModus(true, false);
                        if (!string.IsNullOrEmpty(cVersandhinweise))
                        {
                            this.Dispatcher.Invoke(new Action(() =>
                            {
                                MessageBox.Show(cVersandhinweise.Replace("#br#", Environment.NewLine).Replace("<<br>>", Environment.NewLine));
                            }));
                        }
                    }

                    showProgress(90, GlobalWMS.getResourceManager().GetString(@"stringVersandvorbereiten"));
                    // Both pick list views are reloaded on the UI thread so they show the state
                    // after booking.
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        ladePickliste();
                        ladePicklistenpositionen();
                    }));

                    Packstation_Controller oPackstation_Controller = new Packstation_Controller();
                    lDebugListe.Add("An Packstation senden");
                    oPackstation_Controller.sendeLieferschein(lLieferschein, oVersandart);

                    showProgress(95, GlobalWMS.getResourceManager().GetString(@"stringPackstueckeVorbereitet"));
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above ends here and shows the exception message
                // together with the step markers, for example "Lagerartikel ermittelt".
                this.Dispatcher.Invoke(new Action(() =>
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + string.Join(Environment.NewLine, lDebugListe));
                }));
            }
        }

        private void ladePicklistenpositionen()
        {
            cylatroPicklisteposList oPicklisteposList = new cylatroPicklisteposList();
            // The pick list key comes from tbPickliste via ToInt. Whether only open positions are
            // loaded follows the bNurOffene value read from d2KKeZVZbl.
            oPicklisteposList.Select(tbPickliste.Text.ToInt(), Convert.ToBoolean(d2KKeZVZbl.GetValue("bNurOffene")));
            lvPickpos.ItemsSource = oPicklisteposList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool hatPicklistePositionen(long kPickliste)
        {
            cylatroPicklisteposList Req = new cylatroPicklisteposList();

            // Selects the positions of kPickliste with true as the second argument, and returns
            // whether at least one was found.
            Req.Select(kPickliste, true);
            return Req.lObject.Count() > 0;
        }
    }
}
