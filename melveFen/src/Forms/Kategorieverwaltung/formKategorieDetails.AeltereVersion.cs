/*
 * Edits and saves a single category, either as a newly inserted record (when
 * IsExchangeKategorieDialog is set) or as an update of an existing one, and can push visibility,
 * rebate, shop and article changes down to its subcategories through stored procedures. The OK
 * handler is the central path: it validates the inputs, writes the category and its language
 * entries, rewrites the visibility, rebate and attribute rows by deleting and re-inserting them,
 * stores the shop assignments and the picture, runs the bulk article and send procedures, and
 * finally logs the insert or update. The other handlers prepare the state that this save reads:
 * the HTML editors fill the description fields, the shop list shows the customer groups kept per
 * shop in tabPagesCategoryContentForSaving, and the shop-assignment buttons mark shops through
 * their radioAdd and radioDel members. cKategorie.kKategorie is used by nearly every save step, so
 * in insert mode the category must be written before anything that refers to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using melveFen.Classes.Image;
using melveFen.Forms.HTMLEdit;
using melveFen.Forms.Preiskalkulation;
using privaNix;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;
using mellaRel;

namespace melveFen.Forms.Kategorieverwaltung
{
    public partial class formKategorieDetails : talteNor.cylatroForm.cylatroForm
    {
        //die ids der kategorie und, falls sie nicht neu ist, aller direkten und indirekten unterkategorien
        private List<int> KategorieIds
        {
            // Builds the list only on the first read and caches it in kategorieIds, so later reads
            // make no further queries. The category's own id always comes first; in edit mode the
            // ids of all direct and indirect subcategories follow, e.g. category 10 with child 11
            // and grandchild 12 gives 10, 11 and 12.
            get
            {
                if (kategorieIds == null)
                {
                    // The placeholder object only needs kKategorie, because only the ids are taken
                    // from the list below.
                    cylatroKategorieList kategorien = new cylatroKategorieList();
                    cylatroKategorie kategorie = new cylatroKategorie();
                    kategorie.kKategorie = cKategorie.kKategorie;
                    kategorien.Add(kategorie);

                    // In insert mode there are no subcategories to look up, so the list holds just
                    // the category's own id.
                    if (!IsExchangeKategorieDialog)
                    {
                        cylatroKategorieList unterkategorien = new cylatroKategorieList();
                        unterkategorien.fillWithDirectAndIndirectSubCategories(cKategorie.kKategorie);
                        kategorien.lObject.AddRange(unterkategorien.lObject);
                    }

                    kategorieIds = kategorien.lObject.Select(k => (int)k.kKategorie).ToList();
                }
                return kategorieIds;
            }
        }

        private List<string> KategorieIdBlocks
        {
            get
            {
                if (kategorieIdBlocks == null)
                {
                    // Cached like KategorieIds; it splits those ids into string blocks of
                    // idBlockSize entries each through createIdBlocks.
                    kategorieIdBlocks = createIdBlocks(KategorieIds, idBlockSize);
                }
                return kategorieIdBlocks;
            }
        }

        /// <summary>
        /// Disables OK for the whole save, and every early return turns it back on so the user can
        /// correct the input. Nothing is written until all checks and the optional shop warning
        /// have passed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            btnOk.Enabled = false;

            // Nochmalige Validierungsprüfung der Felder da die Buttons als Klick und als Validierung verwendet werden

            if (!pfNameStandard.ValidationSuccessful || !(0 <= double.Parse(pfNameStandard.cParsedValue) && double.Parse(pfNameStandard.cParsedValue) <= 65000))
            {
                // Reached when pfNameStandard fails validation or its parsed value lies outside 0
                // to 65000, e.g. 70000; the dialog stays open.
                cylatroMessageBox.Show(language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "error.save.missing.field"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                btnOk.Enabled = true;

                return;
            }


            // When editing, only one of net or gross price may be entered for the bulk price
            // change; in insert mode this check is skipped.
            if (!IsExchangeKategorieDialog && !string.IsNullOrEmpty(inputPreisnetto.Text) && !string.IsNullOrEmpty(inputPreisbrutto.Text))
            {
                cylatroMessageBox.Show(language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "category.details.massupdate.ForbiddenToSetBothFields"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                btnOk.Enabled = true;

                return;
            }

            // An empty price field is allowed, but a filled one must pass its own validation.
            if ((!string.IsNullOrEmpty(inputPreisnetto.Text) && !inputPreisnetto.ValidationSuccessful) || (!string.IsNullOrEmpty(inputPreisbrutto.Text) && !inputPreisbrutto.ValidationSuccessful))
            {
                cylatroMessageBox.Show(language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "category.details.massupdate.InvalidNumberField"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                btnOk.Enabled = true;

                return;
            }


            // If getShopsToConfirm returns any shops, the user must confirm the warning; Cancel
            // leaves the database untouched.
            if (getShopsToConfirm().getCount() != 0)
            {
                string cMessage = language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "category.details.inet.SaveInDBWarningText");
                if (cylatroMessageBox.Show(cMessage, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Cancel) 
                {
                    btnOk.Enabled = true;

                    return;
                }
            }

            Cursor = Cursors.WaitCursor;

            //Wenn kein Name eingegeben wurde, wird der Standardname gesetzt
            if (String.IsNullOrWhiteSpace(txtKategorieName.Text))
            {
                // A name that is empty or only whitespace is replaced by the default caption from
                // the language table.
                cKategorie.cName = language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "category.details.done.OutputForTranslationCaption");
            }

            //Speichern bzw. updaten der Kategorie
            if (IsExchangeKategorieDialog)
            {
                // In insert mode the category is written here first, because every later step
                // reads cKategorie.kKategorie.
                cKategorie.insertInDB();
            }

            //falls die Kategorie neu ist, soll den Spracheinträgen der kategorie noch die jetzt aktuelle kategorie-id zugeordnet werden
            if (IsExchangeKategorieDialog)
            {
                // Each language entry receives the category id, and FilledFromDB is cleared so the
                // save below inserts it as a new row.
                foreach (prireTec.cylatroObject obj in dwLocalizedDataContent.BoundObjects)
                {
                    ((cylatroKategoriesprache) obj).kKategorie = (int)cKategorie.kKategorie;
                    obj.FilledFromDB = false; //muss isnert, aber kein validate machen
                }
            }

            //die kategorie soll auch noch in allen sprach-modellen eingetragen werden
            oDataBindingHandler.saveObjectsInDB();

            //da die kategoriedetails immer die objekte aus der datenbank löschen und die checkboxen checked sind, 
            //kann man es gleich auch davor(jetzt) löschen. so sind neue objekte dazu wieder nicht in der datenbank
            cylatroKategoriesichtbarkeit.deleteByKategorie((int)cKategorie.kKategorie);
            // With the line above, this clears the existing visibility and rebate rows, so the
            // loop below writes the complete current state instead of comparing with the old one.
            cylatroKategorierabatt.deleteByKategorie((int)cKategorie.kKategorie);

            //Kategoriesichtbarkeit und Kategorierabatt eintragen
            foreach (KeyValuePair<cylatroObject, cylatroKundengruppeList> tabCategory in tabPagesCategoryContentForSaving)
            {
                // Each key in tabPagesCategoryContentForSaving is either a shop (drameTor) or
                // another object, and its value holds the customer groups shown for it.
                foreach (cylatroKundengruppe gruppe in tabCategory.Value)
                {
                    //shop-id, sofern es ein shop ist. bei user 0
                    int i_kShop = tabCategory.Key as drameTor != null ? ((drameTor)tabCategory.Key).kShop : 0;
                    // A visibility row is written only for a real shop (kShop not 0) and only for
                    // a group whose checkbox is cleared; checked groups get no row.
                    if (i_kShop != 0 && !gruppe.Checked)
                    {
                        cylatroKategoriesichtbarkeit cKategoriesichtbarkeit = new cylatroKategoriesichtbarkeit();
                        cKategoriesichtbarkeit.kKategorie = (int)cKategorie.kKategorie;
                        cKategoriesichtbarkeit.kKundenGruppe = gruppe.kKundenGruppe;
                        cKategoriesichtbarkeit.kShop = ((drameTor)tabCategory.Key).kShop;
                        cKategoriesichtbarkeit.insertInDB();
                    }

                    // Reads the rebate from the group's inputRabatt member. A value of 0 writes no
                    // row, which together with the delete above removes any earlier rebate.
                    double fRabatt = cylatroLocalizer.LocalizeDouble(gruppe.get("inputRabatt", true));

                    if (fRabatt != 0)
                    {
                        cylatroKategorierabatt cKategorieRabatt = new cylatroKategorierabatt();
                        cKategorieRabatt.kKategorie = (int)cKategorie.kKategorie;
                        cKategorieRabatt.kKundenGruppe = gruppe.kKundenGruppe;
                        // For a non-shop key i_kShop is 0, so the rebate is stored with shop 0.
                        cKategorieRabatt.kShop = i_kShop;
                        cKategorieRabatt.fRabatt = fRabatt;
                        cKategorieRabatt.insertInDB();
                    }
                }
            }

            //Wenn der Haken zu Unterkategorien und Artikel gesetzt ist, so sollen die Änderungen rekursiv durchgeführt werden
            if (rbApplyVisibilityAndRebateToWareGroupsAndSubCategories.Checked || rbApplyVisibilityAndRebateToSubCategories.Checked)
            {
                // Either radio button starts the recursive apply; the two flags tell the procedure
                // whether ware groups are included as well.
                StoredProcedures.spApplyVisibilityRebateToSubCategories((int)cKategorie.kKategorie, convertDbBool(rbApplyVisibilityAndRebateToWareGroupsAndSubCategories.Checked), convertDbBool(rbApplyVisibilityAndRebateToSubCategories.Checked));
            }

            //Shopdaten schreiben bzw nur updaten, wenn ü-Zeichen auftritt
            List<drameTor> amount = lShops.lObject.Where(c => c.get("cInet", true) == "Y").ToList();

            // The amount list above is taken from cInet before these inserts. Each shop with
            // cActive "Y" gets a category-shop row with cInet "Y" and cDelInet "N".
            foreach (drameTor currShop in lShops)
            {
                if (currShop.get("cActive", true) == "Y")
                {
                    cylatroKategorieshop cKategorieshop = new cylatroKategorieshop();
                    cKategorieshop.kKategorie = (int)cKategorie.kKategorie;
                    cKategorieshop.kShop = currShop.kShop;
                    cKategorieshop.cInet = "Y";
                    cKategorieshop.cDelInet = "N";
                    cKategorieshop.insertInDB();
                }
            }


            //Übernahme der alten Shopsichtbarkeit rekursiv ausführen, 
            //wenn mindestens 1 Shop betroffen ist
            if (amount.Count != 0)
            {
                // For shops 3 and 7 this produces a shops element with two shop children holding 3
                // and 7, which is passed as a string to the recursive visibility procedure.
                XElement xShops = new XElement("shops");

                int i_kKategorie = (int)cKategorie.kKategorie;

                foreach (drameTor shop in amount)
                {
                    xShops.Add(new XElement("shop", shop.kShop));
                }

                //rekursive uebernahme soll ausgefuehrt werden

                StoredProcedures.spKategorieShopSichtbarkeitRekursivAnwenden(i_kKategorie, xShops.ToString());
            }



            //Euer Kategorieattribute-Liste soll jetzt auch noch in der Datenbank geschrieben werden
            //Zuerst die kategorie id eintragen
            if (IsExchangeKategorieDialog)
            {
                // In insert mode the attribute objects were created before the category had an id,
                // so the id is filled in here.
                foreach (cylatroKategorieattribute cKategorieAttribut in dwKategorieAttributeCollection.DataObjectList)
                {
                    cKategorieAttribut.kKategorie = (int)cKategorie.kKategorie;
                }
            }

            //da die Attributtabelle immer die objekte aus der datenbank löschen, 
            //da die objekten der checkbox entsprechen, kann man es gleich auch davor(jetzt) löschen. so sind neue objekte dazu wieder nicht in der datenbank
            if (!IsExchangeKategorieDialog)
            {
                // When editing, the existing attribute rows are deleted first so the insert below
                // writes the full list shown in the dialog.
                cylatroKategorieattribute.deleteInDbByCategory((int)cKategorie.kKategorie);
            }

            dwKategorieAttributeCollection.DataObjectList.insertInDB(false);

            //bilder into db
            if (pbKategoriePicture.Image != bmpNoBimap)
            {
                // Saving happens only when the picture box holds something other than the
                // bmpNoBimap placeholder object. If getMemoryStreamSafe returns null, no picture
                // is stored.
                using (MemoryStream ms = ImageTools.getMemoryStreamSafe(pbKategoriePicture.Image))
                {
                    if (ms != null)
                    {
                        byte[] bmpBinary = ms.ToArray();

                        // An existing picture row referenced by PictDBIndex is deleted before the
                        // new one is inserted, so the dialog leaves one picture row behind.
                        if (PictDBIndex != null)
                        {
                            cylatroKategoriepict delPict = new cylatroKategoriepict();
                            delPict.kKategoriePict = (int)PictDBIndex;
                            delPict.deleteInDB();
                        }

                        cylatroKategoriepict cKategoriepict = new cylatroKategoriepict();

                        cKategoriepict.tKategorie_kKategorie = cKategorie.kKategorie;
                        cKategoriepict.cPath = txtImage.Text;
                        cKategoriepict.pict = bmpBinary;
                        // The size stored is the stream length in bytes.
                        cKategoriepict.size = (int)ms.Length;
                        cKategoriepict.DelInet = "N";
                        cKategoriepict.Inet = "Y";
                        // The modification time is stored as a string in the current culture's
                        // format.
                        cKategoriepict.dMod = DateTime.Now.ToString();
                        cKategoriepict.insertInDB();

                        ms.Dispose();

                        pbKategoriePicture.Image.Dispose();
                    }
                }
            }

            //vkl. und wg. artikel ändern und versende artikel
            int defaultselectv = -1;

            // -1 stands for "nothing chosen" whenever the selected item is not a shipping class or
            // a ware group object.
            int cv = cbVk.SelectedItem is cylatroVersandklasse ? ((cylatroVersandklasse)cbVk.SelectedItem).kVersandklasse : defaultselectv;
            int cw = cbWg.SelectedItem is cylatroWarengruppe ? ((cylatroWarengruppe)cbWg.SelectedItem).kWarengruppe : defaultselectv;

            // True only when neither a shipping class nor a ware group was chosen, e.g. cv = -1
            // and cw = 5 gives false.
            bool nothingVK_WG_Selected = cv == defaultselectv && cw == defaultselectv;

            double preisnetto = 0;
            double prereisbrutto = 0;

            // An empty field counts as 0.
            double localizedPreisNetto = !string.IsNullOrEmpty(inputPreisnetto.Text) ? cylatroLocalizer.LocalizeDouble(inputPreisnetto.Text) : preisnetto;
            // The gross price is converted to net through BruttoZuNetto, so both values passed on
            // are net amounts.
            double localizedPreisBrutto = !string.IsNullOrEmpty(inputPreisbrutto.Text) ? PreiskalkulationHilfsberechnungen.BruttoZuNetto(cylatroLocalizer.LocalizeDouble(inputPreisbrutto.Text), null) : prereisbrutto;

            // True when both resulting prices are 0, so an explicitly entered 0 is treated the
            // same as an empty field.
            bool preisAllesRbeiWStueckneuFilled = localizedPreisNetto == preisnetto && localizedPreisBrutto == prereisbrutto;

            if (!IsExchangeKategorieDialog)
            {
                // When editing, the article procedure runs if a shipping class or ware group was
                // chosen or a nonzero price was entered.
                if (!nothingVK_WG_Selected || !preisAllesRbeiWStueckneuFilled)
                {
                    StoredProcedures.spKategorieDetailsArtikelAenderungen((int)cKategorie.kKategorie, cv, cw, (decimal)localizedPreisNetto, (decimal)localizedPreisBrutto, convertDbBool(cbVKPZ.Checked), convertDbBool(cbVKPZAendern.Checked));
                }
            }

            // The send flags follow the choices above. With the ware-group radio button, category
            // and attributes are sent; otherwise a chosen shipping class or ware group sends
            // articles (plus attributes if cbVKPZ is checked), and if attributes are still not
            // flagged, a nonzero price also sends articles (plus attributes if cbVKPZAendern is
            // checked).
            if (!IsExchangeKategorieDialog)
            {
                bool versendeKategorie = false;
                bool versendeArtikel = false;
                bool versendeKategorieAttribute = false;

                if (rbApplyVisibilityAndRebateToWareGroupsAndSubCategories.Checked || rbApplyVisibilityAndRebateToSubCategories.Checked)
                {
                    versendeKategorie = true;
                }
                if (rbApplyVisibilityAndRebateToWareGroupsAndSubCategories.Checked)
                {
                    versendeKategorieAttribute = true;
                }
                else
                {
                    if (!nothingVK_WG_Selected)
                    {
                        versendeArtikel = true;
                        if (cbVKPZ.Checked)
                        {
                            versendeKategorieAttribute = true;
                        }
                    }
                    if (!versendeKategorieAttribute && !preisAllesRbeiWStueckneuFilled)
                    {
                        versendeArtikel = true;
                        if (cbVKPZAendern.Checked)
                        {
                            versendeKategorieAttribute = true;
                        }
                    }
                }
                // Called on every save in edit mode, even when all three flags are false.
                StoredProcedures.spVersendeKategorienArtikel((int)cKategorie.kKategorie, convertDbBool(versendeKategorie), convertDbBool(versendeArtikel), convertDbBool(versendeKategorieAttribute));
            }

            // Log Insert for Create Category or Log Update for Edit Kategory
            if (IsExchangeKategorieDialog)
            {
                // A new category logs an insert and an edited one logs an update.
                cKategorie.logInsertInDb();
            }
            else
            {
                cKategorie.logUpdateInDb();
            }

            // Setting DialogResult closes the modal dialog; OK stays disabled because the form is
            // finished.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// On OK the edited HTML goes both into the text box and directly into
        /// cKategorie.cBeschreibung; Cancel changes nothing.
        /// </summary>
        private void cBearbeiten_Click(object sender, EventArgs e)
        {
            // html editor aufrufen
            HTMLEdit hed = new HTMLEdit(HTMLEdit.HTMLEditReturnType.BodyHtml);
            hed.SetHTML(tbBeschreibung.Text);
            if (hed.ShowDialog() == DialogResult.OK)
            {
                tbBeschreibung.Text = hed.HTML;
                cKategorie.cBeschreibung = hed.HTML;
            }
        }
        /// <summary>
        /// Unlike the description, the meta description reaches its object through the data binding
        /// of tbMetaDesc.
        /// </summary>
        private void cmdBearbeiten_Click(object sender, EventArgs e)
        {
            HTMLEdit hed = new HTMLEdit(HTMLEdit.HTMLEditReturnType.BodyHtml);
            hed.SetHTML(tbMetaDesc.Text);
            if (hed.ShowDialog() == DialogResult.OK)
            {
                tbMetaDesc.Text = hed.HTML;
                dwLocalizedDataContent.getDataBindingControl(tbMetaDesc).loadIntoObject();
            }
        }
        /// <summary>
        /// Each tab switch refreshes the caption and help link and reloads all bound controls from
        /// their objects.
        /// </summary>
        private void tcMain_Selected(object sender, EventArgs e)
        {
            setTabPageTitleAndCaption();
            oDataBindingHandler.loadIntoControls();
        }
        private void setTabPageTitleAndCaption()
        {
            // The caption is the localized title, then IfNewCreated(), then ": " and the selected
            // tab's text.
            txtHelperPage.Text = language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "category.details.caption.cpation") + IfNewCreated() + ": " + tcMain.SelectedTab.Text;

            // Tabs 0 to 4 each get their own help text and help page; any other index keeps the
            // previous description and link.
            switch (tcMain.SelectedIndex)
            {
                case 0:
                    txtHelperPage.Description = language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "category.details.caption.help1");
                    txtHelperPage.HelpUrl = "kategoriverwaltung/kKategorie_kategorieverwaltung_stammdaten.htm";
                    break;
                case 1:
                    txtHelperPage.Description = language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "category.details.caption.help2");
                    txtHelperPage.HelpUrl = "kategoriverwaltung/kKategorie_kategorieverwaltung_stammdaten_inet.htm";
                    break;
                case 2:
                    txtHelperPage.Description = language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "category.details.caption.help3");
                    txtHelperPage.HelpUrl = "kategoriverwaltung/kKategorie_kategorieverwaltung_stammdaten_content.htm";
                    break;
                case 3:
                    txtHelperPage.Description = language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "category.details.caption.help4");
                    txtHelperPage.HelpUrl = "kategoriverwaltung/kKategorie_kategorieverwaltung_stammdaten_eigenschaften.htm";
                    break;
                case 4:
                    txtHelperPage.Description = language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "category.details.caption.help5");
                    txtHelperPage.HelpUrl = "artikel/_kArtikel_artikelverwaltung_preise.htm";
                    break;
            }

        }
        private void lvShops_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Checkboxes are shown only when the selected entry is a shop.
            fcCategoryContent.CYLATROCheckBoxes = lvShops.SelectedItem is drameTor;
            
            //hier bei selectchange im shops listview sollen die kundengruppen/produkteigenschaften von dem gewählten jtlschop im listview gezeigt werden

            fcCategoryContent.setDataObjectList(tabPagesCategoryContentForSaving[(cylatroObject)lvShops.SelectedItem], false);
            // Shows the groups of the selected entry without validating them.
            fcCategoryContent.refreshData(false); //keine validierung
        }


        //beim klicken in listview des categorieattribute dialog wird die default-enter-taste verhindert, bzw der Wert NULL zugewiesen
        private void jlvKategorieAttribut_BeforeSubItemEditingStarts(object Sender, cylatroSubItemEventArgs e)
        {
            // While a cell is being edited, Enter should end the edit rather than trigger OK, so
            // the accept button is removed.
            this.AcceptButton = null;
        }

        //bei beenden der categorieattributebearbeitung soll die enter-Taste wieder dem OK-Button zugewiesen werden
        private void jlvKategorieAttribut_AfterSubItemEditingEnds(object Sender, cylatroSubItemEndEditingEventArgs e)
        {
            // After editing, Enter triggers OK again.
            this.AcceptButton = btnOk;
        }

        /// <summary>
        /// Selected shops whose cInet is "Y" are switched to delete, and in that case the selection
        /// dialog is not shown. Only when no such shop is selected does the dialog open to add or
        /// remove shops.
        /// </summary>
        private void btnEditShopsDo_Click(object sender, EventArgs e)
        {
            // Falls einzelne Shops markiert wurden, die bereits auf Inet=Ü gestellt sind, so soll auf die 
            // Optionen: "Hinzufügen/Entfernen" umgeschaltet / bzw der Shops-Dialog garnicht erst ausgeführt werden

            bool allShopsSelectedAreQmFree = true;
            if (lvShopZuordnung.SelectedCYLATROObjects.getCount() != 0)
            {
                foreach (drameTor shop in lvShopZuordnung.SelectedCYLATROObjects)
                {
                    if (shop.get("cInet", true) == "Y")
                    {
                        shop.set("radioAdd", "");
                        shop.set("radioDel", "Y");
                        ((ComboBox)mapShopZuControl[shop]).SelectedItem = language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "category.details.inet.Delete");

                        allShopsSelectedAreQmFree = false;
                    }
                }
            }
            if (allShopsSelectedAreQmFree)
            {
                // The dialog receives all shops plus the currently active ones, and on OK
                // lShopsCheckedFinally holds the final selection.
                formShopActiveSelectionDialog pShopsActiveSelectionDialog = new formShopActiveSelectionDialog(getCheckShopsObjectsCollection(), getCheckShopsObjectsCollectionActive());
                pShopsActiveSelectionDialog.StartPosition = FormStartPosition.CenterParent;
                pShopsActiveSelectionDialog.ShowDialog();

                if (pShopsActiveSelectionDialog.DialogResult == DialogResult.OK)
                {
                    //-----------alle angezeigten aktiven shops ansehen, ob einzelne zum löschen markiert 
                    //sind(standardfälle, kann auch mit shops aber status 0 in liste stehen bzw ist es in der selction-list)

                    foreach (drameTor shop in getCheckShopsObjectsCollectionActive())
                    {
                        // An active shop the user unchecked is marked for deletion and its combo
                        // box shows the delete text.
                        if (!pShopsActiveSelectionDialog.lShopsCheckedFinally.lObject.Contains(shop))
                        {
                            shop.set("radioAdd", "");
                            shop.set("radioDel", "Y");
                            ((ComboBox)mapShopZuControl[shop]).SelectedItem = language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "category.details.inet.Delete");
                        }
                    }
                    //-----------alle angezeigten aktiven shops ansehen, ob einzelne zum hinzufuegen markiert 
                    //sind(ueberfall wenn alle inaktiven erscheinen sollen, ganze collection uebergeben kommt aber nur inaktive)

                    foreach (drameTor shop in pShopsActiveSelectionDialog.lShopsCheckedFinally)
                    {
                        // A checked shop that was not active is marked for adding; addOrSetMember
                        // also creates the member if the shop does not have it yet.
                        if (!getCheckShopsObjectsCollectionActive().lObject.Contains(shop))
                        {
                            shop.addOrSetMember("radioAdd", "Y", System.Data.SqlDbType.VarChar);
                            shop.addOrSetMember("radioDel", "N", System.Data.SqlDbType.VarChar);
                            ((ComboBox)mapShopZuControl[shop]).SelectedItem = language.LanguageTools.GetLanguageStringByXmlAndTag(ApplicationConfig.arrbAppLanguageXML, "category.details.inet.Add");
                        }
                    }
                }
                pShopsActiveSelectionDialog.Dispose();
            }
            // Either way the shop view is reloaded so that its content and colors show the new
            // marks, and the selection is cleared.
            this.loadInhaltSkalarKategorieShop();
            this.loadColorsSekundarKategorieShop();

            lvShopZuordnung.UnselectAll();
        }

        /// <summary>
        /// For each selected shop, an empty or missing cInet marks it radioAdd "N" and radioDel "Y"
        /// and hides its combo box, while "Y" marks it radioAdd "" and radioDel "Y". Any other
        /// cInet value leaves the shop unchanged.
        /// </summary>
        private void btnEditShopsTakeOver_Click(object sender, EventArgs e)
        {
            foreach (drameTor swapShop in lvShopZuordnung.SelectedCYLATROObjects)
            {
                //Falls der Status von aktiv auf QM-Frei gestellt werden soll, soll das Attribut delshop gesetzt werden
                string cMode = swapShop.get("cInet", true);

                switch (cMode)
                {
                    //----Als Ohnehin Qm-frei muss der Shop nicht weiter ins Gewicht fallen
                    case null:
                    case "":
                        swapShop.addOrSetMember("radioAdd", "N", System.Data.SqlDbType.VarChar);
                        swapShop.addOrSetMember("radioDel", "Y", System.Data.SqlDbType.VarChar);
                        ((ComboBox)mapShopZuControl[swapShop]).Visible = false;
                        break;
                    //-----Soll auf QM-Frei gestellt wrden und muss somit auch Artikel/Zuordnung des Shops gelöscht werden
                    case "Y":
                        swapShop.addOrSetMember("radioAdd", "", System.Data.SqlDbType.VarChar);
                        swapShop.addOrSetMember("radioDel", "Y", System.Data.SqlDbType.VarChar);
                        break;
                }
            }
            // Reloads content and colors so the new marks become visible, then clears the
            // selection.
            this.loadInhaltSkalarKategorieShop();
            this.loadColorsSekundarKategorieShop();

            lvShopZuordnung.UnselectAll();
        }
    }
}
