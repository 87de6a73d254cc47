/*
 * Turns the article number typed into tbArtNr into positions of the current supplier order, then
 * recalculates extra positions and totals. FindLiefArtikel first tries a direct SQL lookup of a
 * supplier item. If that finds nothing, it opens an article or supplier-item browser, and for a
 * variation parent it opens a child picker instead. Supplier items are gathered in a local list
 * and added through AddLiefArtikel. Articles without a supplier item for this supplier are built
 * by getLieferantenbestellungPos and appended straight to PositionenAlt. Every position then goes
 * through ProcessMehrwertSteuerSpecialCases and CalculateMenge before refreshTotal rebinds the
 * list view and updates the labels.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Browser;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;

#nullable disable
namespace melveFen.Forms.Beschaffung;

public partial class LieferantenBestellungManuellEx : cylatroForm, ILocalizable
{
    /// <summary>
    /// Works on two collections: the local cylatroLiefartikelList for items that have a supplier
    /// item, and PositionenAlt for positions built directly from articles. Both are processed after
    /// the branches, so every branch only has to fill one of them.
    /// </summary>
    private void FindLiefArtikel()
    {
        cylatroLiefartikelList cylatroLiefartikelList = new cylatroLiefartikelList();
        cylatroLiefartikel oLiefArtikelSuche = new cylatroLiefartikel();
        // The query runs only when the box holds something other than its initial value and is not
        // empty. An untouched or empty box leaves FilledFromDB false and goes straight to a
        // browser.
        if (this.tbArtNr.Text != this.tbArtNr.initialValue && !string.IsNullOrEmpty(tbArtNr.Text))
        {
            // The needle is matched against article number, supplier article number, ISBN, UPC,
            // barcode, or a package EAN/UPC. A package match yields that package's quantity as
            // fAnzahl, otherwise 1. Only active articles qualify. Non-BOM articles need a supplier
            // item for @lieferant, and BOM articles need at least one component with such a
            // supplier item. An empty VPE unit falls back to the sales unit name in the standard
            // language.
            oLiefArtikelSuche.fillFromDB("\r\nSELECT\r\n    dbo.tLiefArtikel.kLiefArtikel,\r\n    CASE WHEN GebindeAnzahl.kArtikel > 0 THEN GebindeAnzahl.fAnzahl ELSE  1 END AS fAnzahl,\r\n\tISNULL(dbo.tEinheitSprache.cName, '') AS cEinheit,\r\n    CASE\r\n        WHEN LEN(ISNULL(tLiefartikel.cVPEEinheit, '')) = 0 THEN ISNULL(dbo.tEinheitSprache.cName, '')\r\n        ELSE tLiefartikel.cVPEEinheit\r\n    END AS cVPEEinheit,\r\n    CASE\r\n        WHEN tLiefartikel.nVPEMenge > 0 THEN tLiefartikel.nVPEMenge\r\n        ELSE NULL\r\n    END AS nVPEMenge,\r\n    dbo.tArtikel.kStueckliste,\r\n    dbo.tArtikel.kArtikel AS tArtikel_kArtikel\r\nFROM dbo.tArtikel\r\nJOIN dbo.tSpracheUsed ON dbo.tSpracheUsed.nStandard = 1\r\nLEFT JOIN dbo.tEinheitSprache ON dbo.tEinheitSprache.kEinheit = dbo.tArtikel.kVerkaufsEinheit AND dbo.tEinheitSprache.kSprache = dbo.tSpracheUsed.kSprache\r\nLEFT JOIN dbo.tliefartikel ON tArtikel.kArtikel = dbo.tliefartikel.tArtikel_kArtikel\r\nLEFT JOIN (SELECT TOP 1 tGebinde.kArtikel, fAnzahl\r\n\t\t\t\t FROM dbo.tGebinde\r\n\t\t\t\t WHERE cEAN =  @needle OR cUPC = @needle) AS GebindeAnzahl ON GebindeAnzahl.kArtikel = tArtikel.kArtikel\r\nWHERE\r\n    (dbo.tArtikel.cAktiv != 'N') AND\r\n    (GebindeAnzahl.kArtikel > 0 OR\r\n    dbo.tArtikel.cArtNr = @needle OR dbo.tLiefartikel.cLiefArtNr = @needle OR\r\n\tdbo.tArtikel.cISBN = @needle OR dbo.tArtikel.cUPC = @needle OR dbo.tArtikel.cBarcode = @needle) AND\r\n    ((dbo.tLiefArtikel.tLieferant_kLieferant = @lieferant AND dbo.tArtikel.kStueckliste = 0) OR\r\n\t(dbo.tArtikel.kStueckliste > 0 AND EXISTS\r\n\t   (SELECT * FROM dbo.tStueckliste\r\n\t    JOIN dbo.tArtikel StArt ON StArt.kArtikel = dbo.tStueckliste.kArtikel\r\n        JOIN dbo.tliefartikel LiefArt on LiefArt.tArtikel_kArtikel = StArt.kArtikel\r\n        WHERE dbo.tStueckliste.kStueckliste = dbo.tArtikel.kStueckliste AND LiefArt.tLieferant_kLieferant = @lieferant)))", fillInstantly: true, new pelriTix("@needle", this.tbArtNr.Text), new pelriTix("@lieferant", this.oLieferantenBestellung.kLieferant));
        }
        if (!oLiefArtikelSuche.FilledFromDB)
        {
            // With auto-assign, the browser returns plain articles, so articles without a supplier
            // item can still be ordered. Without it, the browser returns supplier items of the
            // current supplier.
            if (this.cbArtikelAutomatischZuordnen.Checked)
            {
                BrowserGenParams browserGenParams = new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel, true, true, BrowserGen.jallaZaLagerAktiv.Alle, false, true, "", false, false, -1, false, 0);
                browserGenParams.ArtNr = this.tbArtNr.Text;
                BrowserGenParams parameters = browserGenParams;
                using BrowserGen browserGen = new BrowserGen(parameters);
                if (browserGen.ShowDialog() == DialogResult.OK)
                {
                    foreach (jallaZa selectedArtikel in browserGen.SelectedArtikel)
                    {
                        cylatroLiefartikel oLiefartikel = new cylatroLiefartikel(selectedArtikel.kArtikel, this.oLieferantenBestellung.kLieferant);
                        // An article with no supplier item for this supplier (kLiefArtikel <= 0),
                        // or one that is a BOM, becomes direct positions. Any other article goes
                        // into the supplier-item list.
                        if (oLiefartikel.kLiefArtikel <= 0 || oLiefartikel.Artikel.IstStückliste)
                        {
                            if (!selectedArtikel.IstStückliste)
                            {
                                // new decimal(10, 0, 0, false, 1) is 10 with one decimal place,
                                // i.e. quantity 1.0.
                                this.oLieferantenBestellung.PositionenAlt.Add(getLieferantenbestellungPos(selectedArtikel, new decimal(10, 0, 0, isNegative: false, 1)));
                                continue;
                            }
                            // A BOM is expanded into one position per component, each with that
                            // component's quantity.
                            cylatroStuecklisteList.FindByStueckliste(selectedArtikel.kStueckliste).ToList().ForEach(delegate (cylatroStueckliste komponente)
                            {
                                this.oLieferantenBestellung.PositionenAlt.Add(getLieferantenbestellungPos(komponente.Artikel, (decimal)komponente.fAnzahl));
                            });
                        }
                        else
                        {
                            oLiefartikel.addOrSetMember("fAnzahl", new decimal(10, 0, 0, isNegative: false, 1));
                            cylatroLiefartikelList.Add(oLiefartikel);
                        }
                    }
                }
            }
            else
            {
                // This branch runs only when the checkbox is unchecked, so flag is true and the
                // browser is asked to hide BOMs.
                bool flag = !this.cbArtikelAutomatischZuordnen.Checked;
                bool showWarenkorb = true;
                bool showAddButton = true;
                bool showInactiveItems = false;
                bool flag2 = true;
                using BrowserGen browserGen2 = new BrowserGen(new BrowserGenParams
                {
                    ReturnMode = BrowserGen.jallaZaBrowserReturnMode.LiefArtikel,
                    Lieferant = oLieferantenBestellung.Lieferant.kLieferant,
                    ZeigeKeineStuecklisten = flag,
                    WarenkorbAnzeigen = showWarenkorb,
                    ShowAddButton = showAddButton,
                    EArtikelLagerAktiv = BrowserGen.jallaZaLagerAktiv.Alle,
                    ZeigeInaktiveArtikel = showInactiveItems,
                    MultiSelect = flag2,
                    ArtNr = this.tbArtNr.Text
                });
                if (browserGen2.ShowDialog() == DialogResult.OK)
                {
                    cylatroLiefartikelList = new cylatroLiefartikelList();
                    // Non-BOM picks are taken as they are; BOM picks are expanded into their
                    // components below.
                    cylatroLiefartikelList.AddRange(from liefartikel in browserGen2.SelectedLiefartikel
                                                where !liefartikel.Artikel.IstStückliste
                                                select liefartikel);
                    foreach (cylatroLiefartikel liefartikel3 in from liefartikel in browserGen2.SelectedLiefartikel
                                                            where liefartikel.Artikel.IstStückliste
                                                            select liefartikel)
                    {
                        foreach (cylatroStueckliste item in cylatroStuecklisteList.FindByStueckliste(liefartikel3.Artikel.kStueckliste))
                        {
                            // FirstOrDefault returns null when a component has no supplier item
                            // for this supplier; such components are skipped.
                            cylatroLiefartikel liefartikel4 = item.Artikel.Lieferantenartikel.FirstOrDefault((cylatroLiefartikel liefartikelKomponenteTemp) => liefartikelKomponenteTemp.tLieferant_kLieferant == oLieferantenBestellung.Lieferant.kLieferant);
                            if (liefartikel4 == null)
                            {
                                continue;
                            }
                            // The component quantity is the component count times the parent's
                            // fAnzahl, e.g. 2 per set × 3 sets = 6. It is stored as a string
                            // member.
                            liefartikel4.addOrSetMember("fAnzahl", ((decimal)item.fAnzahl * liefartikel3.GetDecimalOrDefault("fAnzahl", decimal.MinusOne)).ToString());
                            // Only components whose supplier item has a positive id reach the
                            // list.
                            if (liefartikel4.kLiefArtikel > 0)
                            {
                                cylatroLiefartikelList.Add(liefartikel4);
                            }
                        }
                    }
                }
            }
        }
        else if (!oLiefArtikelSuche.Artikel.IstVariationsKombiVater)
        {
            cylatroLiefartikelList.Add(oLiefArtikelSuche);
        }
        else
        {
            using VarkombiKinderNachschlagen varkombiKinderNachschlagen = new VarkombiKinderNachschlagen(oLiefArtikelSuche.tArtikel_kArtikel);
            if (varkombiKinderNachschlagen.ShowDialog() == DialogResult.OK)
            {
                jallaZa jallaZa = varkombiKinderNachschlagen.Auswahl.FirstOrDefault();
                if (jallaZa != null)
                {
                    cylatroLiefartikel cylatroLiefartikel2 = new cylatroLiefartikel(jallaZa.kArtikel, oLieferantenBestellung.kLieferant);
                    // Same split as in the browser branch: no supplier item or a BOM means direct
                    // positions, otherwise a supplier item with quantity 1.0.
                    if (cylatroLiefartikel2.kLiefArtikel <= 0 || cylatroLiefartikel2.Artikel.IstStückliste)
                    {
                        if (!jallaZa.IstStückliste)
                        {
                            // Without auto-assign, a child that lacks a supplier item is not
                            // added. The message shows its article number and the selected
                            // supplier's company.
                            if (!this.cbArtikelAutomatischZuordnen.Checked)
                            {
                                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Varkombi_Kind_Kein_Lieferant, jallaZa.cArtNr, oSelectedLieferant.cFirma, Environment.NewLine), false);
                            }
                            else
                            {
                                this.oLieferantenBestellung.PositionenAlt.Add(getLieferantenbestellungPos(jallaZa, new decimal(10, 0, 0, isNegative: false, 1)));
                            }
                        }
                        else
                        {
                            cylatroStuecklisteList.FindByStueckliste(jallaZa.kStueckliste).ToList().ForEach(delegate (cylatroStueckliste komponente)
                            {
                                oLieferantenBestellung.PositionenAlt.Add(getLieferantenbestellungPos(komponente.Artikel, (decimal)komponente.fAnzahl));
                            });
                        }
                    }
                    else
                    {
                        cylatroLiefartikel2.addOrSetMember("fAnzahl", new decimal(10, 0, 0, isNegative: false, 1));
                        cylatroLiefartikelList.Add(cylatroLiefartikel2);
                    }
                }
            }
        }

        // Keeps entries with a real supplier item id, or every entry when the direct hit was a
        // BOM. kStueckliste reads 0 whenever the query found nothing.
        foreach (cylatroLiefartikel item2 in cylatroLiefartikelList.Where((cylatroLiefartikel Liefartikel) => Liefartikel.kLiefArtikel > 0 || oLiefArtikelSuche.GetInt32OrDefault("kStueckliste", 0) > 0))
        {
            // The quantity is passed as a double, defaulting to -1.0 when fAnzahl is missing. The
            // BOM key always comes from the direct hit, even for browser picks.
            cylatroLieferantenbestellungpos cylatroLieferantenbestellungpos = oLieferantenBestellung.AddLiefArtikel(item2.kLiefArtikel, cbAutoVersand.Checked, oLiefArtikelSuche.GetInt32OrDefault("kStueckliste", 0), oSelectedLieferant.kSprache, oLieferantenBestellung.Lieferant.kLieferant, item2.GetDoubleOrDefault("fAnzahl", -1.0));
            ProcessMehrwertSteuerSpecialCases(cylatroLieferantenbestellungpos);
            // Quantity rounding uses the same fAnzahl as a decimal, defaulting to 0.0.
            CalculateMenge(cylatroLieferantenbestellungpos, item2.GetDecimalOrDefault("fAnzahl", new decimal(0, 0, 0, isNegative: false, 1)));
        }

        // With auto-assign and a BOM hit, components that have no supplier item of this supplier
        // are added as direct positions with their component quantity.
        if (cbArtikelAutomatischZuordnen.Checked && oLiefArtikelSuche.GetInt32OrDefault("kStueckliste", 0) > 0)
        {
            foreach (cylatroStueckliste item3 in cylatroStuecklisteList.FindByStueckliste(oLiefArtikelSuche.GetInt32OrDefault("kStueckliste", 0)))
            {
                if (item3.Artikel.Lieferantenartikel.All((cylatroLiefartikel oLiefArt) => !(oLiefArt.tLieferant_kLieferant == oLieferantenBestellung.Lieferant.kLieferant)))
                {
                    oLieferantenBestellung.PositionenAlt.Add(getLieferantenbestellungPos(item3.Artikel, (decimal)item3.fAnzahl));
                }
            }
        }

        // Covers every position in PositionenAlt, including those that existed before this call,
        // so earlier positions are recalculated too.
        foreach (cylatroLieferantenbestellungpos item4 in oLieferantenBestellung.PositionenAlt)
        {
            ProcessMehrwertSteuerSpecialCases(item4);
            CalculateMenge(item4, item4.GetDecimalOrDefault("fMenge", new decimal(0, 0, 0, isNegative: false, 1)));
        }

        // Clearing the box back to its initial value prevents the next call from repeating the
        // same lookup.
        tbArtNr.Text = tbArtNr.initialValue;
        // refreshTotal calls CalculateExtraPositions again after calculateTotals, so extra
        // positions are evaluated twice per search.
        CalculateExtraPositions();
        refreshTotal();
        CheckeDropShipping();
    }

    private void CalculateExtraPositions()
    {
        // For a finished or cancelled order, extra positions are left untouched unless the user
        // has the EKVerwaltung right. With that right, they are recalculated even then.
        if (eStatus is galviVia.Status.Abgeschlossen or galviVia.Status.Storniert && !Rechte.Instance.CheckRecht(BenutzerRecht.EKVerwaltung))
        {
            return;
        }
        foreach (cylatroLieferantenbestellungpos item in oLieferantenBestellung.CalculateExtraPositions(cbAutoVersand.Checked))
        {
            // nAktiv2 mirrors nPositionBestaetigt as 1 or 0 on each extra position returned by the
            // order.
            item.addOrSetMember("nAktiv2", item.nPositionBestaetigt ? 1 : 0);
        }
    }

    /// <summary>
    /// Builds an unsaved article position with no supplier item (kLiefArtikel 0), no minimum or
    /// interval, and a VPE of 1 unit. The caller must add it to PositionenAlt.
    /// </summary>
    private cylatroLieferantenbestellungpos getLieferantenbestellungPos(jallaZa artikel, decimal menge)
    {
        // A tax class without a rate yields null, which GetValueOrDefault turns into 0.
        var steuersatz = _steuerermittlung.Value.GetSteuersatzOnly(new SteuerklasseKey(artikel.kSteuerklasse));
        var steuersatzValue = steuersatz.GetValueOrDefault();
        cylatroLieferantenbestellungpos cylatroLieferantenbestellungpos = new cylatroLieferantenbestellungpos();
        cylatroLieferantenbestellungpos.kArtikel = artikel.kArtikel;
        cylatroLieferantenbestellungpos.kLieferantenBestellung = oLieferantenBestellung.kLieferantenBestellung;
        cylatroLieferantenbestellungpos.nPosTyp = cylatroLieferantenbestellungposBase.Positionstypen.Artikel;
        cylatroLieferantenbestellungpos.fEKNetto = artikel.fEKNetto;
        cylatroLieferantenbestellungpos.cArtNr = artikel.cArtNr;
        cylatroLieferantenbestellungpos.cName = artikel.GetArtikelNameSprache(oLieferantenBestellung.kSprache, 1);
        cylatroLieferantenbestellungpos.fMenge = Convert.ToDouble(menge);
        cylatroLieferantenbestellungpos.fUST = Convert.ToDouble(steuersatzValue);
        // The delivery days come from the supplier's lead time.
        cylatroLieferantenbestellungpos.nLiefertage = oLieferantenBestellung.Lieferant.nLieferzeit;
        cylatroLieferantenbestellungpos.addOrSetMember("nMindestAbnahme", 0);
        cylatroLieferantenbestellungpos.addOrSetMember("nAbnahmeIntervall", 0);
        cylatroLieferantenbestellungpos.addOrSetMember("cTeilbar", artikel.cTeilbar);
        cylatroLieferantenbestellungpos.addOrSetMember("kLiefArtikel", 0);
        cylatroLieferantenbestellungpos.addOrSetMember("fEKGesamt", 0f);
        cylatroLieferantenbestellungpos.addOrSetMember("kSteuerklasse", artikel.kSteuerklasse);
        cylatroLieferantenbestellungpos.addOrSetMember("nLagerAktiv", (artikel.cLagerAktiv == "Y") ? 1 : 0);
        // The unit name is taken in the standard language, not in the order's language used for
        // cName.
        cylatroLieferantenbestellungpos.addOrSetMember("cEinheit", cylatroEinheitspracheList.FindByEinheit(artikel.kVerkaufsEinheit).FirstOrEmpty((cylatroEinheitsprache einheit) => einheit.kSprache == cylatroSpracheusedList.Standard.kSprache).cName);
        cylatroLieferantenbestellungpos.addOrSetMember("nIstVPE", 0);
        cylatroLieferantenbestellungpos.addOrSetMember("cVPEEinheit", "");
        cylatroLieferantenbestellungpos.addOrSetMember("nVPEMenge", 1);
        cylatroLieferantenbestellungpos.nPosTyp = cylatroLieferantenbestellungposBase.Positionstypen.Artikel;
        // Numbers the position after the current highest nSort. With positions sorted 1, 2 and 5
        // it gets 6, and with no positions it gets 1. Each call must be followed by the Add before
        // the next call, or two positions would share a number.
        cylatroLieferantenbestellungpos.nSort = ((oLieferantenBestellung.PositionenAlt.Any()) ? (oLieferantenBestellung.PositionenAlt.Max((cylatroLieferantenbestellungpos oBestellpos) => oBestellpos.nSort) + 1) : 1);
        cylatroLieferantenbestellungpos.setLieferdatum();
        // cZuordnung carries a text saying the article will be assigned to the supplier on save.
        cylatroLieferantenbestellungpos.addOrSetMember("cZuordnung", Lieferantenauswahl.Resources.LieferantenauswahlResources.LieferantenBestellungManuellEx_getLieferantenbestellungPos_Artikel_wird_dem_Lieferanten_beim_Speichern_zugeordnet);
        return cylatroLieferantenbestellungpos;
    }

    /// <summary>
    /// Totals must be calculated before the list view is rebound, so the bound positions show the
    /// new figures.
    /// </summary>
    private void refreshTotal()
    {
        if (oLieferantenBestellung != null)
        {
            oLieferantenBestellung.calculateTotals();
            CalculateExtraPositions();
            ResetArtNrSearch();
            lvBestellPos.setDataObjectList(oLieferantenBestellung.PositionenAlt, true);
        }

        // If reading the supplier's currency throws NullReferenceException, the label keeps its
        // previous text.
        try
        {
            lblWaehrung.Text = Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Waehrung + " " + oSelectedLieferant.cWaehrungISO;
        }
        catch (NullReferenceException)
        {
        }

        if (oLieferantenBestellung != null)
        {
            // F2 and F4 format with two and four decimals, e.g. 12.5 becomes "12.50" and 3.2
            // becomes "3.2000".
            lblEKGesamt.Text = $"{Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_EK_Netto_Gesamt} {oLieferantenBestellung.EKGesamt:F2}";
            lblArtikelGewicht.Text = $"{Resources.LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Bestellgewicht} {oLieferantenBestellung.GewichtBestellung:F4}";
        }
    }

    /// <summary>
    /// Colors the cells under headers 1, 2 and 3 light pink for every free position in the list
    /// view.
    /// </summary>
    private void FakeEdit()
    {
        // The same index i is used for DataObjectList and getLVI, which relies on both keeping the
        // same order.
        for (int i = 0; i < lvBestellPos.DataObjectList.Count; i++)
        {
            if (lvBestellPos.DataObjectList[i] is cylatroLieferantenbestellungpos { nPosTyp: cylatroLieferantenbestellungposBase.Positionstypen.Freiposition })
            {
                ListViewItem listViewItem = lvBestellPos.getLVI(i);
                foreach (cylatroListViewExHeader item in lvBestellPos.getEnabledHeader())
                {
                    if (item.HeaderID == 1 || item.HeaderID == 2 || item.HeaderID == 3)
                    {
                        // The header's Sort value is used as the sub-item index of the row.
                        listViewItem.SubItems[item.Sort].BackColor = Color.LightPink;
                    }
                }
            }
        }
    }
}
