/*
 * Fills and loads the controls of a tabbed article editor form. One method fills a set of combo
 * boxes with fixed choices, copies one list into three other boxes and preselects entries. The
 * other four methods each load one area from the article (oArtikel), the listing item
 * (oAmazonItem), the account (oAmazonUser) or the value from tckLd8oZqgg(). Each of the first
 * three sets its own bool field once it has run, so repeated calls return early. The category tree
 * instead keeps the value it was built for in the tree's Tag and rebuilds only when that value
 * changes.
 */
#pragma warning disable 1591
using System.IO;
using System.Windows.Forms;

namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    public partial class AmazonNeueArtikelEx : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Each box is cleared before it is filled, so calling this again rebuilds the same lists
        /// instead of appending to them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillAttributeComboBoxes()
        {
            this.BBmLLGdc576.Items.Clear();
            // Only this first box gets item objects built from two strings, while the boxes below
            // hold plain strings. Code that reads a selection therefore gets a different object
            // type depending on the box.
            this.BBmLLGdc576.Items.Add(new talteNor.cylatroComboBoxItem("cylatro70001firmware-version-010", "Firmware Version V1.00"));
            this.BBmLLGdc576.Items.Add(new talteNor.cylatroComboBoxItem("cylatro70001firmware-version-020", "Firmware Version V2.00"));
            this.BBmLLGdc576.Items.Add(new talteNor.cylatroComboBoxItem("cylatro70001firmware-version-030", "Firmware Version V3.00"));
            this.BBmLLGdc576.Items.Add(new talteNor.cylatroComboBoxItem("cylatro70001model-nameK212G-CR3", "K212G-CR3"));
            this.qjJLLgHcJEQ.Items.Clear();
            this.qjJLLgHcJEQ.Items.Add(new talteNor.cylatroComboBoxItem("Waagrecht, für unter die Dunstabzugshaube", "Waagrecht, für unter die Dunstabzugshaube"));
            this.qjJLLgHcJEQ.Items.Add(new talteNor.cylatroComboBoxItem("60 cm", "60 cm"));
            this.qjJLLgHcJEQ.Items.Add(new talteNor.cylatroComboBoxItem("Waagrecht, für unter die Dunstabzugshaube, 60 cm", "Waagrecht, für unter die Dunstabzugshaube, 60 cm"));
            this.qjJLLgHcJEQ.Items.Add(new talteNor.cylatroComboBoxItem("60 cm", "60 cm"));
            this.qjJLLgHcJEQ.Items.Add(new talteNor.cylatroComboBoxItem("60 cm, Waagrecht, für unter die Dunstabzugshaube", "60 cm, Waagrecht, für unter die Dunstabzugshaube"));
            this.qjJLLgHcJEQ.Items.Add(new talteNor.cylatroComboBoxItem("60 cm, Waagrecht, für unter die Dunstabzugshaube, 60 cm", "60 cm, Waagrecht, für unter die Dunstabzugshaube, 60 cm"));
            this.qjJLLgHcJEQ.Items.Add(new talteNor.cylatroComboBoxItem("Schwarz glänzend", "Schwarz glänzend"));
            this.qjJLLgHcJEQ.Items.Add(new talteNor.cylatroComboBoxItem("Schwarz glänzend, Waagrecht, für unter die Dunstabzugsaube", "Schwarz glänzend, Waagrecht, für unter die Dunstabzugsaube"));
            this.qjJLLgHcJEQ.Items.Add(new talteNor.cylatroComboBoxItem("Schwarz glänzend, 60, cm", "Schwarz glänzend, 60, cm"));
            this.qjJLLgHcJEQ.Items.Add(new talteNor.cylatroComboBoxItem("Schwarz glänzend, Waagrecht, für unterr die Dunstabzugshaube, 60 cm", "Schwarz glänzend, Waagrecht, für unterr die Dunstabzugshaube, 60 cm"));
            this.WWTLlJLVt3W.Items.Clear();
            this.WWTLlJLVt3W.Items.Add("Recyceltes Material");
            this.WWTLlJLVt3W.Items.Add("Bohnen-Espresso-Vollautomat");
            this.WWTLlJLVt3W.Items.Add("Einstelllung der Mahlfiennheit");
            this.WWTLlJLVt3W.Items.Add("Mahlmengeneinstellung");
            this.WWTLlJLVt3W.Items.Add("Temperatureinstellung");
            this.Kj2LlLKudhK.Items.Clear();
            this.Kj2LlLKudhK.Items.Add("keramisch Mahlwerk");
            this.Kj2LlLKudhK.Items.Add("0.270kg Bohnenbehaelter");
            this.Kj2LlLKudhK.Items.Add("Heissluft/heisses Wasser");
            this.Kj2LlLKudhK.Items.Add("1 tasse band 2 tass");
            this.Kj2LlLKudhK.Items.Add("1-2 cups");
            this.UKULlTarggn.Items.Clear();
            this.UKULlTarggn.Items.Add("Mit");
            this.UKULlTarggn.Items.Add("Ohne");
            this.XveLlrbZF4E.Items.Clear();
            this.XveLlrbZF4E.Items.Add("1 - 2");
            this.XveLlrbZF4E.Items.Add("2");
            this.v7WLl7MU2hL.Items.Clear();
            this.v7WLl7MU2hL.Items.Add("Aus nicht rostendem Stahl");
            this.v7WLl7MU2hL.Items.Add("Aus nicht rostendem Edstahl");
            this.EACLl8K8hEd.Items.Clear();
            this.EACLl8K8hEd.Items.Add("1.6l");
            this.EACLl8K8hEd.Items.Add("1l");
            this.EACLl8K8hEd.Items.Add("1.8l");
            this.EACLl8K8hEd.Items.Add("0.270kg");
            this.EACLl8K8hEd.Items.Add("Option 5");
            this.E0sLlKGZT3d.Items.Clear();
            this.E0sLlKGZT3d.Items.Add("Option 1");
            this.E0sLlKGZT3d.Items.Add("Option 2");
            this.WJ2LlbgmEvc.Items.Clear();
            this.WJ2LlbgmEvc.Items.Add("Option 1");
            this.WJ2LlbgmEvc.Items.Add("Option 2");
            this.r9ULlY0DRK2.Items.Clear();
            this.r9ULlY0DRK2.Items.Add("Option 1");
            this.r9ULlY0DRK2.Items.Add("Option 2");
            this.shRLldtf8rw.Items.Clear();
            this.shRLldtf8rw.Items.Add("Option 1");
            this.shRLldtf8rw.Items.Add("Option 2");
            this.shRLldtf8rw.Items.Add("Option 3");
            this.shRLldtf8rw.Items.Add("Option 4");
            this.shRLldtf8rw.Items.Add("Option 5");
            this.shRLldtf8rw.Items.Add("Option 6");
            this.UfOLl2R4S0J.Items.Clear();
            this.UfOLl2R4S0J.Items.Add("Option 1");
            this.UfOLl2R4S0J.Items.Add("Option 2");
            // The three boxes cleared here get their items only from the copy loop below. They
            // must be empty before that copy, or their item counts would differ from the source
            // box.
            this.yFjLlOQofd4.Items.Clear();
            this.fXjLln4FIut.Items.Clear();
            this.u3uLlaQUIeT.Items.Clear();
            this.cZoLlls6aoE.Items.Clear();
            this.yFjLlOQofd4.Items.Add("Mit Aromaregelung fuer mildere oder intensivere Geschmacumgslevel, Einstelllung der Mahlfiennheit, Mahlmengeneinstellung, Temperatureinstellung, eingebautes Mahlwerk, groesser Tanksystem");
            this.yFjLlOQofd4.Items.Add("Mit Wasserfiltersystem, den Tank mit einem Wasserfiltersystem nachfüllen");
            this.yFjLlOQofd4.Items.Add("Mit Aromaregelung fuer mildere oder intensivere Geschmacumgslevel, Einstelllung der Mahlfiennheit, Mahlmengeneinstellung, Temperatureinstellung, herausnehmbaer zuburereitungsoff, eingebautes Mahlwerk, groesser Tanksystem");
            this.yFjLlOQofd4.Items.Add("Mit Aromaregelung fuer mildere oder intensivere Geschmacumgslevel, Einstelllung der Mahlfiennheit, Mahlmengeneinstellung, Temperatureinstellung, eingebautes Mahlwerk, groesser Tanksystem, kann den Tank mit einem Wasserfiltersystem nachfuellen");
            this.yFjLlOQofd4.Items.Add("Mit Aromaregelung fuer mildere oder intensivere Geschmacumgslevel, Einstelllung der Mahlfiennheit, Mahlmengeneinstellung, Temperatureinstellung, eingebautes Mahlwerk, groesser Tanksystem, kann den Tank mit einem Wasserfiltersystem nachfuellen");
            this.yFjLlOQofd4.Items.Add("Mit Aromaregelung fuer mildere oder intensivere Geschmacumgslevel, Einstelllung der Mahlfiennheit, Mahlmengeneinstellung, Temperatureinstellung, herausnehmbaer zuburereitungsoff, eingebautes Mahlwerk, groesser Tanksystem, kann den Tank mit einem Wasserfiltersystem nachfuellen");
            this.yFjLlOQofd4.Items.Add("Option 7");
            // Each item is added as its string, so the three copies hold the same texts in the
            // same order; for plain string items ToString returns the text itself.
            foreach (object item in this.yFjLlOQofd4.Items)
            {
                this.fXjLln4FIut.Items.Add(item.ToString());
                this.u3uLlaQUIeT.Items.Add(item.ToString());
                this.cZoLlls6aoE.Items.Add(item.ToString());
            }
            // Selects the last entry in all four boxes: with seven items the index is 7 - 1 = 6,
            // the "Option 7" entry. The source box's count is used for all four, which holds
            // because the copies were just filled with exactly its items.
            this.yFjLlOQofd4.SelectedIndex = this.yFjLlOQofd4.Items.Count - 1;
            this.fXjLln4FIut.SelectedIndex = this.yFjLlOQofd4.Items.Count - 1;
            this.u3uLlaQUIeT.SelectedIndex = this.yFjLlOQofd4.Items.Count - 1;
            this.cZoLlls6aoE.SelectedIndex = this.yFjLlOQofd4.Items.Count - 1;
            // Clearing again replaces the two items added above. After this method the box holds
            // only these two, with the second one (index 1) selected.
            this.UfOLl2R4S0J.Items.Clear();
            this.UfOLl2R4S0J.Items.Add("Mit Smart App, Smart App und Service Website, Ueber die St. Jacobs MyDolceGusto Website");
            this.UfOLl2R4S0J.Items.Add("Mit Oigenes Service Website des lokalen Haendlers");
            this.UfOLl2R4S0J.SelectedIndex = this.UfOLl2R4S0J.Items.Count - 1;
            // This box ends with 23 entries, two named ones followed by numbered entries 3 to 23,
            // and no preselection.
            this.cOYLLBmq1eO.Items.Clear();
            this.cOYLLBmq1eO.Items.Add("Mit");
            this.cOYLLBmq1eO.Items.Add("Ohne");
            this.cOYLLBmq1eO.Items.Add("Option 3");
            this.cOYLLBmq1eO.Items.Add("Option 4");
            this.cOYLLBmq1eO.Items.Add("Option 5");
            this.cOYLLBmq1eO.Items.Add("Option 6");
            this.cOYLLBmq1eO.Items.Add("Option 7");
            this.cOYLLBmq1eO.Items.Add("Option 8");
            this.cOYLLBmq1eO.Items.Add("Option 9");
            this.cOYLLBmq1eO.Items.Add("Option 10");
            this.cOYLLBmq1eO.Items.Add("Option 11");
            this.cOYLLBmq1eO.Items.Add("Option 12");
            this.cOYLLBmq1eO.Items.Add("Option 13");
            this.cOYLLBmq1eO.Items.Add("Option 14");
            this.cOYLLBmq1eO.Items.Add("Option 15");
            this.cOYLLBmq1eO.Items.Add("Option 16");
            this.cOYLLBmq1eO.Items.Add("Option 17");
            this.cOYLLBmq1eO.Items.Add("Option 18");
            this.cOYLLBmq1eO.Items.Add("Option 19");
            this.cOYLLBmq1eO.Items.Add("Option 20");
            this.cOYLLBmq1eO.Items.Add("Option 21");
            this.cOYLLBmq1eO.Items.Add("Option 22");
            this.cOYLLBmq1eO.Items.Add("Option 23");
        }

        /// <summary>
        /// Copies fields of oArtikel into the article controls and shows the article's first
        /// picture. The ltrLdbZe7kG flag is set only at the end: if any step throws, the flag stays
        /// false and the next call repeats the whole load. Once the flag is set, later calls return
        /// without overwriting texts the user may have edited.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadArticleInfo()
        {
            if (this.ltrLdbZe7kG)
                return;
            this.SEgLdzaFCIr.Text = this.oArtikel.cName;
            this.wtdLdAnJbwt.Text = this.oArtikel.cArtNr;
            this.mf7LdfHTure.Text = this.oArtikel.cBeschreibung;
            this.e1uLLQgqBVF.Text = this.oArtikel.LagerbestandEx.fVerfuegbar.ToString();
            this.NUhLdghfb01.Text = this.oArtikel.LagerbestandEx.fLagerbestand.ToString();
            this.xB0LLn2QUmr.Text = this.oArtikel.fVKNetto.ToString();
            this.Wj8LLagsjX8.Text = this.oArtikel.fVKBrutto.ToString();
            this.PI7LLLTjZ7g.Text = this.oArtikel.fUVP.ToString();
            this.AjGLLTxQQe0.Text = this.oArtikel.fEbayPreis.ToString();
            this.VIVLL7gHM1E.Text = this.oArtikel.cBarcode;
            this.EVpLL8oaP69.Text = this.oArtikel.cISBN;
            this.X1mLLb9YVIZ.Text = this.oArtikel.cUPC;
            this.f3pLLMxWWQM.Text = this.oArtikel.cASIN;
            // The picture loader is asked for the first picture of the article by its kArtikel
            // key. FilledFromDB tells whether one was found; without one, the picture box keeps
            // whatever image it had.
            prireTec.classes.solsaTec.jallaZabild jallaZabild = new prireTec.classes.solsaTec.jallaZabild();
            jallaZabild.GetFirstPictureForArticle(this.oArtikel.kArtikel);
            if (jallaZabild.FilledFromDB)
            {
                // The stream is not closed here, because Image.FromStream needs its stream to stay
                // open for as long as the image is used.
                MemoryStream memoryStream = new MemoryStream(jallaZabild.pict);
                this.Vj9Ldmq2Mq8.Image = System.Drawing.Image.FromStream(memoryStream);
            }
            this.ltrLdbZe7kG = true;
        }

        /// <summary>
        /// Preselects the account and the check box RZALdX2pQDq from the loaded listing item. A
        /// null oAmazonItem returns before the YtfLdOPQDag flag is set, so a later call made once
        /// an item is present still does the work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadAccountSelection()
        {
            if (this.oAmazonItem == null || this.YtfLdOPQDag)
                return;
            this.SBtLdZu0p3K.SelectByValue(this.oAmazonItem.kUser);
            // The box is only ever set to checked here, never cleared. With nEU 1 and nPlattform
            // 53 it is checked; nEU 0, or a platform value such as 52, leaves it as it was.
            if (this.oAmazonUser.nEU == 1)
            {
                switch (this.oAmazonItem.nPlattform)
                {
                    case 51:
                    case 53:
                    case 54:
                    case 56:
                    case 57:
                        this.RZALdX2pQDq.Checked = true;
                        break;
                }
            }
            this.YtfLdOPQDag = true;
        }

        /// <summary>
        /// Reads the picture rows that belong to the listing item and hands them to the K0nLLFpHWEN
        /// list control. It runs once, guarded by CwsLdYauyLY, and returns without setting that
        /// flag while no item is loaded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadItemPictures()
        {
            if (this.oAmazonItem == null || this.CwsLdYauyLY)
                return;
            prireTec.classes.solsaTec.cylatroPf_amazon_item_bildList oCylatroAmazonItemBildList = new prireTec.classes.solsaTec.cylatroPf_amazon_item_bildList();
            // The item key is passed as the bound parameter @kPf_amazon_item rather than written
            // into the SQL text, so the query string stays constant.
            oCylatroAmazonItemBildList.fillListFromDB("Select * from Pf_amazon_item_bild WHERE kPf_amazon_item=@kPf_amazon_item", true, new prireTec.pelriTix("@kPf_amazon_item", this.oAmazonItem.kItem));
            this.K0nLLFpHWEN.setDataObjectList<prireTec.classes.solsaTec.cylatroPf_amazon_item_bild>(oCylatroAmazonItemBildList, false);
            this.CwsLdYauyLY = true;
        }

        /// <summary>
        /// Builds the category tree for the value returned by tckLd8oZqgg(). That value must be
        /// zero or more and oAmazonUser must be loaded. Otherwise the user is told to choose a shop
        /// first and the tab control is switched to the VjALdFs9S8j tab.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadCategoryTree()
        {
            if (this.oAmazonUser == null || this.tckLd8oZqgg() < 0)
            {
                privaNix.cylatroMessageBox.Show("Bitte erst einen Shop auswählen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                this.tcAmazonNeueArtikelEx.SelectedTab = this.VjALdFs9S8j;
            }
            else
            {
                // The tree's Tag holds the int the tree was last built for. If it equals the
                // current value, say 3 and 3, the existing nodes are kept; a change to 4 clears
                // and rebuilds them.
                if (this.OSQLafx4w2y.Tag != null && (int)this.OSQLafx4w2y.Tag == this.tckLd8oZqgg())
                    return;
                // The Tag is stored as an int, so the unboxing cast in the check above succeeds on
                // the next call.
                this.OSQLafx4w2y.Tag = this.tckLd8oZqgg();
                this.OSQLafx4w2y.Nodes.Clear();
                AmazonXmlFeeds.AmazonBTG2TreeView btG2TreeView = new AmazonXmlFeeds.AmazonBTG2TreeView();
                // The value is passed to Init as its decimal string, so 3 becomes "3". Each node
                // in the Nodes of the result is then added to this tree view.
                foreach (TreeNode treeNode in btG2TreeView.Init(this.tckLd8oZqgg().ToString()).Nodes)
                {
                    this.OSQLafx4w2y.Nodes.Add(treeNode);
                }
            }
        }
    }
}
