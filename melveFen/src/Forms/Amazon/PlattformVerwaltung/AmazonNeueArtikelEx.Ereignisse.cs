/*
 * Event handlers for a Windows Forms dialog that builds an Amazon listing for one article in
 * `_artikel`. The image handlers keep an ordered list of image records in the virtual list view
 * `listView1` and preview the selected one in `pictureBox6`. The language and category handlers
 * drive `dbAmazonXMLTranslation` and the category fields. Saving turns the serialized feed class
 * into an XML document and lets `_amazonProduct` build the product feed from it. It then writes
 * the item, offer, self-created and image records through the shared fields `_selectedItem`,
 * `_AngebotNeu` and `_Selbsterstellt`. The export handlers dump the validation, category and
 * translation tables as HTML-style tables into a file chosen beforehand.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using privaNix;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using Language = mellaRel.StructsAndEnums.Language;

#endregion

namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    public partial class AmazonNeueArtikelEx : talteNor.cylatroForm.cylatroForm
    {
        private void btnAddCustomImage_Click(object c, EventArgs e)
        {
            custom_chooseFile.Title = "(*.png)|*.png";
            // The first filter entry is the one preselected, because `FilterIndex` defaults to 1,
            // so the dialog opens showing only PNG files.
            custom_chooseFile.Filter = "Custom image to put up|*.png|All Supported Files|*.bmp;*.exif;*.gif;*.ico;*.jpg;*.jpeg;*.png|Bitmap (.bmp)|*.bmp|Exchangeable Image File (.exif)|*.exif|GIF (.gif)|*.gif|Icon File (.ico)|*.ico|JPEG (.jpg,.jpeg)|*.jpg;*.jpeg|PNG (.png)|*.png|TIFF (.tif,.tiff)|*.tif;*.tiff|Windows Metafile (.wmf)|*.wmf|All files (*.*)|*.*";
            if (custom_chooseFile.ShowDialog() == DialogResult.OK)
            {
                // Two objects are built: `art_img` is the article image record and `item` is the
                // listing image entry that wraps it and is shown in the list.
                cylatroPf_amazon_item_bild item = new cylatroPf_amazon_item_bild();
                jallaZabild art_img = new jallaZabild();
                art_img.kArtikel = (int)_artikel.kArtikel;
                art_img.cPath = custom_chooseFile.FileName;
                MemoryStream stream = new MemoryStream();
                Image tmp;
                try
                {
                    // GDI+ raises `OutOfMemoryException` for files it cannot decode as an image,
                    // which is why that exception is read here as "not an image" rather than as a
                    // lack of memory.
                    tmp = Image.FromFile(custom_chooseFile.FileName);
                }
                catch (OutOfMemoryException)
                {
                    cylatroMessageBox.Show("The selected file is not a supported image!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Disposing the loaded image once it is saved releases the lock that
                // `Image.FromFile` keeps on the file.
                using (tmp)
                {
                    // Every accepted format is re-encoded as PNG, so `pict` always holds PNG
                    // bytes, whatever the source file was.
                    tmp.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                }
                art_img.pict = stream.ToArray();
                // `nSize` is the length of the PNG encoding, not the size of the chosen file on
                // disk.
                art_img.nSize = (int)stream.Length;
                // `nNr` is the zero-based position at the end of the list: with three images
                // already listed, the new one gets 3.
                art_img.nNr = listView1.VirtualListSize;
                art_img.dMod = DateTime.Now.ToString();
                // The item key is only known when an existing listing is being edited; for a new
                // listing, `btnSave_Click` assigns it to every image later.
                if (_selectedItem != null)
                {
                    item.kItem = _selectedItem.kItem;
                }

                item.cHerkunft = "Custom";
                // The display name is everything after the last backslash, so "C:\img\a.png" gives
                // "a.png"; a name without a backslash yields -1 + 1 = 0 and stays whole.
                item.cName = custom_chooseFile.FileName.Substring(custom_chooseFile.FileName.LastIndexOf(@"\") + 1);
                item.kArtikelBild = art_img.kArtikelBild;
                item.cPath = custom_chooseFile.FileName;
                item.ArtikelBild = art_img;
                item.pict = art_img.pict;
                // Passing the current count as the index appends the entry at the end of the list.
                listView1.setDataObject(item, listView1.VirtualListSize);
            }
        }

        private void btnAddImageFromDB_Click(object c, EventArgs e)
        {
            // The picker dialog is given the current article, and its chosen record is read from
            // `ArtikelBildSelected` only after it closes with OK.
            AmazonNeueArtikelExBildAusDB frmBilderAusDB = new AmazonNeueArtikelExBildAusDB(_artikel);
            if (frmBilderAusDB.ShowDialog() == DialogResult.OK)
            {
                cylatroPf_amazon_item_bild item = new cylatroPf_amazon_item_bild();
                if (_selectedItem != null)
                {
                    item.kItem = _selectedItem.kItem;
                }

                item.cHerkunft = "DB";
                // The name uses the count before adding, so with two images listed the new one is
                // called "Artikelbild 2".
                item.cName = "Artikelbild " + listView1.VirtualListSize.ToString();
                item.cPath = frmBilderAusDB.ArtikelBildSelected.cPath;
                // Position and size are stored as string-typed dynamic members here, whereas
                // custom images set the typed fields on their `ArtikelBild`.
                item.addOrSetMember("nNr", frmBilderAusDB.ArtikelBildSelected.nNr.ToString(), SqlDbType.VarChar);
                item.addOrSetMember("nSize", frmBilderAusDB.ArtikelBildSelected.nSize.ToString(), SqlDbType.VarChar);
                item.kArtikelBild = frmBilderAusDB.ArtikelBildSelected.kArtikelBild;
                item.ArtikelBild = frmBilderAusDB.ArtikelBildSelected;
                item.pict = frmBilderAusDB.ArtikelBildSelected.pict;
                listView1.setDataObject(item, listView1.VirtualListSize);
            }
        }

        private void btnRemoveImage_Click(object c, EventArgs e)
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                // The handler rebuilds a fresh list from the shown objects, changes it, and hands
                // it back to the view. Only the first selected object is removed.
                cylatroPf_amazon_item_bildList list = new cylatroPf_amazon_item_bildList();
                foreach (cylatroPf_amazon_item_bild i in listView1.DataObjectList)
                {
                    list.Add(i);
                }

                list.Remove((cylatroPf_amazon_item_bild)listView1.SelectedCYLATROObjects[0]);
                listView1.setDataObjectList(list, false);
            }
        }

        private void btnMoveImageUp_Click(object c, EventArgs e)
        {
            // The top entry cannot move up, so index 0 is excluded.
            if (listView1.SelectedIndices.Count > 0 && listView1.SelectedIndices[0] > 0)
            {
                cylatroPf_amazon_item_bildList list = new cylatroPf_amazon_item_bildList();
                foreach (cylatroPf_amazon_item_bild i in listView1.DataObjectList)
                {
                    list.Add(i);
                }

                cylatroPf_amazon_item_bild switchbild;
                switchbild = (cylatroPf_amazon_item_bild)listView1.SelectedCYLATROObjects[0];
                list.Remove(switchbild);
                // Removing and then inserting one slot earlier swaps the entry with its
                // predecessor. With A, B, C and C selected at 2, removal gives A, B and inserting
                // at 1 gives A, C, B.
                int switchpos = listView1.SelectedIndices[0] - 1;
                list.lObject.Insert(switchpos, switchbild);
                listView1.setDataObjectList(list, false);
                // The moved entry is selected again, so repeated clicks keep moving the same
                // image.
                listView1.getLVI(switchpos).Selected = true;
            }
        }

        private void btnMoveImageDown_Click(object c, EventArgs e)
        {
            // The last entry cannot move down, so the index must be below `VirtualListSize - 1`.
            if (listView1.SelectedIndices.Count > 0 && listView1.SelectedIndices[0] < listView1.VirtualListSize - 1)
            {
                cylatroPf_amazon_item_bildList list = new cylatroPf_amazon_item_bildList();
                foreach (cylatroPf_amazon_item_bild i in listView1.DataObjectList)
                {
                    list.Add(i);
                }

                cylatroPf_amazon_item_bild switchbild;
                switchbild = (cylatroPf_amazon_item_bild)listView1.SelectedCYLATROObjects[0];
                list.Remove(switchbild);
                // After the removal, index + 1 lies just past the former next entry. With A, B, C
                // and B selected at 1, removal gives A, C and inserting at 2 gives A, C, B.
                int switchpos = listView1.SelectedIndices[0] + 1;
                list.lObject.Insert(switchpos, switchbild);
                listView1.setDataObjectList(list, false);
                listView1.getLVI(switchpos).Selected = true;
            }
        }

        private void listView1_SelectedIndexChanged(object c, EventArgs e)
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                cylatroPf_amazon_item_bild item = (cylatroPf_amazon_item_bild)listView1.SelectedCYLATROObjects[0];
                // The stream is left open because an image created by `Image.FromStream` needs its
                // stream for as long as the image is used.
                MemoryStream ms = new MemoryStream(item.pict);
                // The old image is disposed only after the picture box points at the new one (or
                // at null), so the box never displays a disposed image.
                Image oldImage = pictureBox6.Image;
                pictureBox6.Image = Image.FromStream(ms);
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
            }
            else
            {
                Image oldImage = pictureBox6.Image;
                pictureBox6.Image = null;
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
            }
        }

        private void treeView_NodeMouseClick(object c, TreeNodeMouseClickEventArgs e)
        {
            // The node's Tag string goes to one of two text boxes, chosen by `radioButton1`:
            // `textBox9` when it is checked, `textBox7` otherwise.
            if (!radioButton1.Checked)
            {
                textBox7.Text = (string)e.Node.Tag;
            }
            else
            {
                textBox9.Text = (string)e.Node.Tag;
            }
        }

        /// <summary>
        /// Without a user and a platform chosen, the category selection is undone and the platform
        /// tab is shown. Setting SelectedIndex to -1 raises this handler again, where it returns
        /// at once.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object c, EventArgs e)
        {
            // Pending window messages are processed before the checks below run.
            Application.DoEvents();
            if (comboBox1.SelectedIndex < 0)
            {
                return;
            }

            if (_user == null || GetPlattform() < 0)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Asterisk;
                cylatroMessageBox.Show("Please login first!", buttons, icon, MessageBoxDefaultButton.Button1);
                comboBox1.SelectedIndex = -1;
                tcAmazonVerwaltung.SelectedTab = tpPlattform;
                return;
            }

            // The displayed combo text is mapped back to its translation key, and that key selects
            // what `translateAmazonXmlFile` loads.
            translateAmazonXmlFile(dbAmazonXMLTranslation.GetKey(((ComboBox)comboBox1).SelectedItem.ToString()));
        }

        private void radioButtonLanguage_CheckedChanged(object c, EventArgs e)
        {
            // The handler is shared by several radio buttons and tells them apart by the sender.
            // Only `radioButton3` and `radioButton4` change the GUI language; the marketplace
            // language is set for any sender.
            RadioButton btn = (RadioButton)c;
            if (btn == radioButton3)
            {
                dbAmazonXMLTranslation.SetGUILanguage(Language.English);
            }
            else if (btn == radioButton4)
            {
                dbAmazonXMLTranslation.SetGUILanguage(Language.German);
            }

            // The marketplace language follows the platform number. For example, 54 gives Spanish,
            // and any number not listed, including a negative one, keeps English.
            Language lang_amazon = Language.English;
            switch (GetPlattform())
            {
                case 51:
                    lang_amazon = Language.English;
                    break;
                case 53:
                    lang_amazon = Language.German;
                    break;
                case 54:
                    lang_amazon = Language.Spanish;
                    break;
                case 56:
                    lang_amazon = Language.French;
                    break;
                case 57:
                    lang_amazon = Language.Italian;
                    break;
            }

            dbAmazonXMLTranslation.SetMarketPlaceLanguage(lang_amazon);

            // The translations are refreshed after both languages are set, so they reflect the new
            // pair.
            SetAmazonXMLTranslations();
        }

        private void btnSave_Click(object c, EventArgs e)
        {
            // The serializer type comes from the static save holder, and without it nothing can be
            // serialized, so the handler stops after the message.
            Type xsdType = melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonClassSave.Type;
            if (xsdType == null)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Error;
                cylatroMessageBox.Show("No valid Validation File found!", buttons, icon, MessageBoxDefaultButton.Button1);
                return;
            }

            XmlSerializer productSerializer = new XmlSerializer(xsdType);
            MemoryStream memoryStream = new MemoryStream();
            productSerializer.Serialize(memoryStream, melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonClassSave.AmazonClass);
            // The stream is rewound after serializing; otherwise `ReadToEnd` would start at the
            // end and return an empty string.
            memoryStream.Position = 0;
            StreamReader sr = new StreamReader(memoryStream);
            string temp = sr.ReadToEnd();
            sr.Close();

            XmlDocument doc = new XmlDocument();
            doc.InnerXml = temp;


            // If the product does not pass validation, nothing is written and the form stays open.
            if (IsValidProduct())
            {
                // On success the serialized document is replaced by the feed document
                // `_amazonProduct` built from it. On failure its error message is shown, and the
                // handler returns before any file or database write.
                if (_amazonProduct.CreateXmlProductFeed(doc))
                {
                    doc = _amazonProduct.GetXmlDocument();
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBoxIcon icon = MessageBoxIcon.Warning;
                    cylatroMessageBox.Show(_amazonProduct.ErrorMessage, buttons, icon, MessageBoxDefaultButton.Button1);
                    return;
                }

                // The feed XML is written to xml.txt in the program folder, overwriting the
                // previous file since append is false.
                using (StreamWriter wr = new StreamWriter(Application.StartupPath + @"\xml.txt", false))
                {
                    wr.Write(doc.InnerXml);
                    wr.Flush();
                }
                // A null `_selectedItem` means a new listing, which inserts three linked records.
                // Otherwise the existing records are updated, and that branch needs `_AngebotNeu`
                // and `_Selbsterstellt` to be set already.
                if (_selectedItem == null)
                {
                    _selectedItem = new cylatroPf_amazon_item();
                    _selectedItem.cPartialClass = _partialClass;
                    _selectedItem.cPartialSubClass = _partialSubClass;
                    _selectedItem.cSellerSKU = textBox13.Text;
                    _selectedItem.dErstellt = DateTime.Now;
                    _selectedItem.kArtikel = _artikel.kArtikel;
                    _selectedItem.kUser = _user.kUser;
                    if (_artikel.kVaterArtikel > 0)
                    {
                        cylatroPf_amazon_item father_item = new cylatroPf_amazon_item();
                        // The parent item is found by the SKU pattern "IID" followed by the
                        // parent article key, and only when the article has a parent (kVaterArtikel > 0).
                        father_item.fillFromDB(string.Format("cSellerSKU = 'IID{0}'", _artikel.kVaterArtikel), true);
                        _selectedItem.kVaterItem = father_item.kItem;
                    }

                    _selectedItem.nIstVater = _artikel.nIstVater;
                    _selectedItem.nPlattform = (short)GetPlattform();
                    // The stored language is "en" when the English GUI button is checked and "de"
                    // in every other case.
                    _selectedItem.cSpracheSelected = radioButton3.Checked ? "en" : "de";
                    _selectedItem.xXML = doc.InnerXml;
                    _selectedItem.insertInDB();

                    // The offer and the self-created record are built after the item insert. They
                    // copy SKU, user and platform from it, and `kItem` is read only after
                    // `insertInDB` has run.
                    _AngebotNeu = new cylatroPf_amazon_angebot_neu();
                    _AngebotNeu.cSellerSKU = _selectedItem.cSellerSKU;
                    _AngebotNeu.kUser = _selectedItem.kUser;
                    _AngebotNeu.nPlattform = GetPlattform();
                    _AngebotNeu.nQuantity = GetQuantity();
                    _AngebotNeu.fPrice = PriceOrFalse();
                    _AngebotNeu.cProductId = textBox3.Text;
                    _AngebotNeu.nProductIdType = (int)getValueFromComboBoxTag();
                    _AngebotNeu.cConditionNote = textBox17.Text;
                    _AngebotNeu.nCondition = (int)GetCondition();
                    _AngebotNeu.dErstellt = DateTime.Now;
                    // A new offer starts with status 1 and its self-created record with status 0;
                    // the update branch below sets the same two values again.
                    _AngebotNeu.nStatus = 1;
                    _AngebotNeu.insertInDB();

                    _Selbsterstellt = new cylatroPf_amazon_angebot_selbsterstellt();
                    _Selbsterstellt.cSellerSKU = _AngebotNeu.cSellerSKU;
                    _Selbsterstellt.kUser = _AngebotNeu.kUser.ToString();
                    _Selbsterstellt.nPlattform = _AngebotNeu.nPlattform;
                    _Selbsterstellt.kItem = _selectedItem.kItem;
                    _Selbsterstellt.dErstellt = DateTime.Now;
                    _Selbsterstellt.nStatus = 0;
                    _Selbsterstellt.insertInDB();
                }
                else
                {
                    // Only the statuses and the item XML are written in this branch. The offer's
                    // price, quantity and condition fields are not reassigned here.
                    _AngebotNeu.nStatus = 1;
                    _AngebotNeu.updateInDB();

                    _Selbsterstellt.nStatus = 0;
                    _Selbsterstellt.updateInDB();

                    _selectedItem.xXML = doc.InnerXml;
                    _selectedItem.updateInDB();
                }

                // Every listed image is tied to the saved item's key. Records loaded from the
                // database are updated, and new ones are inserted.
                foreach (cylatroPf_amazon_item_bild item in listView1.DataObjectList)
                {
                    item.kItem = _selectedItem.kItem;
                    if (item.FilledFromDB)
                    {
                        item.updateInDB();
                    }
                    else
                    {
                        item.insertInDB();
                    }
                }

                // Setting `DialogResult` to OK before closing lets the caller see that the listing
                // was saved.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void control_Validated(object c, EventArgs e)
        {
            if (!_amazonProduct.ValidateControl((Control)c) && !string.IsNullOrWhiteSpace(_amazonProduct.ErrorMessage) && !_suppressValidationMessage)
            {
                cylatroMessageBox.Show(_amazonProduct.ErrorMessage, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnChooseExportFile_Click(object c, EventArgs e)
        {
            // `CheckFileExists` is false, so a new file name may be typed as the export target.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.CheckFileExists = false;
            dialog.CheckPathExists = true;
            dialog.Multiselect = false;
            dialog.RestoreDirectory = true;
            dialog.Filter = "(*.csv)|*.csv";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = dialog.FileName;
                // The export button is enabled only once a target path has been chosen.
                button2.Enabled = true;
            }
        }

        private void btnExport_Click(object c, EventArgs e)
        {
            cylatroPf_amazon_validationList valList = new cylatroPf_amazon_validationList();
            cylatroPf_amazon_xml_katList katList = new cylatroPf_amazon_xml_katList();
            cylatroPf_amazon_xml_transList transList = new cylatroPf_amazon_xml_transList();

            // All three tables are loaded in full before any output is built.
            valList.getAllObjects();
            katList.getAllObjects();
            transList.getAllObjects();

            using (new Label())
            {
                // An existing target is deleted first, because the writer below opens the file in
                // append mode.
                if (File.Exists(textBox1.Text))
                {
                    File.Delete(textBox1.Text);
                }
            }

            var MySbFile = new StringBuilder();
            var MySbInner = new StringBuilder();

            // `i` counts all rows of the current table, and `j` counts rows in the chunk being
            // built.
            int h = 0;
            int i = 0;
            int j = 0;

            // Rows are grouped into chunks of 50, and each full chunk is written out as its own
            // table. With 120 rows, tables are written after rows 50 and 100, and the last 20 go
            // into the table after the loop.
            foreach (cylatroPf_amazon_validation cylatroPfAmazonValidation in valList)
            {
                i++;
                j++;
                // Blank help text is shown as "-", and a blank example or `maxOccurs` as a
                // non-breaking space. The closing TBODY tag is added to the last row of a chunk or
                // of the whole list.
                MySbInner.AppendLine(string.Format(@"<TR><TD>{0}</TD><TD>{1}</TD><TD>{2}</TD><TD>{3}</TD><TD>{4}</TD><TD>{5}</TD><TD>{6}</TD><TD>{7}</TD><TD>{8}</TD>{9}</TR>", cylatroPfAmazonValidation.cName, cylatroPfAmazonValidation.minLength, cylatroPfAmazonValidation.maxLength,
                    cylatroPfAmazonValidation.cPattern, cylatroPfAmazonValidation.cType, string.IsNullOrWhiteSpace(cylatroPfAmazonValidation.@get("cHelp", true)) ? "-" : cylatroPfAmazonValidation.@get("cHelp", true), string.IsNullOrWhiteSpace(cylatroPfAmazonValidation.@get("Beispiel", true)) ? "&nbsp;" : cylatroPfAmazonValidation.@get("Beispiel", true), cylatroPfAmazonValidation.minOccurs, string.IsNullOrWhiteSpace(cylatroPfAmazonValidation.@get("maxOccurs", true)) ? "&nbsp;" : cylatroPfAmazonValidation.@get("maxOccurs", true), (j == 50) || (i == valList.lObject.Count) ? @"</TBODY>" : ""));

                if (j == 50)
                {
                    h++;
                    MySbFile.AppendLine(@"<table class=""border"">");
                    MySbFile.AppendLine(string.Format(@" <thead><th>Name</th><th>MinLength</th><th>MaxLength</th><th>Pattern</th><th>Typ</th><th>Beschreibung</th><th>Beispiel</th><th>minOccurs</th><th>maxOccurs</th></tr></thead> {0}", MySbInner.ToString(), h));
                    MySbFile.AppendLine(@"</table></div>");

                    j = 0;
                    MySbInner.Clear();
                }
            }

            // The remainder is written under the Validation heading. When the row count is an
            // exact multiple of 50, or the list is empty, this table has no rows.
            h++;
            MySbFile.AppendLine(@"<div><H3 class=""open"">Validation</H3><table class=""border"">");
            MySbFile.AppendLine(string.Format(@"<thead><th>Name</th><th>MinLength</th><th>MaxLength</th><th>Pattern</th><th>Typ</th><th>Beschreibung</th><th>Beispiel</th><th>minOccurs</th><th>maxOccurs</th></tr></thead> {0}", MySbInner.ToString(), h));
            MySbFile.AppendLine(@"</table></div>");
            MySbInner.Clear();

            i = j = 0;
            // Categories are chunked the same way, with a blank description shown as "-".
            foreach (cylatroPf_amazon_xml_kat katItem in katList)
            {
                i++;
                j++;
                MySbInner.AppendLine(string.Format(@"<TR><TD>{0}</TD><TD>{1}</TD><TD>{2}</TD><TD>{3}</TD><TD>{4}</TD><TD>{5}</TD>{6}</TR>", katItem.kID, string.IsNullOrWhiteSpace(katItem.@get("cBeschreibung", true)) ? "-" : katItem.@get("cBeschreibung", true), katItem.cName, katItem.kBrowseNode, katItem.nPlattform, katItem.nEbene, (j == 50) || (i == katList.lObject.Count) ? @"</TBODY>" : ""));

                if (j == 50)
                {
                    h++;
                    MySbFile.AppendLine(@"<div><H3 class=""open"">Categories</H3><table class=""border"">");
                    MySbFile.AppendLine(string.Format(@"<thead><th>kID</th><th>cBeschreibung</th><th>cName</th><th>kBrowseNode</th><th>nPlattform</th><th>nEbene</th></tr></thead> {0}", MySbInner.ToString(), h));
                    MySbFile.AppendLine(@"</table></div>");
                    j = 0;
                    MySbInner.Clear();
                }
            }

            // The remaining category rows form the final Categories table.
            h++;
            MySbFile.AppendLine(@"<div><H3 class=""open"">Categories</H3><table class=""border"">");
            MySbFile.AppendLine(string.Format(@"<thead><th>kID</th><th>cBeschreibung</th><th>cName</th><th>kBrowseNode</th><th>nPlattform</th><th>nEbene</th></tr></thead> {0}", MySbInner.ToString(), h));
            MySbFile.AppendLine(@"</table></div>");

            MySbInner.Clear();
            i = j = 0;

            // Translations are chunked the same way, with one row per name holding its English and
            // German text.
            foreach (cylatroPf_amazon_xml_trans transItem in transList)
            {
                i++;
                j++;
                MySbInner.AppendLine(string.Format(@"<TR><TD>{0}</TD><TD>{1}</TD><TD>{2}</TD>{3}</TR>", transItem.cName, transItem.cEnglish, transItem.cGerman, (j == 50) || (i == transList.lObject.Count) ? @"</TBODY>" : ""));

                if (j == 50)
                {
                    h++;
                    MySbFile.AppendLine(@"<div><H3 class=""open"">Translations</H3><table class=""border"">");
                    MySbFile.AppendLine(string.Format(@"<thead><th>cName</th><th>cEnglish</th><th>cGerman</th></tr></thead> {0}", MySbInner.ToString(), h));
                    MySbFile.AppendLine(@"</table></div>");
                    j = 0;
                    MySbInner.Clear();
                }
            }

            // The remaining translation rows form the final Translations table.
            h++;
            MySbFile.AppendLine(@"<div><H3 class=""open"">Translations</H3><table class=""border"">");
            MySbFile.AppendLine(string.Format(@"<thead><th>cName</th><th>cEnglish</th><th>cGerman</th></tr></thead> {0}", MySbInner.ToString(), h));
            MySbFile.AppendLine(@"</table></div>");

            j = 0;
            MySbInner.Clear();

            // `Encoding.Default` writes in the system's default code page on .NET Framework.
            // Because the file was deleted above, append mode writes the whole output into an
            // empty file.
            using (StreamWriter writer = new StreamWriter(textBox1.Text, true, Encoding.Default))
            {
                writer.Write(MySbFile.ToString());
                writer.Flush();
            }
        }
    }
}
