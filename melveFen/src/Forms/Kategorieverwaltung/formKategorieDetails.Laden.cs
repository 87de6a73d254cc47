/*
 * Builds the category details dialog, either for a new category (a key below 1) or for an existing
 * one loaded from the database; the flag initializeView records which case applies and gates most
 * of the later steps. The constructor creates its collections, loads the shops, binds category
 * fields and per-language texts through cylatroDataBinding objects registered with
 * oDataBindingHandler, and fills the rebate, shop, attribute and article-change controls. For each
 * combo entry (the platform first, then each shop) a customer group list is loaded and cached in
 * kundengruppen, which the shop-combo handler can then look up by the selected entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Classes.Image;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Kategorieverwaltung
{
    public partial class formKategorieDetails : talteNor.cylatroForm.cylatroForm
    {
        public formKategorieDetails(int kCategory, int kSuperCategory)
        {
            // All collections are created before InitializeComponent and the later steps, which
            // fill them or key into them.
            kundengruppen = new Dictionary<cylatroObject, cylatroKundengruppeList>();
            messageCombos = new Dictionary<drameTor, cylatroListViewExFilterComboBox>();
            shops = new drameTorList();
            category = new cylatroKategorie();
            kategoriesprachen = new cylatroKategoriespracheList();
            dataBindingForm = new cylatroDataBinding();
            _oImageDialogTools = new ImageDialogTools();

            // One shared exception with a fixed message for a picture that cannot be loaded.
            detailsException = new Exception("Bild konnte nicht geladen werden");

            InitializeComponent();

            DoubleBuffered = true;
            lbPictureResolution.Text = "";
            lbPictureSize.Text = "";

            AcceptButton = btnOk;
            btnOk.TabIndex = 0;
            btnCancel.TabIndex = 1;
            btnCancel.DialogResult = DialogResult.Cancel;

            // Taken after InitializeComponent, so the designer size becomes the smallest size the
            // user can shrink the form to.
            MinimumSize = Size;


            // A key below 1 means a new category: it gets default flags and sort 0 and is not read
            // from the database.
            if (kCategory < 1)
            {
                category.cInet = "Y";
                category.cDelInet = "N";
                category.cAktiv = "Y";
                // A negative parent key is clamped to 0, so -1 becomes 0, while 5 stays 5.
                category.kOberKategorie = Math.Max(kSuperCategory, 0);
                category.nSort = 0;
                initializeView = true;
            }
            else
            {
                category.fillFromDB(kCategory);
                initializeView = false;
            }

            // Shops are loaded for this category's key; for a new category that key is whatever
            // the unfilled object holds.
            shops.getAllShopsKeyName(category.kKategorie);
            foreach (drameTor shop in shops)
            {
                // Each shop gets a VisInetRabatt member set to Y as a varchar, adding it or
                // overwriting an existing one.
                shop.addOrSetMember("VisInetRabatt", "Y", SqlDbType.VarChar);
            }

            SetupControls();


            #region BindControls

            cylatroDataBinding categoryBinding = new cylatroDataBinding();
            categoryBinding.addBoundObject(category);
            categoryBinding.bindControl(textBoxName, "cName");
            categoryBinding.bindControl(textBoxMetaTitle, "cTitleTag");
            categoryBinding.bindControl(textBoxMetaKeywords, "cMetaKeywords");
            categoryBinding.bindControl(textBoxMetaDescription, "cMetaDescription");

            // The handler collects this binding together with the language and combo bindings
            // added below.
            oDataBindingHandler.addDataBinding(categoryBinding);

            #endregion


            labelUrlPath.Text = category.getPathSuperCategoriesInclusiveThis();

            // The category name must not be left empty.
            textBoxName.Validation = ValidationType.empty_string;


            cylatroListViewExHeader rebateHeader = new cylatroListViewExHeader(1, 0, "Rabatt von",
                "Rabatt für Kunden\nim angezeigten Shop/Plattform\n(Eingabe in Prozent, max. 100 %)")
            {
                Size = 75,
                Clickable = false,
                Sortable = false,
                EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.SelectControl,
                RoundHeader = true,
                RoundAnzahlStellen = 2,
                SQLDbType = SqlDbType.Real
            };
            // Written-back rebate values are checked against the range 0 to 100, which matches the
            // percent limit in the tooltip.
            rebateHeader.ActivateWriteBackCheck(0d, 100d);

            cylatroListViewEx lvRebate = listViewCustomerGroups;
            lvRebate.setListViewHeader(new List<cylatroListViewExHeader>
            {
                rebateHeader,
                new cylatroListViewExHeader(2, 0, "Kundengruppen",
                    "Kundengruppen, deren Rabatt mit dem Wert der ersten Spalte aktualisiert wird")
                {
                    Size = 260,
                    Clickable = false,
                    Sortable = false
                }
            });

            // Merging is switched off while a new category is being created.
            if (initializeView)
            {
                buttonMerge.Enabled = false;
                buttonSelectMergeCategory.Enabled = false;
            }

            #region cboShops

            // The handler is detached while items are added, so filling the combo does not fire it
            // for every new item.
            comboBoxShops.SelectedIndexChanged -= cboShops_SelectedIndexChanged;

            // The platform entry is added first, so it sits at index 0 ahead of all shops.
            cylatroPlattform wawiPlattform = new cylatroPlattform();
            wawiPlattform.fillWithQuadeDorFromDb();
            comboBoxShops.Items.Add(wawiPlattform);

            comboBoxShops.Items.AddRange(shops.lObject.ToArray());
            comboBoxShops.DisplayMember = "keyName";
            foreach (cylatroObject cbo in comboBoxShops.Items)
            {
                cylatroKundengruppeList kundengruppen = new cylatroKundengruppeList();

                // The platform is passed as shop key 0; real shops pass their own kShop.
                kundengruppen.fillForCategoryDetailsVisibilityRebate(
                    category.kKategorie,
                    (cbo is cylatroPlattform) ? 0 : ((drameTor) cbo).kShop
                    );

                foreach (cylatroKundengruppe kundengruppe in kundengruppen)
                    kundengruppe.Checked = kundengruppe.get("Checked") == "Y";

                this.kundengruppen.Add(cbo, kundengruppen);
            }

            comboBoxShops.SelectedIndexChanged += cboShops_SelectedIndexChanged;
            // Setting the index after reattaching fires the handler once, for the platform entry.
            comboBoxShops.SelectedIndex = 0;

            #endregion

            #region lvRebate

            cylatroListViewEx lvShops = listViewShops;
            lvShops.setListViewHeader(new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1, 0, "Shop", "Keine Beschreibung vorhanden.")
                {
                    Size = 270,
                    Clickable = false,
                    Sortable = false
                },
                new cylatroListViewExHeader(2, 0, "aktiv", "aktiver Shop")
                {
                    Size = 70,
                    Clickable = false,
                    Sortable = false
                },
                new cylatroListViewExHeader(visibleAssortmentColumn = 3, 0, "visibles Sortiment",
                    "Gibt an, ob im Shop ein visibles Sortiment hinterlegt ist. Rabatte wirken nur, wenn ein visibles Sortiment existiert." +
                    "(InistallationsId 1 => Sortiment ist nicht extra zu hinterlegen (alle))")
                {
                    Size = 175,
                    Clickable = false,
                    Sortable = false,
                    StdVisible = !initializeView
                }
            });

            foreach (drameTor shop in shops)
            {
                // Active shops (aktiv is Y) get the normal rebate combo; any other value gets the
                // inactive variant.
                messageCombos.Add(shop, shop.get("aktiv") == "Y"
                    ? CreateRebateComboBox()
                    : CreateInactiveRebateComboBox());
            }

            // Runs only after every shop has its combo box in messageCombos.
            lvShops_Callback();

            // Applies the visibility state after the shop list has been filled.
            onChangeShowVisible();

            #endregion


            #region Fremdsprachen

            // The whole language section is set up only when non-standard languages exist;
            // otherwise the language controls stay unbound.
            if (cylatroSpracheusedList.NichtStandard.Any())
            {
                cylatroSpracheusedList fremdsprachen = cylatroSpracheusedList.NichtStandardAlsCylatroSpracheusedList;


                // Category Languages
                if (initializeView)
                {
                    kategoriesprachen.Clear();
                    // A new category gets one placeholder per non-standard language, with key -1
                    // and empty texts, since it has no database rows yet.
                    kategoriesprachen.AddRange(cylatroSpracheusedList.NichtStandard.Select(spracheused =>
                        new cylatroKategoriesprache
                        {
                            kSprache = spracheused.kSpracheUsed,
                            kKategorie = -1,
                            cName = "",
                            cBeschreibung = "",
                            cTitleTag = ""
                        }));
                }
                else
                {
                    // Missing language rows are inserted before loading, so the fill finds a row
                    // for each non-standard language.
                    cylatroKategoriesprache.insertMissingLanguageUsedNonStandard(category.kKategorie);
                    kategoriesprachen.fillByCategoryNonStandard(category.kKategorie);
                }

                dataBindingForm.addBoundObject(kategoriesprachen);
                dataBindingForm.bindControl(textBoxLanguageName, "cName");
                dataBindingForm.bindControl(textBoxLanguageDescription, "cBeschreibung");
                dataBindingForm.bindControl(textBoxLanguageMeta, "cTitleTag");

                oDataBindingHandler.addDataBinding(dataBindingForm);


                cylatroDataBinding cboBinding = new cylatroDataBinding();
                cboBinding.addBoundObject(fremdsprachen);

                // The combo lists cNameDeutsch from the foreign languages and links their
                // kSpracheUsed to kSprache of the objects in dataBindingForm, which ties the
                // chosen language to the language texts.
                cboBinding.bindControl(comboBoxLanguage, "cNameDeutsch", dataBindingForm, "kSpracheUsed", "kSprache",
                    cylatroDataBindingControl.comboBoxMode.Advanced);

                oDataBindingHandler.addDataBinding(cboBinding);
            }

            #endregion


            #region Category picture

            pbImage.SizeMode = PictureBoxSizeMode.Zoom;


            // The caption is appended to, so it keeps its designer text and adds the maximum
            // picture size.
            groupBoxImage.Text += string.Concat("Bildgröße max. [", cImageMaxWidth, " x ", cImageMaxHeight, " px]");


            cylatroKategoriepict pictureCategory = new cylatroKategoriepict();
            // For a new category nothing is loaded, and the picture object keeps its initial
            // values.
            if (!initializeView)
                pictureCategory.fillByCategory(category.kKategorie);

            // Update Image for Category
            if (pictureCategory.kKategoriePict != 0)
            {
                // The picture key is stored for later use by other code in this form.
                _miCategoryPictKey = pictureCategory.kKategoriePict;

                ImageValidator validator = new ImageValidator();

                // The stored bytes are checked and, if valid, shown in pbImage; on failure the
                // error message is shown after the labels are updated.
                if (validator.validateImageFromStream(pictureCategory.pict, pbImage, false))
                {
                    // Keeps a reference to the image that was loaded from the database.
                    _pbsImage = pbImage.Image;
                    lbPictureResolution.Text = FormatFileSize(validator.oMemoryStream);
                    // A picture with Inet set to N is marked as a picture for the merchandise
                    // management system.
                    if (pictureCategory.Inet == "N")
                        lbPictureSize.Text = "Bild für WWS";
                }
                else
                {
                    lbPictureResolution.Text = "Datenbankbild nicht benutzbar";
                    // An unusable picture cannot be saved, but it can still be deleted.
                    btSavePic.Enabled = false;
                    validator.showErrorMessage();
                }
            }
            else
            {
                // With no picture there is nothing to delete or save.
                btDeletePicture.Enabled = false;
                btSavePic.Enabled = false;
            }

            #endregion


            #region Attributes

            cylatroListViewEx lvAttributes = lvAttribute;
            lvAttributes.setListViewHeader(new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1, 0, "Name", "Keine Beschreibung vorhanden.")
                {
                    Size = 260,
                    Clickable = false,
                    Sortable = false
                },
                new cylatroListViewExHeader(2, 0, "Wert", "Keine Beschreibung vorhanden.")
                {
                    Size = 680,
                    Clickable = false,
                    Sortable = false
                }
            });


            cylatroKategorieattributeList attributes = new cylatroKategorieattributeList();
            if (!initializeView)
                attributes.fillByCategory(category.kKategorie);

            // A new category gets an empty attribute list.
            lvAttribute.setDataObjectList(attributes, false);

            #endregion


            if (initializeView)
            {
                // Article changes are not possible before the category exists.
                groupBoxArticleChanges.Enabled = false;
            }
            else
            {
                cylatroVersandklasseList shippingClasses = new cylatroVersandklasseList();
                shippingClasses.getAllObjectsOrderByName(true);

                // An empty first entry gives the user a way to choose no shipping class.
                comboBoxShippingClass.Items.Add((new jd<string>("")) as object);
                comboBoxShippingClass.Items.AddRange(shippingClasses.lObject.ToArray());
                comboBoxShippingClass.DisplayMember = "cName";


                cylatroWarengruppeList goodsGroups = new cylatroWarengruppeList();
                goodsGroups.getAllObjectsOrderByName(true);

                // Same empty first entry, here for goods groups.
                comboBoxGoodsGroup.Items.Add((new jd<string>("")) as object);
                comboBoxGoodsGroup.Items.AddRange(goodsGroups.lObject.ToArray());
                comboBoxGoodsGroup.DisplayMember = "cName";
            }


            if (initializeView)
            {
                tableLayoutPanelArticles.Enabled = false;
                // Returns early for new categories, so the discount and sort validation below is
                // set only when editing.
                return;
            }

            textBoxDiscount.Validation = ValidationType.non_negative_or_empty;
            textBoxSort.Validation = ValidationType.non_negative_or_empty;
        }


        private string FormTitle
        {
            get
            {
                // The title shows the current category name only when editing.
                if (!initializeView)
                    return "Kategorie: " + category.cName + " bearbeiten";
                return "Kategorie erstellen";
            }
        }

        private Button btnOk
        {
            // Both buttons are read from the dialog footer each time they are accessed.
            get { return dialogFooter.getButton(cylatroFooterType.OK); }
        }

        private Button btnCancel
        {
            get { return dialogFooter.getButton(cylatroFooterType.Cancel); }
        }

        private drameTorList FilteredVisibleShops
        {
            get
            {
                drameTorList shops = new drameTorList();
                // Keeps, from the lObject of the newly created list, only entries whose aktiv
                // member is Y.
                shops.lObject = shops.lObject.Where(s => s.get("aktiv") == "Y").ToList();
                return shops;
            }
        }

        private drameTorList FilteredInactiveShops
        {
            get
            {
                drameTorList shops = new drameTorList();
                // Keeps entries whose aktiv member is anything other than Y, including a missing
                // value.
                shops.lObject = shops.lObject.Where(s => s.get("aktiv") != "Y").ToList();
                return shops;
            }
        }

        private drameTorList FilteredInactiveList
        {
            get
            {
                drameTorList shops = new drameTorList();
                // Keeps active entries whose VisExist member is not Y.
                shops.lObject = shops.lObject.Where(s => s.get("aktiv") == "Y" && s.get("VisExist") != "Y").ToList();
                return shops;
            }
        }

        private drameTorList FilteredActiveWithSortiment
        {
            get
            {
                drameTorList shops = new drameTorList();
                // Keeps active entries whose VisExist member is Y.
                shops.lObject = shops.lObject.Where(s => s.get("aktiv") == "Y" && s.get("VisExist") == "Y").ToList();
                return shops;
            }
        }
    }
}
