/*
 * Adds article lines to the supplier order being edited in this form, then refreshes totals and
 * the position list. ArtikelHinzufuegen works out what to add from one of three sources: the typed
 * article number, one of two browser dialogs, or a lookup of variation children. Supplier items
 * that exist for the order's supplier are gathered in a local list and added through
 * AddLiefArtikel. Articles without such an item become free positions built by ErstellePosition
 * and appended straight to oLieferantenBestellung.PositionenAlt. AktualisierePositionen then
 * redraws the list and labels, MarkiereArtikelPositionen colours rows, and SperreControl
 * recursively locks a control tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using talteNor.cylatroForm;
using melveFen.Forms.Browser;
using prireTec;
using prireTec.classes.solsaTec;
using lanvaFen.Linq;
using talteNor.cylatroListViewEx;
using privaNix;

namespace melveFen.Forms.Einkauf
{
    public partial class LieferantenBestellungManuellEx : cylatroForm
    {
        /// <summary>
        /// Splits the chosen articles two ways. Supplier items with a positive kLiefArtikel for
        /// this supplier are collected and ordered through AddLiefArtikel, with the quantity kept
        /// as a member under one shared key. Articles without such an item are turned into free
        /// positions. Bill-of-materials articles are broken up into their components. At the end
        /// the article number box is reset and the totals and list are rebuilt.
        /// </summary>
        private void ArtikelHinzufuegen()
        {
            // Collects the supplier items to add at the end. The final loop skips any entry whose
            // ID is not above zero.
            cylatroLiefartikelList liefArtikelList = new cylatroLiefartikelList();
            cylatroLiefartikel oLiefArtikelSuche = new cylatroLiefartikel();
            // The direct lookup runs only when the box holds non-empty text that differs from its
            // initial value. Otherwise oLiefArtikelSuche stays unfilled and a browser dialog opens
            // instead.
            if (tbArtNr.Text != tbArtNr.initialValue && !string.IsNullOrEmpty(tbArtNr.Text))
            {
                // Filters by two parameters, the typed article number and the order's supplier. A
                // hit is therefore that article's supplier item at this supplier.
                oLiefArtikelSuche.fillFromDB(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1999632), true, new pelriTix(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003228), tbArtNr.Text), new pelriTix(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003246), oLieferantenBestellung.kLieferant));
            }
            // No direct hit, or no search at all. The state of i5lHo2drOpY decides which browser
            // is shown.
            if (!oLiefArtikelSuche.FilledFromDB)
            {
                if (i5lHo2drOpY.Checked)
                {
                    // This browser returns plain articles rather than supplier items. Each one
                    // still has to be matched against the order's supplier below.
                    BrowserGen artikelBrowser = new BrowserGen
                        (new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel, true, true, BrowserGen.jallaZaLagerAktiv.Alle, false, true, "", false, false, -1, false, 0)
                        {
                            ArtNr = tbArtNr.Text
                        });
                    if (artikelBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        foreach (jallaZa oArtikel in artikelBrowser.SelectedArtikel)
                        {
                            // A kLiefArtikel of zero or less on the result means the article has
                            // no supplier item at this supplier.
                            cylatroLiefartikel oLiefArtikel = new cylatroLiefartikel(oArtikel.kArtikel, oLieferantenBestellung.kLieferant);
                            // An article is not ordered as itself when it has no supplier item, or
                            // when its item belongs to a bill of materials. A bill-of-materials
                            // article is expanded into its components. Any other article becomes a
                            // free position with quantity 1.
                            if (oLiefArtikel.kLiefArtikel <= 0 || oLiefArtikel.Artikel.IstStückliste)
                            {
                                if (oArtikel.IstStückliste)
                                {
                                    (cylatroStuecklisteList.FindByStueckliste(oArtikel.kStueckliste)).ToList().ForEach(oKomponente =>
                                    {
                                        // Each component is looked up against the same supplier as
                                        // its parent article.
                                        cylatroLiefartikel oKomponenteLiefArtikel = new cylatroLiefartikel(oKomponente.kArtikelKomponente, oLieferantenBestellung.kLieferant);
                                        // The return only leaves the lambda for this one
                                        // component, so ForEach goes on with the next. Components
                                        // with no supplier item are skipped, and so are components
                                        // that are themselves bills of materials.
                                        if (oKomponenteLiefArtikel.kLiefArtikel <= 0 || oKomponenteLiefArtikel.Artikel.IstStückliste)
                                        {
                                            return;
                                        }

                                        // The component count is cast to decimal. For example, an
                                        // fAnzahl of 2.5 is stored as 2.5m.
                                        oKomponenteLiefArtikel.addOrSetMember
                                        (
                                            btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(58130), 
                                            (decimal) oKomponente.fAnzahl
                                        );
                                        // Links the supplier item to the component object so it
                                        // can be reached later.
                                        oKomponente.LieferArtikel = oKomponenteLiefArtikel;
                                        // This line is built from the component's own article with
                                        // the component count. The count is also stored on the
                                        // component's supplier item.
                                        oLieferantenBestellung.PositionenAlt.Add(ErstellePosition(oKomponente.Artikel, (decimal) oKomponente.fAnzahl));
                                    });
                                }
                                else
                                {
                                    // A plain article with no supplier item gets a free position
                                    // with quantity 1.
                                    oLieferantenBestellung.PositionenAlt.Add(ErstellePosition(oArtikel, 1.0m));
                                }
                            }
                            else
                            {
                                // An existing, non-bill-of-materials supplier item gets quantity 1
                                // under the same member key that the final loop reads back.
                                oLiefArtikel.addOrSetMember
                                (
                                    btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(58130), 
                                    1.0m
                                );
                                liefArtikelList.Add(oLiefArtikel);
                            }
                        }
                    }
                }
                else
                {
                    // This branch runs only when i5lHo2drOpY is unchecked, so
                    // ZeigeKeineStuecklisten is always true here. The browser is limited to the
                    // order's supplier and allows several items to be picked.
                    var liefArtikelBrowser = new BrowserGen(new BrowserGenParams
                    {
                        ReturnMode = BrowserGen.jallaZaBrowserReturnMode.LiefArtikel,
                        Lieferant = oLieferantenBestellung.Lieferant.kLieferant,
                        ZeigeKeineStuecklisten = !i5lHo2drOpY.Checked,
                        WarenkorbAnzeigen = true,
                        ShowAddButton = true,
                        EArtikelLagerAktiv = BrowserGen.jallaZaLagerAktiv.Alle,
                        ZeigeInaktiveArtikel = false,
                        MultiSelect = true,
                        ArtNr = tbArtNr.Text
                    });
                    if(liefArtikelBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        liefArtikelList = new cylatroLiefartikelList();
                        // Only selected items with a positive kLiefArtikel are kept. The final
                        // loop uses whatever quantity member each item carries.
                        liefArtikelList.AddRange(liefArtikelBrowser.SelectedLiefartikel.Where(oLiefartikel => oLiefartikel.kLiefArtikel > 0));
                        // Each selected bill-of-materials item is expanded. A component's quantity
                        // is its count multiplied by the parent's quantity.
                        foreach (cylatroLiefartikel oStuecklisteLiefArtikel in liefArtikelBrowser.SelectedLiefartikel.Where(oLiefartikel => oLiefartikel.Artikel.IstStückliste))
                        {
                            foreach (cylatroStueckliste oStueckliste1 in cylatroStuecklisteList.FindByStueckliste(oStuecklisteLiefArtikel.Artikel.kStueckliste))
                            {
                                // Takes the component's supplier record for the order's supplier.
                                // Components without one are skipped.
                                cylatroLiefartikel oKomponenteLiefArtikel = oStueckliste1.Artikel.Lieferantenartikel.FirstOrDefault(a => a.kLieferant == oLieferantenBestellung.kLieferant);
                                if (oKomponenteLiefArtikel == null)
                                {
                                    continue;
                                }
                                // Worked example: a component count of 3 and a parent quantity of
                                // 2 store "6". If the parent has no quantity member, the default
                                // of -1 gives "-3". The value is stored in its string form.
                                oKomponenteLiefArtikel.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(58130), ((decimal)oStueckliste1.fAnzahl * oStuecklisteLiefArtikel.GetDecimalOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(58130), -1)).ToString());
                                // Components are added only when their supplier item has a
                                // positive key.
                                if (oKomponenteLiefArtikel.kLiefArtikel > 0)
                                {
                                    liefArtikelList.Add(oKomponenteLiefArtikel);
                                }
                            }
                        }
                    }
                }
            }
            else if(!oLiefArtikelSuche.Artikel.IstVariationsKombiVater)
            {
                // A direct hit that is not the parent of a variation combination is ordered as it
                // is.
                liefArtikelList.Add(oLiefArtikelSuche);
            }
            else
            {
                // For a variation parent, the user picks a child in a dialog.
                var varkombiNachschlagen = new VarkombiKinderNachschlagen(oLiefArtikelSuche.tArtikel_kArtikel);
                if(varkombiNachschlagen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Only the first selected child is used. If nothing was selected, nothing is
                    // added.
                    var oKindArtikel = varkombiNachschlagen.Auswahl.FirstOrDefault();
                    if(oKindArtikel != null)
                    {
                        var oKindLiefArtikel = new cylatroLiefartikel(oKindArtikel.kArtikel, oLieferantenBestellung.kLieferant);
                        // The same split as in the article browser applies here, but it is applied
                        // to the single chosen child.
                        if (oKindLiefArtikel.kLiefArtikel <= 0 || oKindLiefArtikel.Artikel.IstStückliste)
                        {
                            if (oKindArtikel.IstStückliste)
                            {
                                (cylatroStuecklisteList.FindByStueckliste(oKindArtikel.kStueckliste)).ToList().ForEach(oKomponente =>
                                {
                                    cylatroLiefartikel oKomponenteLiefArtikel = new cylatroLiefartikel(oKomponente.kArtikelKomponente, oLieferantenBestellung.kLieferant);
                                    if (oKomponenteLiefArtikel.kLiefArtikel <= 0 || oKomponenteLiefArtikel.Artikel.IstStückliste)
                                    {
                                        return;
                                    }

                                    oKomponenteLiefArtikel.addOrSetMember
                                    (
                                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(58130),
                                        (decimal) oKomponente.fAnzahl
                                    );
                                    oKomponente.LieferArtikel = oKomponenteLiefArtikel;
                                    // Here each component position gets quantity 1, while the
                                    // component count is stored on its supplier item.
                                    oLieferantenBestellung.PositionenAlt.Add(ErstellePosition(oKomponente.Artikel, 1.0m));
                                });
                            }
                            else if(i5lHo2drOpY.Checked)
                            {
                                oLieferantenBestellung.PositionenAlt.Add(ErstellePosition(oKindArtikel, 1.0m));
                            }
                            else
                            {
                                // Otherwise nothing is added. A message is shown, formatted with
                                // the child's article number, the supplier's company name and a
                                // line break.
                                cylatroMessageBox.Show(String.Format(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003270),
                                    oKindArtikel.cArtNr, oSelectedLieferant.cFirma, Environment.NewLine),
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            oKindLiefArtikel.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(58130), 1.0m);
                            liefArtikelList.Add(oKindLiefArtikel);
                        }
                    }
                }
            }
            // Every collected item with a positive ID is added. AddLiefArtikel receives the
            // auto-shipping flag and an int taken from oLiefArtikelSuche, which is the same value
            // for every item and 0 when missing. It also receives the supplier's language, the
            // supplier key and the item's quantity as a double, defaulting to -1. CalculateMenge
            // reads that same quantity as a decimal, defaulting to 0.
            foreach (cylatroLiefartikel oAusgewaehlterLiefArtikel in liefArtikelList.Where(oLiefArtikel => oLiefArtikel.ID > 0))
            {
                cylatroLieferantenbestellungpos oPosition = oLieferantenBestellung.AddLiefArtikel(oAusgewaehlterLiefArtikel.kLiefArtikel, cbAutoVersand.Checked,
                     oLiefArtikelSuche.GetInt32OrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(518262), 0), oSelectedLieferant.kSprache, oLieferantenBestellung.Lieferant.kLieferant,
                     oAusgewaehlterLiefArtikel.GetDoubleOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(58130), -1));
                ProcessMehrwertSteuerSpecialCases(oPosition);
                CalculateMenge(oPosition, oAusgewaehlterLiefArtikel.GetDecimalOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(58130), 0.0m));
            }
            // When i5lHo2drOpY is checked and the searched item carries a positive value under
            // this key, that value is used as a bill-of-materials key. Each component with no
            // supplier item at this supplier becomes a free position with its count.
            if (i5lHo2drOpY.Checked && oLiefArtikelSuche.GetInt32OrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(518262), 0) > 0)
            {
                foreach (cylatroStueckliste oStueckliste in cylatroStuecklisteList.FindByStueckliste(
                      oLiefArtikelSuche.GetInt32OrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(518262), 0)))
                {
                    if (oStueckliste.Artikel.Lieferantenartikel.All(a => a.kLieferant != oLieferantenBestellung.kLieferant))
                    {
                        oLieferantenBestellung.PositionenAlt.Add(ErstellePosition(oStueckliste.Artikel, (decimal)oStueckliste.fAnzahl));
                    }
                }
            }
            // Tax handling and quantity calculation run again over every position in
            // PositionenAlt. Each position's own quantity member is read, defaulting to 0.
            foreach (cylatroLieferantenbestellungpos oPosition in oLieferantenBestellung.PositionenAlt)
            {
                ProcessMehrwertSteuerSpecialCases(oPosition);
                CalculateMenge(oPosition, oPosition.GetDecimalOrDefault(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(553466), 0.0m));
            }
            // Returns the box to its initial value so that the next entry starts from there.
            // CalculateExtraPositions also runs again inside AktualisierePositionen.
            tbArtNr.Text = tbArtNr.initialValue;
            oLieferantenBestellung.CalculateExtraPositions(cbAutoVersand.Checked);
            AktualisierePositionen();
            CheckeDropShipping();
        }
        /// <summary>
        /// Builds a free article position that has no supplier item. It takes the article's net
        /// purchase price, its name in the order language and the tax rate for its tax class, plus
        /// the supplier's delivery time. The caller adds the result to PositionenAlt; nSort relies
        /// on that happening before the next call.
        /// </summary>
        private cylatroLieferantenbestellungpos ErstellePosition(jallaZa oArtikel, decimal fMenge)
        {
            cylatroLieferantenbestellungpos oPosition = new cylatroLieferantenbestellungpos
            {
                kArtikel = oArtikel.kArtikel,
                kLieferantenBestellung = oLieferantenBestellung.kLieferantenBestellung,
                nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Artikel,
                fEKNetto = oArtikel.fEKNetto,
                cArtNr = oArtikel.cArtNr,
                cName = oArtikel.GetArtikelNameSprache(oLieferantenBestellung.kSprache, 1),
                fMenge = (double)fMenge,
                fUST = new prireTec.classes.Steuer().GibSteuersatz(0, oArtikel.kSteuerklasse),
                nLiefertage = oLieferantenBestellung.Lieferant.nLieferzeit
            };
            // Extra members are set to zero or copied from the article, such as its divisibility
            // and tax class.
            oPosition.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1942682), 0);
            oPosition.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1942804), 0);
            oPosition.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(518054), oArtikel.cTeilbar);
            oPosition.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1996386), 0);
            oPosition.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1950658), 0f);
            oPosition.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(920064), oArtikel.kSteuerklasse);
            // Set to 1 only when the article's cLagerAktiv equals the given constant, and to 0
            // otherwise.
            oPosition.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003520), oArtikel.cLagerAktiv == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(44234) ? 1 : 0);

            // The unit name is taken from the article's sales unit, using the entry that matches
            // the order's language.
            oPosition.addOrSetMember
            (
                btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(518364),

                cylatroEinheitspracheList.FindByEinheit(oArtikel.kVerkaufsEinheit)
                .FirstOrEmpty(a => a.kSprache == oLieferantenBestellung.kSprache).cName
            );
            oPosition.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003546), 0);
            oPosition.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(518108), "");
            oPosition.addOrSetMember(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1994134), 1);
            oPosition.nPosTyp = cylatroLieferantenbestellungpos.Positionstypen.Artikel;
            // Takes the next sort number after the current maximum, or 1 for an empty order. For
            // example, existing sorts of 1, 2 and 5 give 6.
            oPosition.nSort = oLieferantenBestellung.PositionenAlt.Any() ?
                (oLieferantenBestellung.PositionenAlt.Max(a => a.nSort) + 1) :
                1;

            oPosition.setLieferdatum();
            oPosition.addOrSetMember
            (
                btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1995126),
                btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003564)
            );

            return oPosition;
        }
        /// <summary>
        /// When an order exists, totals and extra positions are recalculated first, and then the
        /// list view is rebound to PositionenAlt. The labels below show those fresh totals. Without
        /// an order, only the currency label is attempted.
        /// </summary>
        private void AktualisierePositionen()
        {
            if (oLieferantenBestellung != null)
            {
                oLieferantenBestellung.calculateTotals();
                oLieferantenBestellung.CalculateExtraPositions(cbAutoVersand.Checked);
                ResetArtNrSearch();
                lvBestellPos.setDataObjectList(oLieferantenBestellung.PositionenAlt, false);
            }
            // A NullReferenceException here, for example when oSelectedLieferant is null, is
            // caught, and the currency label keeps its text.
            try
            {
                rcnHHTC3iHG.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993538).Replace(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1993570), oSelectedLieferant.cWaehrungISO);
            }
            catch (NullReferenceException)
            {
            }
            if (oLieferantenBestellung != null)
            {
                // Fills label templates by replacing a token with the formatted total purchase
                // value. The next label gets the order weight the same way.
                MFmHHhXBGrW.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003676).Replace(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003720), oLieferantenBestellung.EKGesamt.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(487120)));
                cUmHHXvkohN.Text = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003738).Replace(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2003782), oLieferantenBestellung.GewichtBestellung.ToString());
            }
        }
        /// <summary>
        /// Row i of the list view is assumed to show position i, which is how
        /// AktualisierePositionen binds PositionenAlt. This method therefore has to run after that
        /// binding. Positions whose nPosTyp is the enum's default value get their cells under
        /// header IDs 1, 2 and 3 coloured pink. header.Sort serves as the subitem index.
        /// </summary>
        private void MarkiereArtikelPositionen()
        {
            int index = 0;
            foreach (cylatroLieferantenbestellungpos oPosition in oLieferantenBestellung.PositionenAlt)
            {
                if(oPosition.nPosTyp == default(cylatroLieferantenbestellungpos.Positionstypen))
                {
                    var listViewItem = lvBestellPos.getLVI(index);
                    foreach (cylatroListViewExHeader header in lvBestellPos.getEnabledHeader())
                    {
                        if (header.HeaderID == 1 || header.HeaderID == 2 || header.HeaderID == 3)
                        {
                            listViewItem.SubItems[header.Sort].BackColor = Color.LightPink;
                        }
                    }               
                }
                index++;
            }
        }
        /// <summary>
        /// Children are handled before the exclusion check, so the contents of an excluded
        /// container are still locked. Exclusion matches either the control's name or its exact
        /// runtime type; subclasses do not count. Text boxes are made read-only rather than
        /// disabled, and every other control is disabled.
        /// </summary>
        private void SperreControl(System.Windows.Forms.Control control)
        {
            foreach (System.Windows.Forms.Control childControl in control.Controls)
            {
                SperreControl(childControl);
            }
            if (_excludedLockControls.Contains(control.Name) || rBTHwt3PuSm.Any(a => a == control.GetType()))
            {
                return;
            }
            if (control is System.Windows.Forms.TextBox)
            {
                (control as System.Windows.Forms.TextBox).ReadOnly = true;
            }
            else
            {
                control.Enabled = false;
            }
        }
    }
}
