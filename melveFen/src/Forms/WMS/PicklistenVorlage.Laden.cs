/*
 * Loads a saved picklist template into the editor form. It creates a template object, fills it by
 * key and keeps it in jPicklistevorlage. It then copies the template's flags, numeric ranges and
 * combobox values into the controls. Each multi-value filter is stored as a semicolon-separated
 * string. For each filter, the method splits the string, finds rows with matching keys in that
 * filter's grid, and on the first match switches the filter to its restricted mode, clears the
 * grid's checks and makes sure the filter's tab page is shown. Box selections come from a separate
 * list looked up by the template key.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using prireTec.classes.solsaTec;
using prireTec;

namespace melveFen.Forms.WMS
{
    public partial class PicklistenVorlage : cylatroForm
    {
        #region Methods

        
        /// <summary>
        /// Keys are matched only against rows already in each grid's DataObjectList, so a grid that
        /// is still empty leaves its filter in the unrestricted state. LoadFirmen is the only grid
        /// loader called here, just before the company keys are matched.
        /// </summary>
        private void LoadPicklistevorlage(int kPicklistevorlage)
        {
            // A new object replaces any earlier one in jPicklistevorlage, and every later step
            // reads from that field. fillFromDB is called with the key passed to this method.
            this.jPicklistevorlage = new cylatroPicklistevorlage();
            this.jPicklistevorlage.fillFromDB(kPicklistevorlage);

            
            // SetEinArtikelPickliste runs before any control is filled, so the assignments below
            // are applied after whatever it changes.
            if (this.jPicklistevorlage.nEinArtikelPickliste == 1)
            {
                SetEinArtikelPickliste();
            }

            // A warehouse already set on the form wins over the template's own. With jWarenlager
            // holding key 4 and the template holding 2, key 4 is selected.
            this.cboWarenlager.SelectByValue(this.jWarenlager != null ? this.jWarenlager.kWarenLager : this.jPicklistevorlage.kWarenlager);

            // The commit handler is called directly with null sender and null args, so that its
            // logic also runs for this programmatic selection. The handler must therefore cope
            // with both being null.
            this.cboWarenlager_SelectionChangeCommitted(null, null);
            this.txtName.Text = this.jPicklistevorlage.cName;
            this.txtKommentar.Text = this.jPicklistevorlage.cKommentar;

            // Direct packing is only shown as checked for single-article templates. A template
            // with nDirektVerpacken = 1 but nEinArtikelPickliste = 0 loads unchecked.
            this.chkDirektVerpacken.Checked = this.jPicklistevorlage.nDirektVerpacken == 1 && this.jPicklistevorlage.nEinArtikelPickliste == 1;
            // A stored count of 0 means the order-count limit is off. In that case the numeric
            // control is not written and keeps whatever value it had before.
            this.chkAnzahlBestellungen.Checked = this.jPicklistevorlage.nAnzahlBestellungen != 0;
            if (this.chkAnzahlBestellungen.Checked)
            {
                this.nudAnzahlBestellungen.Value = this.jPicklistevorlage.nAnzahlBestellungen;
            }
            // The NumericUpDown Value setter throws ArgumentOutOfRangeException for values outside
            // the control's Minimum and Maximum, so stored values must fit the configured ranges.
            this.nudAnzahlArtikelAuftragMin.Value = this.jPicklistevorlage.nAnzahlArtikelAuftragMin;
            this.nudAnzahlArtikelAuftragMax.Value = this.jPicklistevorlage.nAnzahlArtikelAuftragMax;

            this.chkNichtBezahltAutomatischAufVorkommi.Checked = this.jPicklistevorlage.nNichtBezahltAutomatischAufVorkommi == 1;
            this.chkNichtBezahltVorkommissionieren.Checked = this.jPicklistevorlage.nNichtBezahltVorkommissionieren == 1;
            this.chkBoxenNurGanzeStuecklisten.Checked = this.jPicklistevorlage.nBoxenNurGanzeStuecklistenAufPL == 1;
            this.chkPlatzPrioBeruecksichtigen.Checked = this.jPicklistevorlage.nPlatzPrioBeruecksichtigen == 1;

            // The mobile-app box is checked only when the template is a mobile-app template and
            // not a mobile packing table. The pair 1/1 loads unchecked.
            this.chkMobileApp.Checked = this.jPicklistevorlage.nMobileAppPicklistenVorlage == 1 && this.jPicklistevorlage.nMobilerPacktisch == 0;

            this.chkWEPlatzReservieren.Checked = this.jPicklistevorlage.nWEPlatzReservieren == 1;
            this.chkRetourenplatzReservieren.Checked = this.jPicklistevorlage.nRetourenplatzReservieren == 1;
            this.chkSortenrein.Checked = this.jPicklistevorlage.nSortenrein == 1;
            this.chkStuecklisteVonGleichenPlatz.Checked = this.jPicklistevorlage.nStuecklisteVonGleichenPlatz == 1;
            this.chkStuecklisteNurWennAlleAufPlatz.Checked = this.jPicklistevorlage.nStuecklisteNurWennAlleAufPlatz == 1;
            this.chkLadenlokalEinbeziehen.Checked = this.jPicklistevorlage.nLadenlokalEinbeziehen == 1;
            
            this.nudBoxenVon.Value = this.jPicklistevorlage.nBoxenVon;
            this.nudBoxenBis.Value = this.jPicklistevorlage.nBoxenBis;
            this.nudMaxAnzahlArtikel.Value = this.jPicklistevorlage.nMaxAnzahlArtikel;
            // The checkbox is derived from the value just written instead of a stored flag. Both 0
            // and 999999 count as no limit, so a stored 250 checks it and 999999 leaves it
            // unchecked.
            this.chkMaxAnzahlArtikel.Checked = (this.nudMaxAnzahlArtikel.Value != 0 && this.nudMaxAnzahlArtikel.Value != 999999);
            this.chkAngebrocheneBoxenVervollstaendigen.Checked = this.jPicklistevorlage.nAngebrocheneBoxenImmerVervollstaendigen == 1;
            
            // This runs after the checkbox and numeric states above are set, so it works on the
            // loaded values rather than the previous ones.
            this.UpdateControlStates();

            this.cboSortierung.SelectByValue(this.jPicklistevorlage.nSortierung);
            // The template's enum-like fields are cast to int because SelectByValue is given the
            // plain numeric value here.
            this.cboAuftragsArt.SelectByValue((int)this.jPicklistevorlage.nAuftragsArt);
            this.cboMHDHandling.SelectByValue((int)this.jPicklistevorlage.nMHDHandling);
            // UpdateMhdHandling runs only when the first entry ends up selected and MHD handling
            // is not allowed for this form.
            if (this.cboMHDHandling.SelectedIndex == 0 && !this.bMhdHandlingErlaubt)
            {
                this.UpdateMhdHandling();
            }

            this.nudGewichtVon.Value = (decimal)this.jPicklistevorlage.fGewichtVon;
            this.nudGewichtBis.Value = (decimal)this.jPicklistevorlage.fGewichtBis;
            // The weight filter counts as active when either bound is positive. The upper bound is
            // read back from the control after assignment, not from the template.
            this.chkGewicht.Checked = this.jPicklistevorlage.fGewichtVon > 0d || this.nudGewichtBis.Value > 0;
            this.nudAuftragsVolumenVon.Value = (decimal)this.jPicklistevorlage.nAuftragsVolumenVon;
            this.nudAuftragsVolumenBis.Value = (decimal)this.jPicklistevorlage.nAuftragsVolumenBis;
            // Unlike weight and price, both volume bounds are tested on the template values. A
            // template with 0 and 0 leaves the volume filter off.
            this.chkAuftragsVolumen.Checked = this.jPicklistevorlage.nAuftragsVolumenVon > 0 || this.jPicklistevorlage.nAuftragsVolumenBis > 0;
            this.chkOhneVolumenAusschliessen.Checked = this.jPicklistevorlage.nOhneVolumenAusschliessen > 0;

            this.nudPreisAuftragMax.Value = (decimal)this.jPicklistevorlage.fPreisAuftragMax;
            this.nudPreisAuftragMin.Value = (decimal)this.jPicklistevorlage.fPreisAuftragMin;
            // The min bound is tested on the template and the max bound on the control, so a
            // stored 0 to 50 checks the price filter.
            this.chkPreisAuftrag.Checked = this.jPicklistevorlage.fPreisAuftragMin > 0 || this.nudPreisAuftragMax.Value > 0;

            // A stored upper bound of 0 is shown as 9999. The checkbox and the Enabled state both
            // use the raw stored values. For Von 5 and Bis 0, the box shows 9999, the filter is
            // checked, yet both fields are disabled because Bis is not above 0.
            this.nudArtikelBreiteBis.Value = (decimal)(this.jPicklistevorlage.nArtikelBreiteBis == 0 ? 9999 : this.jPicklistevorlage.nArtikelBreiteBis);
            this.nudArtikelBreiteVon.Value = (decimal)this.jPicklistevorlage.nArtikelBreiteVon;
            this.chkArtikelBreite.Checked = this.jPicklistevorlage.nArtikelBreiteVon > 0 || this.jPicklistevorlage.nArtikelBreiteBis > 0;
            this.nudArtikelBreiteVon.Enabled = this.nudArtikelBreiteBis.Enabled = (this.jPicklistevorlage.nArtikelBreiteBis > 0);

            // Height uses the same rules as width: Bis 0 is shown as 9999, the filter is checked
            // if either raw bound is positive, and the fields are enabled only when the raw Bis is
            // positive.
            this.nudArtikelHoeheBis.Value = (decimal)(this.jPicklistevorlage.nArtikelHoeheBis == 0 ? 9999 : this.jPicklistevorlage.nArtikelHoeheBis);
            this.nudArtikelHoeheVon.Value = (decimal)this.jPicklistevorlage.nArtikelHoeheVon;
            this.chkArtikelHoehe.Checked = this.jPicklistevorlage.nArtikelHoeheVon > 0 || this.jPicklistevorlage.nArtikelHoeheBis > 0;
            this.nudArtikelHoeheVon.Enabled = this.nudArtikelHoeheBis.Enabled = (this.jPicklistevorlage.nArtikelHoeheBis > 0);

            // Length follows the same 0-to-9999 display and enable rules as width and height.
            this.nudArtikelLaengeBis.Value = (decimal)(this.jPicklistevorlage.nArtikelLaengeBis == 0 ? 9999 : this.jPicklistevorlage.nArtikelLaengeBis);
            this.nudArtikelLaengeVon.Value = (decimal)this.jPicklistevorlage.nArtikelLaengeVon;
            this.chkArtikelLaenge.Checked = this.jPicklistevorlage.nArtikelLaengeVon > 0 || this.jPicklistevorlage.nArtikelLaengeBis > 0;
            this.nudArtikelLaengeVon.Enabled = this.nudArtikelLaengeBis.Enabled = (this.jPicklistevorlage.nArtikelLaengeBis > 0);

            this.SetMhdMinHaltbarkeit(this.jPicklistevorlage.nMHDMinHaltbarkeit);

            // Appending ";" to a non-empty list makes every token end with a separator, so IndexOf
            // always finds one. For example, "3;7" becomes "3;7;", yields "3" and then "7", and
            // leaves "", which ends the loop. An empty list skips the loop entirely.
            var liWg = this.jPicklistevorlage.cWarengruppen.Length > 0 ? this.jPicklistevorlage.cWarengruppen + ";" : this.jPicklistevorlage.cWarengruppen;
            while (liWg.Length > 0)   
            {
                // The token is the text before the first separator. The remainder after it is fed
                // into the next iteration.
                var cWg = liWg.Substring(0, liWg.IndexOf(";"));
                liWg = liWg.Substring(liWg.IndexOf(";") + 1);
                // Tokens that are not integers are skipped. This includes empty tokens from
                // doubled separators, such as the middle one in "3;;7".
                if (Int32.TryParse(cWg, out var kWg))
                {
                    foreach (cylatroObject objWg in this.dgoWarengruppen.DataObjectList)
                    {
                        // Rows without a kWarengruppe value read as -1, so they never match a
                        // parsed key unless the stored list itself contains -1.
                        if (objWg.GetInt32OrDefault("kWarengruppe", -1) == kWg)
                        {
                            // Only the first matching key switches to the restricted mode and
                            // clears the grid. Later matches see the radio already checked and
                            // just add their own row, so earlier checks are kept.
                            if (!this.rbWarengruppen.Checked)
                            {
                                this.rbWarengruppen.Checked = true;
                                this.dgoWarengruppen.UncheckAll();

                                // The tab page is added only if missing, so repeated loads never
                                // add it twice. Add appends it at the end of the tab strip.
                                if (!this.tctrlMain.TabPages.Contains(this.tpgWarengruppen))
                                    this.tctrlMain.TabPages.Add(this.tpgWarengruppen);
                            }
                            objWg.Checked = true;
                            // Each key checks at most one row. A key listed twice just checks the
                            // same row again.
                            break;
                        }
                    }
                }
            }
            this.chkAlleOhneWarengruppe.Checked = this.jPicklistevorlage.nAlleOhneWarengruppe == 1;

            // The "all without product group" flag alone also forces the restricted mode. In that
            // case the grid stays fully unchecked because no key matched.
            if (!this.rbWarengruppen.Checked && this.chkAlleOhneWarengruppe.Checked)
            {
                this.rbWarengruppen.Checked = true;
                this.dgoWarengruppen.UncheckAll();

                if (!this.tctrlMain.TabPages.Contains(this.tpgWarengruppen))
                    this.tctrlMain.TabPages.Add(this.tpgWarengruppen);
            }

            // Check states were set on the data objects directly, so the grid is refreshed and its
            // overlaid controls are repositioned afterwards.
            this.dgoWarengruppen.Refresh();
            this.dgoWarengruppen.RepositionOverlayingControls();

            // Any value other than 1, including 0, selects the "only contains" option.
            if (this.jPicklistevorlage.nEnthaeltArtAusWarengruppe == 1)
            {
                this.rbWarengruppeEnthaelt.Checked = true;
            }
            else
            {
                this.rbWarengruppeNurEnthaelt.Checked = true;
            }

            // 1 selects "contains", 2 selects "only contains", and every other value, including 0,
            // selects "ignore".
            if (this.jPicklistevorlage.nEnthaeltArtAusEigeneFelder == 1)
                this.rbEigeneFelderEnthaelt.Checked = true;
            else if (this.jPicklistevorlage.nEnthaeltArtAusEigeneFelder == 2)
                this.rbEigeneFelderNurEnthaelt.Checked = true;
            else
                this.rbEigeneFelderIgnorieren.Checked = true;

            // The article-state filter uses the same 1/2/other mapping as the custom fields above.
            if (this.jPicklistevorlage.nEnthaeltArtArtikelZustand == 1)
            {
                this.rbArtikelZustandEnthaelt.Checked = true;
            }
            else if (this.jPicklistevorlage.nEnthaeltArtArtikelZustand == 2)
            {
                this.rbArtikelZustandNurEnthaelt.Checked = true;
            }
            else
            {
                this.rbArtikelZustandIgnorieren.Checked = true;
            }

            // Both lists feed the single dgoShops grid. cPlattformen is parsed into liShops and
            // cShops into liSubShops, and the two loops differ only in the nIstPlattform value
            // they require.
            var liShops = this.jPicklistevorlage.cPlattformen.Length > 0 ? this.jPicklistevorlage.cPlattformen + ";" : this.jPicklistevorlage.cPlattformen;
            var liSubShops = this.jPicklistevorlage.cShops.Length > 0 ? this.jPicklistevorlage.cShops + ";" : this.jPicklistevorlage.cShops;

            // Keys from cShops match only rows whose nIstPlattform is 1. Rows missing the field
            // read as -1 and never match.
            while (liSubShops.Length > 0) // Shops
            {
                var cShop = liSubShops.Substring(0, liSubShops.IndexOf(";"));
                liSubShops = liSubShops.Substring(liSubShops.IndexOf(";") + 1);
                if (Int32.TryParse(cShop, out var kShop))
                {
                    foreach (cylatroObject objShop in this.dgoShops.DataObjectList)
                    {
                        if (objShop.GetInt32OrDefault("kShop", -1) == kShop && objShop.GetInt32OrDefault("nIstPlattform", -1) == 1)
                        {
                            // Both loops share rbSubShops, so only the first loop that finds a
                            // match clears the grid. The second loop keeps the checks the first
                            // one set.
                            if (!this.rbSubShops.Checked)
                            {
                                this.rbSubShops.Checked = true;
                                this.dgoShops.UncheckAll();

                                if (!this.tctrlMain.TabPages.Contains(this.tpgSubShops))
                                    this.tctrlMain.TabPages.Add(this.tpgSubShops);
                            }
                            objShop.Checked = true;
                            break;
                        }
                    }
                }
            }

            // Keys from cPlattformen match only rows whose nIstPlattform is 0. The same key can
            // therefore check a different row here than in the loop above.
            while (liShops.Length > 0) // Plattformen
            {
                var cShop = liShops.Substring(0, liShops.IndexOf(";"));
                liShops = liShops.Substring(liShops.IndexOf(";") + 1);
                if (Int32.TryParse(cShop, out var kShop))
                {
                    foreach (cylatroObject objShop in this.dgoShops.DataObjectList)
                    {
                        if (objShop.GetInt32OrDefault("kShop", -1) == kShop && objShop.GetInt32OrDefault("nIstPlattform", -1) == 0)
                        {
                            if (!this.rbSubShops.Checked)
                            {
                                this.rbSubShops.Checked = true;
                                this.dgoShops.UncheckAll();

                                if (!this.tctrlMain.TabPages.Contains(this.tpgSubShops))
                                    this.tctrlMain.TabPages.Add(this.tpgSubShops);
                            }
                            objShop.Checked = true;
                            break;
                        }
                    }
                }
            }

            this.dgoShops.Refresh();
            this.dgoShops.RepositionOverlayingControls();


            var liVersandarten = this.jPicklistevorlage.cVersandartNr.Length > 0 ? this.jPicklistevorlage.cVersandartNr + ";" : this.jPicklistevorlage.cVersandartNr;

            // bVd records whether at least one matched shipping method has a cVersandartDefinsuche
            // value other than "-1".
            var bVd = false;
            while (liVersandarten.Length > 0)   
            {
                var cVersandart = liVersandarten.Substring(0, liVersandarten.IndexOf(";"));
                liVersandarten = liVersandarten.Substring(liVersandarten.IndexOf(";") + 1);
                if (Int32.TryParse(cVersandart, out var kVersandart))
                {
                    foreach (cylatroObject objVd in this.dgoVersandarten.DataObjectList)
                    {
                        if (objVd.GetInt32OrDefault("kVersandart", -1) == kVersandart)
                        {
                            if (!this.rbVersandarten.Checked)
                            {
                                this.rbVersandarten.Checked = true;
                                this.dgoVersandarten.UncheckAll();

                                if (!this.tctrlMain.TabPages.Contains(this.tpgVersandarten))
                                    this.tctrlMain.TabPages.Add(this.tpgVersandarten);
                            }

                            // A missing value comes back as null, and null is not equal to "-1",
                            // so such a row also sets bVd.
                            if (objVd.GetStringOrDefault("cVersandartDefinsuche", null) != "-1" && !bVd)
                            {
                                bVd = true;
                            }
                            objVd.Checked = true;
                            break;
                        }
                    }
                }
            }

            this.chkVersandartDefinsuche.Checked = bVd;
            // UpdateVersandartDefinsuche is called only when no matched shipping method set bVd,
            // including when the list was empty.
            if (!bVd)
            {
                this.UpdateVersandartDefinsuche();
            }

            this.chkNurAusgewaehlteVersandarten.Checked = this.jPicklistevorlage.nNurAusgewaehlteVersandartenAnzeigen == 1;
            this.chkAlleOhneVersandart.Checked = this.jPicklistevorlage.nAlleOhneVersandart == 1;

            // As with product groups, the "all without shipping method" flag forces the restricted
            // mode even when no keys matched.
            if (!this.rbVersandarten.Checked && this.chkAlleOhneVersandart.Checked)
            {
                this.rbVersandarten.Checked = true;
                this.dgoVersandarten.UncheckAll();

                if (!this.tctrlMain.TabPages.Contains(this.tpgVersandarten))
                    this.tctrlMain.TabPages.Add(this.tpgVersandarten);
            }

            this.dgoVersandarten.Refresh();
            this.dgoVersandarten.RepositionOverlayingControls();

            // LoadFirmen runs right before the company keys are matched against dgoFirmen's rows.
            this.LoadFirmen();
            var liFirmen = this.jPicklistevorlage.cFirmen.Length > 0 ? this.jPicklistevorlage.cFirmen + ";" : this.jPicklistevorlage.cFirmen;
            while (liFirmen.Length > 0)   
            {
                var cFirma = liFirmen.Substring(0, liFirmen.IndexOf(";"));
                liFirmen = liFirmen.Substring(liFirmen.IndexOf(";") + 1);
                if (Int32.TryParse(cFirma, out var kFirma))
                {
                    foreach (cylatroObject objFi in this.dgoFirmen.DataObjectList)
                    {
                        if (objFi.GetInt32OrDefault("kFirma", -1) == kFirma)
                        {
                            if (!this.rbFirmen.Checked)
                            {
                                this.rbFirmen.Checked = true;
                                this.dgoFirmen.UncheckAll();

                                if (!this.tctrlMain.TabPages.Contains(this.tpgFirmen))
                                    this.tctrlMain.TabPages.Add(this.tpgFirmen);
                            }

                            objFi.Checked = true;
                            break;
                        }
                    }
                }
            }
            this.dgoFirmen.Refresh();
            this.dgoFirmen.RepositionOverlayingControls();

            var liZa = this.jPicklistevorlage.cZahlungsarten.Length > 0 ? this.jPicklistevorlage.cZahlungsarten + ";" : this.jPicklistevorlage.cZahlungsarten;
            while (liZa.Length > 0)   
            {
                var cZa = liZa.Substring(0, liZa.IndexOf(";"));
                liZa = liZa.Substring(liZa.IndexOf(";") + 1);
                if (Int32.TryParse(cZa, out var kZa))
                {
                    foreach (cylatroObject objZa in this.dgoZahlungsarten.DataObjectList)
                    {
                        if (objZa.GetInt32OrDefault("kZahlungsart", -1) == kZa)
                        {
                            if (!this.rbZahlungsarten.Checked)
                            {
                                this.rbZahlungsarten.Checked = true;
                                this.dgoZahlungsarten.UncheckAll();

                                if (!this.tctrlMain.TabPages.Contains(this.tpgZahlungsarten))
                                    this.tctrlMain.TabPages.Add(this.tpgZahlungsarten);
                            }

                            objZa.Checked = true;
                            break;
                        }
                    }
                }
            }
            // The "all without payment method" flag forces restricted mode with an empty selection
            // if no key matched.
            this.chkAlleOhneZahlungsart.Checked = this.jPicklistevorlage.nAlleOhneZahlungsart == 1;

            if (!this.rbZahlungsarten.Checked && this.chkAlleOhneZahlungsart.Checked)
            {
                this.rbZahlungsarten.Checked = true;
                this.dgoZahlungsarten.UncheckAll();

                if (!this.tctrlMain.TabPages.Contains(this.tpgZahlungsarten))
                    this.tctrlMain.TabPages.Add(this.tpgZahlungsarten);
            }

            this.dgoZahlungsarten.Refresh();
            this.dgoZahlungsarten.RepositionOverlayingControls();

            // Shipping classes have no "all without" flag, so only a matching key switches rbVs.
            var liVs = this.jPicklistevorlage.cVersandklassen.Length > 0 ? this.jPicklistevorlage.cVersandklassen + ";" : this.jPicklistevorlage.cVersandklassen;
            while (liVs.Length > 0)   
            {
                var cVs = liVs.Substring(0, liVs.IndexOf(";"));
                liVs = liVs.Substring(liVs.IndexOf(";") + 1);
                if (Int32.TryParse(cVs, out var kVs))
                {
                    foreach (cylatroObject objVs in this.dgoVersandklassen.DataObjectList)
                    {
                        if (objVs.GetInt32OrDefault("kVersandklasse", -1) == kVs)
                        {
                            if (!this.rbVs.Checked)
                            {
                                this.rbVs.Checked = true;
                                this.dgoVersandklassen.UncheckAll();

                                if (!this.tctrlMain.TabPages.Contains(this.tpgVs))
                                    this.tctrlMain.TabPages.Add(this.tpgVs);
                            }

                            objVs.Checked = true;
                            break;
                        }
                    }
                }
            }
            this.dgoVersandklassen.Refresh();
            this.dgoVersandklassen.RepositionOverlayingControls();

            // Customer groups likewise switch rbKgr only through a matching key.
            var liKgr = this.jPicklistevorlage.cKundengruppen.Length > 0 ? this.jPicklistevorlage.cKundengruppen + ";" : this.jPicklistevorlage.cKundengruppen;
            while (liKgr.Length > 0)   
            {
                var cKgr = liKgr.Substring(0, liKgr.IndexOf(";"));
                liKgr = liKgr.Substring(liKgr.IndexOf(";") + 1);
                if (Int32.TryParse(cKgr, out var kKgr))
                {
                    foreach (cylatroObject objKgr in this.dgoKundengruppen.DataObjectList)
                    {
                        if (objKgr.GetInt32OrDefault("kKundengruppe", -1) == kKgr)
                        {
                            if (!this.rbKgr.Checked)
                            {
                                this.rbKgr.Checked = true;
                                this.dgoKundengruppen.UncheckAll();

                                if (!this.tctrlMain.TabPages.Contains(this.tpgKgr))
                                    this.tctrlMain.TabPages.Add(this.tpgKgr);
                            }

                            objKgr.Checked = true;
                            break;
                        }
                    }
                }
            }
            this.dgoKundengruppen.Refresh();
            this.dgoKundengruppen.RepositionOverlayingControls();

            // Order markings are matched as strings against cWert, with no integer parsing. Any
            // token, including an empty one, checks a row whose cWert is equal to it.
            var lik = this.jPicklistevorlage.cAuftragkennzeichnung.Length > 0 ? this.jPicklistevorlage.cAuftragkennzeichnung + ";" : this.jPicklistevorlage.cAuftragkennzeichnung;
            while (lik.Length > 0)   
            {
                var ck = lik.Substring(0, lik.IndexOf(";"));
                lik = lik.Substring(lik.IndexOf(";") + 1);
                foreach (cylatroObject objK in this.dgoKennzeichnungen.DataObjectList)
                {
                    if (objK.GetStringOrDefault("cWert", null) == ck)
                    {
                        if (!this.rbKz.Checked)
                        {
                            this.rbKz.Checked = true;
                            this.dgoKennzeichnungen.UncheckAll();

                            if (!this.tctrlMain.TabPages.Contains(this.tpgKz))
                                this.tctrlMain.TabPages.Add(this.tpgKz);
                        }
                        objK.Checked = true;
                        // After the row is checked, SetKennzeichnungChecked is passed the row's
                        // cWert and its now-true state.
                        this.SetKennzeichnungChecked(objK.GetStringOrDefault("cWert", null), objK.Checked);
                        break;
                    }
                }
            }
            this.dgoKennzeichnungen.Refresh();
            this.dgoKennzeichnungen.RepositionOverlayingControls();
            
            // Box assignments are looked up by the key passed in, not read from a semicolon string
            // on the template.
            var objCkw = cylatroPicklistevorlageboxenList.FindByPicklisteVorlage(kPicklistevorlage);
            if (objCkw.Count > 0)
            {
                // This setting is provisional. The block further down overwrites chkBoxen based on
                // which grid rows actually end up checked.
                this.chkBoxen.Checked = true;
            }

            var ckws = objCkw.ToList();

            // Each box row is paired with its kWarenlagerPlatz and sorted by it. The sort only
            // orders this local list, and the final check states do not depend on it.
            var ckwsData = this.dgoBoxen.DataObjectList.ToArray().Select(z => new
            {
                kWarenlagerPlatz = z.GetInt32OrDefault("kWarenlagerPlatz"),
                CheckBox = z
            })
                .OrderBy(z => z.kWarenlagerPlatz)
                .ToList();
            // All rows are cleared first, so only rows with a stored box assignment end up
            // checked.
            this.dgoBoxen.UncheckAll();

            foreach (var oBox in ckwsData)
            {
                // A row is checked when any stored entry has the same kWarenlagerPlatz. Duplicate
                // stored entries still check it only once.
                var vb = ckws.FirstOrDefault(z => z.kWarenlagerPlatz == oBox.kWarenlagerPlatz);
                oBox.CheckBox.Checked = vb != null;
            }
            // If no row matched, for example when stored places no longer exist in the grid, the
            // box filter is turned off and every row is checked instead.
            if (ckwsData.Any(z => z.CheckBox.Checked))
            {
                this.chkBoxen.Checked = true;
            }
            else
            {
                this.chkBoxen.Checked = false;
                this.dgoBoxen.CheckAll();
            }
            this.dgoBoxen.Refresh();
            this.dgoBoxen.RepositionOverlayingControls();

            // Users are toggled through the chkBenutzer checkbox rather than a radio button. The
            // first matching kUser turns it on and clears the grid.
            var lib = this.jPicklistevorlage.cBenutzer.Length > 0 ? this.jPicklistevorlage.cBenutzer + ";" : this.jPicklistevorlage.cBenutzer;
            while (lib.Length > 0)   
            {
                var cB = lib.Substring(0, lib.IndexOf(";"));
                lib = lib.Substring(lib.IndexOf(";") + 1);
                if (Int32.TryParse(cB, out var kB))
                {
                    foreach (cylatroObject objB in this.dgoBenutzer.DataObjectList)
                    {
                        if (objB.GetInt32OrDefault("kUser", -1) == kB)
                        {
                            if (!this.chkBenutzer.Checked)
                            {
                                this.chkBenutzer.Checked = true;
                                this.dgoBenutzer.UncheckAll();

                                if (!this.tctrlMain.TabPages.Contains(this.tpgBenutzer))
                                    this.tctrlMain.TabPages.Add(this.tpgBenutzer);
                            }

                            objB.Checked = true;
                            break;
                        }
                    }
                }
            }
            this.dgoBenutzer.Refresh();
            this.dgoBenutzer.RepositionOverlayingControls();

            // Storage areas work like users: the first matching kLagerbereich turns chkLb on,
            // clears the grid and shows the tab.
            var liLb = this.jPicklistevorlage.cLagerbereiche.Length > 0 ? this.jPicklistevorlage.cLagerbereiche + ";" : this.jPicklistevorlage.cLagerbereiche;
            while (liLb.Length > 0)   
            {
                var cLb = liLb.Substring(0, liLb.IndexOf(";"));
                liLb = liLb.Substring(liLb.IndexOf(";") + 1);
                if (Int32.TryParse(cLb, out var kLb))
                {
                    foreach (cylatroObject objLb in this.dgoLagerbereiche.DataObjectList)
                    {
                        if (objLb.GetInt32OrDefault("kLagerbereich", -1) == kLb)
                        {
                            if (!this.chkLb.Checked)
                            {
                                this.chkLb.Checked = true;
                                this.dgoLagerbereiche.UncheckAll();

                                if (!this.tctrlMain.TabPages.Contains(this.tpgLb))
                                    this.tctrlMain.TabPages.Add(this.tpgLb);
                            }

                            objLb.Checked = true;
                            break;
                        }
                    }
                }
            }

            // The replenishment flag alone forces the storage-area filter on, with an empty
            // selection if no key matched.
            this.chkNachschubPickenLast.Checked = this.jPicklistevorlage.nNachschubPickenLast == 1;
            if (!this.chkLb.Checked && this.chkNachschubPickenLast.Checked)
            {
                this.chkLb.Checked = true;
                this.dgoLagerbereiche.UncheckAll();

                if (!this.tctrlMain.TabPages.Contains(this.tpgLb))
                    this.tctrlMain.TabPages.Add(this.tpgLb);
            }

            this.dgoLagerbereiche.Refresh();
            this.dgoLagerbereiche.RepositionOverlayingControls();
            
            // This block checks chkFilterListe1 when any row reports kPicklistevorlage 0. It then
            // checks each row whose kPicklistevorlage is 1, reading a missing value as 0.
            if (this.dgoFilterListe1.DataObjectList.Any(z => z.GetInt32OrDefault("kPicklistevorlage") == 0))
            {
                this.chkFilterListe1.Checked = true;
                foreach (cylatroObject o in this.dgoFilterListe1.DataObjectList)
                {
                    o.Checked = o.GetInt32OrDefault("kPicklistevorlage", 0) == 1;
                }
            }

            // The second filter list uses the same test and per-row rule but switches
            // rbFilterListe2 instead of a checkbox.
            if (this.dgoFilterListe2.DataObjectList.Any(z => z.GetInt32OrDefault("kPicklistevorlage") == 0))
            {
                this.rbFilterListe2.Checked = true;
                foreach (cylatroObject o in this.dgoFilterListe2.DataObjectList)
                {
                    o.Checked = o.GetInt32OrDefault("kPicklistevorlage", 0) == 1;
                }
            }
            
            // Order priorities follow the same semicolon format and switch rbAPrio on the first
            // matching key.
            var liprio = this.jPicklistevorlage.cAuftragsPrio.Length > 0 ? this.jPicklistevorlage.cAuftragsPrio + ";" : this.jPicklistevorlage.cAuftragsPrio;
            while (liprio.Length > 0)   
            {
                var cprio = liprio.Substring(0, liprio.IndexOf(";"));
                liprio = liprio.Substring(liprio.IndexOf(";") + 1);
                if (Int32.TryParse(cprio, out var kprio))
                {
                    foreach (cylatroObject objprio in this.dgoAuftragsPrio.DataObjectList)
                    {
                        // A row lacking kPrio reads as -999, so it matches no stored priority
                        // other than -999 itself.
                        if (objprio.GetInt32OrDefault("kPrio", -999) == kprio)
                        {
                            if (!this.rbAPrio.Checked)
                            {
                                this.rbAPrio.Checked = true;
                                this.dgoAuftragsPrio.UncheckAll();

                                if (!this.tctrlMain.TabPages.Contains(this.tpgAPrio))
                                    this.tctrlMain.TabPages.Add(this.tpgAPrio);
                            }

                            objprio.Checked = true;
                            break;
                        }
                    }
                }
            }
            this.dgoAuftragsPrio.Refresh();
            this.dgoAuftragsPrio.RepositionOverlayingControls();
        }
        #endregion
    }
}
