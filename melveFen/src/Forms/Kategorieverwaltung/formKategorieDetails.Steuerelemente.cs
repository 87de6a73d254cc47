namespace melveFen.Forms.Kategorieverwaltung
{
    using System;
    using System.IO;
    using melveFen.Classes.Image;
    using System.Windows.Forms;
    using privaNix;
    using cylatroLabel = privaNix.cylatroLabel;
    using prireTec;
    using prireTec.classes.solsaTec;
    using talteNor;
    using talteNor.cylatroListViewEx;

    /// <summary>
    /// What the constructor (formKategorieDetails.Laden.cs) calls and the parts of this version do not hold: the layout of
    /// the controls that formKategorieDetails.cs declares (the Designer file beside it lays out another version of the
    /// dialog), the controls and fields the constructor reads that nobody declares, and its helpers.
    /// </summary>
    public partial class formKategorieDetails
    {
        /// <summary>The shops and the Wawi platform whose customer groups the rebate list shows.</summary>
        private ComboBox comboBoxShops;
        private GroupBox groupBoxArticleChanges;
        private ComboBox comboBoxShippingClass;
        private ComboBox comboBoxGoodsGroup;
        private TextBox textBoxMetaDescription;
        private cylatroLabel lbPictureSize;

        /// <summary>The key of the category's stored picture (null: none).</summary>
        private int? _miCategoryPictKey;

        /// <summary>The header id of the shops' "visibles Sortiment" column.</summary>
        private int visibleAssortmentColumn;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            imageListTabs = new ImageList(components);
            imageListIcons = new ImageList(components);
            dialogHeader = new cylatroDialogHeader { Dock = DockStyle.Top };
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, "OK"));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, "Abbrechen"));
            tabControl = new cylatroTabControl { Dock = DockStyle.Fill, ImageList = imageListTabs };
            tabPageGeneral = new TabPage("Allgemein");
            tabPageLanguages = new TabPage("Sprachen");
            tabPageAttributes = new TabPage("Attribute");
            tabPageImages = new TabPage("Bild");
            tabPageArticles = new TabPage("Artikel");
            tabControl.TabPages.AddRange(new[] { tabPageGeneral, tabPageLanguages, tabPageAttributes, tabPageImages, tabPageArticles });

            // General: names and meta data, settings, merge, the shops and the customer groups with their rebate.
            groupBoxNames = new GroupBox { Text = "Kategorie", Dock = DockStyle.Fill };
            labelName = new cylatroLabel { Text = "Name:" };
            textBoxName = new cylatroTextBox { Name = "textBoxName" };
            labelDescription = new cylatroLabel { Text = "Beschreibung:" };
            textBoxDescription = new cylatroTextBox();
            buttonEditDescription = new Button { Text = "..." };
            labelMetaTitle = new cylatroLabel { Text = "Meta-Titel:" };
            textBoxMetaTitle = new TextBox();
            labelMetaKeywords = new cylatroLabel { Text = "Meta-Keywords:" };
            textBoxMetaKeywords = new TextBox();
            labelMetaDescription = new cylatroLabel { Text = "Meta-Beschreibung:" };
            textBoxMetaDescription = new TextBox();
            labelUrlPath = new cylatroLabel { Name = "labelUrlPath", AutoSize = true };
            groupBoxNames.Controls.Add(Rows(labelName, textBoxName, labelDescription, textBoxDescription, null, buttonEditDescription,
                labelMetaTitle, textBoxMetaTitle, labelMetaKeywords, textBoxMetaKeywords, labelMetaDescription, textBoxMetaDescription,
                null, labelUrlPath));
            groupBoxSettings = new GroupBox { Text = "Einstellungen", Dock = DockStyle.Fill };
            checkBoxActive = new CheckBox { Text = "aktiv", AutoSize = true };
            checkBoxRecursive = new CheckBox { Text = "Unterkategorien", AutoSize = true };
            comboBoxAction = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            groupBoxSettings.Controls.Add(Rows(null, checkBoxActive, null, checkBoxRecursive, null, comboBoxAction));
            groupBoxMerge = new cylatroGroupBox { Text = "Zusammenführen", Dock = DockStyle.Fill };
            buttonSelectMergeCategory = new Button { Text = "Kategorie wählen", AutoSize = true };
            buttonMerge = new Button { Text = "Zusammenführen", AutoSize = true };
            groupBoxMerge.Controls.Add(Rows(null, buttonSelectMergeCategory, null, buttonMerge));
            listViewShops = new cylatroListViewEx { Dock = DockStyle.Fill };
            comboBoxShops = new ComboBox { Name = "comboBoxShops", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
            comboBoxShops.SelectedIndexChanged += cboShops_SelectedIndexChanged;
            listViewCustomerGroups = new cylatroListViewEx { Dock = DockStyle.Fill };
            var panelRebate = new Panel { Dock = DockStyle.Fill };
            panelRebate.Controls.Add(listViewCustomerGroups);
            panelRebate.Controls.Add(comboBoxShops);
            tableLayoutPanelGeneral = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            tableLayoutPanelGeneral.Controls.Add(groupBoxNames, 0, 0);
            tableLayoutPanelGeneral.SetRowSpan(groupBoxNames, 2);
            tableLayoutPanelGeneral.Controls.Add(groupBoxSettings, 1, 0);
            tableLayoutPanelGeneral.Controls.Add(groupBoxMerge, 1, 1);
            tableLayoutPanelGeneral.Controls.Add(listViewShops, 0, 2);
            tableLayoutPanelGeneral.Controls.Add(panelRebate, 1, 2);
            tabPageGeneral.Controls.Add(tableLayoutPanelGeneral);

            // Languages other than the standard one.
            labelLanguage = new cylatroLabel { Text = "Sprache:" };
            comboBoxLanguage = new cylatroComboBoxExt { DropDownStyle = ComboBoxStyle.DropDownList };
            labelLanguageName = new cylatroLabel { Text = "Name:" };
            textBoxLanguageName = new TextBox();
            labelLanguageDescription = new cylatroLabel { Text = "Beschreibung:" };
            textBoxLanguageDescription = new TextBox { Multiline = true, Height = 120 };
            buttonLanguageDescription = new Button { Text = "..." };
            labelLanguageMeta = new cylatroLabel { Text = "Meta-Titel:" };
            textBoxLanguageMeta = new TextBox();
            tabPageLanguages.Controls.Add(Rows(labelLanguage, comboBoxLanguage, labelLanguageName, textBoxLanguageName,
                labelLanguageDescription, textBoxLanguageDescription, null, buttonLanguageDescription, labelLanguageMeta, textBoxLanguageMeta));

            // The attributes with their menu (.BildUndAttribute.cs): add, edit (also by double click) and remove.
            lvAttribute = new cylatroListViewEx { Dock = DockStyle.Fill };
            lvAttribute.MouseDoubleClick += cbProps_CellDoubleClick;
            var menuAttributes = new MenuStrip { Name = "menuAttributes", Dock = DockStyle.Top };
            menuAttributes.Items.Add(new ToolStripMenuItem("Anlegen", null, miAddCategoryAttribute));
            menuAttributes.Items.Add(new ToolStripMenuItem("Bearbeiten", null, lvBlockedPats_CellDoubleClick));
            menuAttributes.Items.Add(new ToolStripMenuItem("Entfernen", null, miCategoryAttributeRemove));
            tabPageAttributes.Controls.Add(lvAttribute);
            tabPageAttributes.Controls.Add(menuAttributes);

            // The picture with its file, size and use.
            groupBoxImage = new GroupBox { Text = "Bild", Dock = DockStyle.Fill };
            pbImage = new PictureBox { Dock = DockStyle.Fill };
            groupBoxImage.Controls.Add(pbImage);
            labelImageFile = new cylatroLabel { Text = "Datei:" };
            tbImagePath = new cylatroTextBox();
            lbPictureResolution = new cylatroLabel { Name = "lbPictureResolution", AutoSize = true };
            lbPictureSize = new cylatroLabel { AutoSize = true };
            buttonLoadImage = new Button { Name = "buttonLoadImage", Text = "Bild laden", AutoSize = true };
            btDeletePicture = new Button { Name = "btDeletePicture", Text = "Bild löschen", AutoSize = true };
            btSavePic = new Button { Name = "btSavePic", Text = "Bild exportieren", AutoSize = true };
            buttonLoadImage.Click += btImageBrowse_Click;
            btDeletePicture.Click += btDeletePicture_Click;
            btSavePic.Click += btSavePic_Click;
            var panelImage = Rows(labelImageFile, tbImagePath, null, lbPictureResolution, null, lbPictureSize,
                null, buttonLoadImage, null, btDeletePicture, null, btSavePic);
            panelImage.Dock = DockStyle.Right;
            tabPageImages.Controls.Add(groupBoxImage);
            tabPageImages.Controls.Add(panelImage);

            // The category's articles: rebate, visibility, sort, shipping class and goods group.
            groupBoxArticleDiscount = new cylatroGroupBox { Text = "Rabatt", Dock = DockStyle.Fill };
            labelDiscount = new cylatroLabel { Text = "Rabatt:" };
            textBoxDiscount = new cylatroTextBox();
            labelDiscountPercent = new cylatroLabel { Text = "%" };
            checkBoxDiscountApply = new CheckBox { Text = "übernehmen", AutoSize = true };
            labelDiscountInfo = new cylatroLabel { AutoSize = true };
            labelArticleSort = new cylatroLabel { Text = "Sortierung:" };
            textBoxSort = new cylatroTextBox();
            groupBoxArticleDiscount.Controls.Add(Rows(labelDiscount, textBoxDiscount, labelDiscountPercent, checkBoxDiscountApply,
                null, labelDiscountInfo, labelArticleSort, textBoxSort));
            groupBoxArticleVisibility = new cylatroGroupBox { Text = "Sichtbarkeit", Dock = DockStyle.Fill };
            labelArticleVisibility = new cylatroLabel { Text = "Sichtbar:" };
            checkBoxArticleVisibility = new CheckBox { AutoSize = true };
            labelVisibilityAction = new cylatroLabel { Text = "Aktion:" };
            comboBoxVisibilityAction = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            labelVisibilityScope = new cylatroLabel { Text = "Bereich:" };
            comboBoxVisibilityScope = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            labelVisibilityInfo = new cylatroLabel { AutoSize = true };
            groupBoxArticleVisibility.Controls.Add(Rows(labelArticleVisibility, checkBoxArticleVisibility, labelVisibilityAction,
                comboBoxVisibilityAction, labelVisibilityScope, comboBoxVisibilityScope, null, labelVisibilityInfo));
            groupBoxArticleChanges = new GroupBox { Name = "groupBoxArticleChanges", Text = "Versandklasse und Warengruppe", Dock = DockStyle.Fill };
            comboBoxShippingClass = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            comboBoxGoodsGroup = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            groupBoxArticleChanges.Controls.Add(Rows(new cylatroLabel { Text = "Versandklasse:" }, comboBoxShippingClass,
                new cylatroLabel { Text = "Warengruppe:" }, comboBoxGoodsGroup));
            tableLayoutPanelArticles = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            tableLayoutPanelArticles.Controls.Add(groupBoxArticleDiscount, 0, 0);
            tableLayoutPanelArticles.Controls.Add(groupBoxArticleVisibility, 0, 1);
            tableLayoutPanelArticles.Controls.Add(groupBoxArticleChanges, 0, 2);
            tabPageArticles.Controls.Add(tableLayoutPanelArticles);

            tableLayoutPanelMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 1 };
            tableLayoutPanelMain.Controls.Add(tabControl, 0, 0);
            Controls.Add(tableLayoutPanelMain);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            Name = "formKategorieDetails";
            ClientSize = new System.Drawing.Size(981, 690);
            dialogFooter.AssignToForm(this);
            dialogFooter.getButton(cylatroFooterType.OK).Click += btnOk_Click;
        }

        /// <summary>
        /// Saves what the dialog binds, as the save of the older version (formKategorieDetails.AeltereVersion.cs) does: a new category
        /// is inserted first and its language rows take its key, then the category and its language rows are written,
        /// then the customer groups' visibility (a row for each group unchecked in a shop) and rebate (a row for each
        /// rebate not 0, in the Wawi too), and the attributes anew, then the picture shown (replacing the stored one). The
        /// rest of that save (shops and the articles) names controls and procedures this version does not hold.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (initializeView)
            {
                category.insertInDB();
                foreach (cylatroKategoriesprache sprache in kategoriesprachen)
                {
                    sprache.kKategorie = category.kKategorie;
                    sprache.FilledFromDB = false;
                }
            }
            oDataBindingHandler.saveObjectsInDB();

            cylatroKategoriesichtbarkeit.deleteByKategorie(category.kKategorie);
            cylatroKategorierabatt.deleteByKategorie(category.kKategorie);
            foreach (var shopGruppen in kundengruppen)
            {
                int kShop = shopGruppen.Key is drameTor shop ? shop.kShop : 0;
                foreach (cylatroKundengruppe gruppe in shopGruppen.Value)
                {
                    if (kShop != 0 && !gruppe.Checked)
                        new cylatroKategoriesichtbarkeit { kKategorie = category.kKategorie, kKundenGruppe = gruppe.kKundenGruppe, kShop = kShop }.insertInDB();

                    double fRabatt = cylatroLocalizer.LocalizeDouble(gruppe.get("inputRabatt", true));
                    if (fRabatt != 0)
                        new cylatroKategorierabatt { kKategorie = category.kKategorie, kKundenGruppe = gruppe.kKundenGruppe, kShop = kShop, fRabatt = fRabatt }.insertInDB();
                }
            }

            cylatroKategorieattribute.deleteInDbByCategory(category.kKategorie);
            foreach (cylatroKategorieattribute attribut in lvAttribute.DataObjectList)
                attribut.kKategorie = category.kKategorie;
            lvAttribute.DataObjectList.insertInDB(false);

            using (MemoryStream ms = ImageTools.getMemoryStreamSafe(pbImage.Image))
            {
                if (ms != null)
                {
                    if (_miCategoryPictKey != null)
                        new cylatroKategoriepict { kKategoriePict = _miCategoryPictKey.Value }.deleteInDB();
                    new cylatroKategoriepict
                    {
                        tKategorie_kKategorie = category.kKategorie, cPath = tbImagePath.Text, pict = ms.ToArray(), size = (int)ms.Length,
                        DelInet = "N", Inet = "Y", dMod = DateTime.Now.ToString()
                    }.insertInDB();
                }
            }
        }

        /// <summary>A two-column table of label and field per row; a null label leaves its cell empty.</summary>
        private static TableLayoutPanel Rows(params Control[] labelsAndFields)
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            for (int i = 0; i < labelsAndFields.Length; i += 2)
            {
                if (labelsAndFields[i] != null)
                    table.Controls.Add(labelsAndFields[i], 0, i / 2);
                labelsAndFields[i + 1].Dock = DockStyle.Fill;
                table.Controls.Add(labelsAndFields[i + 1], 1, i / 2);
            }
            return table;
        }

        /// <summary>
        /// The texts the constructor binds next (empty for a new category), the title, the header's info text by tab and
        /// the choices of the action and scope boxes.
        /// </summary>
        private void SetupControls()
        {
            foreach (string member in new[] { "cName", "cTitleTag", "cMetaKeywords", "cMetaDescription" })
            {
                if (!category.memberExists(member))
                    category.addOrSetMember(member, "");
            }
            Text = FormTitle;
            dialogHeader.Text = FormTitle;
            string[] infos = { CatInfoStringCylaTro, CatInfoStringLang, CatInfoStringAttributes, CatInfoStringImages, CatInfoStringArticles };
            dialogHeader.Description = infos[0];
            tabControl.SelectedIndexChanged += (sender, e) => dialogHeader.Description = infos[Math.Max(tabControl.SelectedIndex, 0)];
            foreach (ComboBox actions in new[] { comboBoxAction, comboBoxVisibilityAction })
            {
                actions.Items.AddRange(new object[] { AddString, DeleteString, KeepString });
                actions.SelectedItem = KeepString;
            }
            comboBoxVisibilityScope.Items.AddRange(new object[] { ArticleCatagoryString, ArticleCategoryNewString, ArticleCategoryAllString, ArticleCategoryAllNewString });
            comboBoxVisibilityScope.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the customer groups of the chosen shop (or of the Wawi) with their visibility and rebate; only a shop's
        /// groups have a visibility box, as in the older version (formKategorieDetails.AeltereVersion.cs).
        /// </summary>
        private void cboShops_SelectedIndexChanged(object sender, EventArgs e)
        {
            listViewCustomerGroups.CYLATROCheckBoxes = comboBoxShops.SelectedItem is drameTor;
            listViewCustomerGroups.setDataObjectList(kundengruppen[(cylatroObject)comboBoxShops.SelectedItem], false);
        }

        /// <summary>Shows the shops in their list.</summary>
        private void lvShops_Callback()
        {
            listViewShops.setDataObjectList(shops, false);
        }

        /// <summary>
        /// Rebates work only where a visible assortment exists: the rebate box of an active shop without one is turned
        /// off.
        /// </summary>
        private void onChangeShowVisible()
        {
            foreach (drameTor shop in FilteredInactiveList)
                messageCombos[shop].Enabled = false;
        }

        /// <summary>The box of an active shop's rebate flag (VisInetRabatt), "Y" at first.</summary>
        private cylatroListViewExFilterComboBox CreateRebateComboBox()
        {
            var combo = new cylatroListViewExFilterComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(new object[] { "Y", "N" });
            combo.SelectedIndex = 0;
            return combo;
        }

        /// <summary>The rebate box of an inactive shop: it shows the flag and cannot be changed.</summary>
        private cylatroListViewExFilterComboBox CreateInactiveRebateComboBox()
        {
            cylatroListViewExFilterComboBox combo = CreateRebateComboBox();
            combo.Enabled = false;
            return combo;
        }

        /// <summary>The category's path from the top category down to it, as the attribute dialogs name it.</summary>
        private string getKategorieBreadCrump()
        {
            return category.getPathSuperCategoriesInclusiveThis();
        }

        /// <summary>The picture's size in kB, as "Größe: 1,5 kB".</summary>
        private static string FormatFileSize(MemoryStream stream)
        {
            return "Größe: " + Math.Round(stream.Length / 1024m, 2, MidpointRounding.AwayFromZero) + " kB";
        }
    }
}
