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
            cVEdC02NfLT = new Dictionary<cylatroObject, cylatroKundengruppeList>();
            aLadC6e4hZ7 = new Dictionary<drameTor, cylatroListViewExFilterComboBox>();
            MMZdCU6etC3 = new drameTorList();
            Q94dChDJkEu = new cylatroKategorie();
            CMrdCHnnLfC = new cylatroKategoriespracheList();
            wejdCtlksFR = new cylatroDataBinding();
            SNSdCXoI75W = new ImageDialogTools();

            QbndCqAVrR6 = new Exception("Bild konnte nicht geladen werden");

            InitializeComponent();

            DoubleBuffered = true;
            i7UdxmjBcSE.Text = "";
            s0idxo2wcE8.Text = "";

            AcceptButton = btnOk;
            btnOk.TabIndex = 0;
            btnCancel.TabIndex = 1;
            btnCancel.DialogResult = DialogResult.Cancel;

            MinimumSize = Size;


            // A key below 1 means a new category; the defaults mark it as online, not deleted
            // online and active, and the parent key is clamped so a negative value becomes 0.
            if (kCategory < 1)
            {
                Q94dChDJkEu.cInet = "Y";
                Q94dChDJkEu.cDelInet = "N";
                Q94dChDJkEu.cAktiv = "Y";
                Q94dChDJkEu.kOberKategorie = Math.Max(kSuperCategory, 0);
                Q94dChDJkEu.nSort = 0;
                VSDdCRktDFJ = true;
            }
            else
            {
                // For an existing category the record is loaded first, because every later step
                // reads kKategorie from it.
                Q94dChDJkEu.fillFromDB(kCategory);
                VSDdCRktDFJ = false;
            }

            // Shops are loaded for the category key, which is still unset for a new category at
            // this point.
            MMZdCU6etC3.getAllShopsKeyName(Q94dChDJkEu.kKategorie);
            foreach (drameTor shop in MMZdCU6etC3)
            {
                // Every shop starts with this flag at "Y"; addOrSetMember overwrites a value that
                // may already be there.
                shop.addOrSetMember("VisInetRabatt", "Y", SqlDbType.VarChar);
            }

            SetupControls();


            #region BindControls

            cylatroDataBinding categoryBinding = new cylatroDataBinding();
            categoryBinding.addBoundObject(Q94dChDJkEu);
            categoryBinding.bindControl(X4hdxJMtjX1, "cName");
            categoryBinding.bindControl(yGddxaqpo2C, "cTitleTag");
            categoryBinding.bindControl(NYGdxbMGIiV, "cMetaKeywords");
            categoryBinding.bindControl(SnJdxKpJGJE, "cMetaDescription");

            oDataBindingHandler.addDataBinding(categoryBinding);

            #endregion


            P8LdxLQdOkd.Text = Q94dChDJkEu.getPathSuperCategoriesInclusiveThis();

            X4hdxJMtjX1.Validation = ValidationType.empty_string;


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
            // Rebate values written back are checked against 0 to 100, matching the percent limit
            // named in the tooltip.
            rebateHeader.ActivateWriteBackCheck(0d, 100d);

            cylatroListViewEx lvRebate = jAtdxgq2OZW;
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

            // These two controls stay disabled while the category is new.
            if (VSDdCRktDFJ)
            {
                rWJdCz399RQ.Enabled = false;
                QafdCs2LpEJ.Enabled = false;
            }

            #region cboShops

            // Detached while the combo is filled so adding items does not fire the handler before
            // every entry has its customer-group list; it is reattached before SelectedIndex is
            // set to 0, so that one assignment does run the handler.
            KT2dx8MIulr.SelectedIndexChanged -= cboShops_SelectedIndexChanged;

            cylatroPlattform wawiPlattform = new cylatroPlattform();
            wawiPlattform.fillWithQuadeDorFromDb();
            KT2dx8MIulr.Items.Add(wawiPlattform);

            KT2dx8MIulr.Items.AddRange(MMZdCU6etC3.lObject.ToArray());
            KT2dx8MIulr.DisplayMember = "keyName";
            foreach (cylatroObject cbo in KT2dx8MIulr.Items)
            {
                cylatroKundengruppeList kundengruppen = new cylatroKundengruppeList();

                // The platform entry is looked up with shop key 0; real shops use their own kShop.
                kundengruppen.fillForCategoryDetailsVisibilityRebate(
                    Q94dChDJkEu.kKategorie,
                    (cbo is cylatroPlattform) ? 0 : ((drameTor) cbo).kShop
                    );

                // The query returns the flag as the string "Y"; any other value, including a
                // missing one, leaves the group unchecked.
                foreach (cylatroKundengruppe kundengruppe in kundengruppen)
                    kundengruppe.Checked = kundengruppe.get("Checked") == "Y";

                // Keyed by the combo item object itself, so the lookup later needs the same
                // instance that sits in the combo.
                cVEdC02NfLT.Add(cbo, kundengruppen);
            }

            KT2dx8MIulr.SelectedIndexChanged += cboShops_SelectedIndexChanged;
            // Index 0 is always the Wawi platform entry, added ahead of the shops, so the dialog
            // opens on the platform's customer groups.
            KT2dx8MIulr.SelectedIndex = 0;

            #endregion

            #region lvRebate

            cylatroListViewEx lvShops = H7xdxGyCsZo;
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
                new cylatroListViewExHeader(kE1dCwCT99H = 3, 0, "visibles Sortiment",
                    "Gibt an, ob im Shop ein visibles Sortiment hinterlegt ist. Rabatte wirken nur, wenn ein visibles Sortiment existiert." +
                    "(InistallationsId 1 => Sortiment ist nicht extra zu hinterlegen (alle))")
                {
                    Size = 175,
                    Clickable = false,
                    Sortable = false,
                    StdVisible = !VSDdCRktDFJ
                }
            });

            foreach (drameTor shop in MMZdCU6etC3)
            {
                // Active shops get an editable rebate combo box, inactive ones a separate inactive
                // variant.
                aLadC6e4hZ7.Add(shop, shop.get("aktiv") == "Y"
                    ? CreateRebateComboBox()
                    : CreateInactiveRebateComboBox());
            }

            // Runs only after every shop has its combo box in aLadC6e4hZ7.
            lvShops_Callback();

            onChangeShowVisible();

            #endregion


            #region Fremdsprachen

            if (cylatroSpracheusedList.NichtStandard.Any())
            {
                cylatroSpracheusedList fremdsprachen = cylatroSpracheusedList.NichtStandardAlsCylatroSpracheusedList;


                // Category Languages
                if (VSDdCRktDFJ)
                {
                    // A new category has no language rows in the database, so one empty row per
                    // non-standard language is built in memory with the placeholder key -1.
                    CMrdCHnnLfC.Clear();
                    CMrdCHnnLfC.AddRange(cylatroSpracheusedList.NichtStandard.Select(spracheused =>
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
                    // Existing categories first get rows inserted for any missing non-standard
                    // languages, so the fill that follows returns one row per language.
                    cylatroKategoriesprache.insertMissingLanguageUsedNonStandard(Q94dChDJkEu.kKategorie);
                    CMrdCHnnLfC.fillByCategoryNonStandard(Q94dChDJkEu.kKategorie);
                }

                wejdCtlksFR.addBoundObject(CMrdCHnnLfC);
                wejdCtlksFR.bindControl(XlNdxiUnmIi, "cName");
                wejdCtlksFR.bindControl(rvZdxxZSq48, "cBeschreibung");
                wejdCtlksFR.bindControl(Dpmdx5XrJCR, "cTitleTag");

                oDataBindingHandler.addDataBinding(wejdCtlksFR);


                cylatroDataBinding cboBinding = new cylatroDataBinding();
                cboBinding.addBoundObject(fremdsprachen);

                // The language combo is bound to the same binding as the text fields, matching
                // kSpracheUsed to kSprache so that picking a language switches the row shown.
                cboBinding.bindControl(KVEdxCPq5tS, "cNameDeutsch", wejdCtlksFR, "kSpracheUsed", "kSprache",
                    cylatroDataBindingControl.comboBoxMode.Binding);

                oDataBindingHandler.addDataBinding(cboBinding);
            }

            #endregion


            #region Category picture

            CqhdxVUFm7c.SizeMode = PictureBoxSizeMode.Zoom;


            yBRdx4gvoec.Text += string.Concat("Bildgröße max. [", a3RdCnquA9S, " x ", dGRdCOy90bO, " px]");


            cylatroKategoriepict pictureCategory = new cylatroKategoriepict();
            if (!VSDdCRktDFJ)
                pictureCategory.fillByCategory(Q94dChDJkEu.kKategorie);

            // Update Image for Category
            if (pictureCategory.kKategoriePict != 0)
            {
                // The picture key is kept even when validation fails, so the stored picture stays
                // identified.
                RmTdCNXZCY4 = pictureCategory.kKategoriePict;

                ImageValidator validator = new ImageValidator();

                if (validator.validateImageFromStream(pictureCategory.pict, CqhdxVUFm7c, false))
                {
                    // The image is remembered only after it passes validation.
                    UGOdCEMZSsU = CqhdxVUFm7c.Image;
                    i7UdxmjBcSE.Text = FormatFileSize(validator.oMemoryStream);
                    // A picture with Inet "N" is marked as used only in the merchandise system.
                    if (pictureCategory.Inet == "N")
                        s0idxo2wcE8.Text = "Bild für WWS";
                }
                else
                {
                    // The picture is known but cannot be read, so the control that depends on it
                    // is disabled.
                    i7UdxmjBcSE.Text = "Datenbankbild nicht benutzbar";
                    J1MdxeO5KCF.Enabled = false;
                    validator.showErrorMessage();
                }
            }
            else
            {
                // With no picture, both picture actions are disabled.
                gIxdx1gEirw.Enabled = false;
                J1MdxeO5KCF.Enabled = false;
            }

            #endregion


            #region Attributes

            cylatroListViewEx lvAttributes = Lvldxvr6d1o;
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
            if (!VSDdCRktDFJ)
                attributes.fillByCategory(Q94dChDJkEu.kKategorie);

            Lvldxvr6d1o.setDataObjectList(attributes, false);

            #endregion


            // Shipping class and goods group need a saved category, so both are left unfilled for
            // a new one.
            if (VSDdCRktDFJ)
            {
                kHDdxhv53Mt.Enabled = false;
            }
            else
            {
                cylatroVersandklasseList shippingClasses = new cylatroVersandklasseList();
                shippingClasses.getAllObjectsOrderByName(true);

                // An empty entry comes first so that no shipping class can be chosen.
                wPLdxyfFex4.Items.Add((new jd<string>("")) as object);
                wPLdxyfFex4.Items.AddRange(shippingClasses.lObject.ToArray());
                wPLdxyfFex4.DisplayMember = "cName";


                cylatroWarengruppeList goodsGroups = new cylatroWarengruppeList();
                goodsGroups.getAllObjectsOrderByName(true);

                // Same empty first entry for the goods group.
                oDsdxNxk5yJ.Items.Add((new jd<string>("")) as object);
                oDsdxNxk5yJ.Items.AddRange(goodsGroups.lObject.ToArray());
                oDsdxNxk5yJ.DisplayMember = "cName";
            }


            // A new category stops here, so the validations below apply only when editing.
            if (VSDdCRktDFJ)
            {
                aaEdxjT5fgQ.Enabled = false;
                return;
            }

            // Empty input is accepted; otherwise only values of zero or more pass.
            g9jdxw65tWa.Validation = ValidationType.non_negative_or_empty;
            LlBdx03Zgtc.Validation = ValidationType.non_negative_or_empty;
        }


        /// <summary>
        /// The edit title uses the name as loaded when the property is read.
        /// </summary>
        private string FormTitle
        {
            get
            {
                if (!VSDdCRktDFJ)
                    return "Kategorie: " + Q94dChDJkEu.cName + " bearbeiten";
                return "Kategorie erstellen";
            }
        }

        private Button btnOk
        {
            get { return dJwdxDbxbdH.getButton(cylatroFooterType.OK); }
        }

        private Button btnCancel
        {
            get { return dJwdxDbxbdH.getButton(cylatroFooterType.Cancel); }
        }

        private drameTorList FilteredVisibleShops
        {
            get
            {
                drameTorList shops = new drameTorList();
                shops.lObject = MMZdCU6etC3.lObject.Where(s => s.get("aktiv") == "Y").ToList();
                return shops;
            }
        }

        private drameTorList FilteredInactiveShops
        {
            get
            {
                drameTorList shops = new drameTorList();
                shops.lObject = MMZdCU6etC3.lObject.Where(s => s.get("aktiv") != "Y").ToList();
                return shops;
            }
        }

        /// <summary>
        /// Despite the name, these are active shops that have no visible assortment stored.
        /// </summary>
        private drameTorList FilteredInactiveList
        {
            get
            {
                drameTorList shops = new drameTorList();
                shops.lObject = MMZdCU6etC3.lObject.Where(s => s.get("aktiv") == "Y" && s.get("VisExist") != "Y").ToList();
                return shops;
            }
        }

        /// <summary>
        /// Active shops whose VisExist flag is "Y".
        /// </summary>
        private drameTorList FilteredActiveWithSortiment
        {
            get
            {
                drameTorList shops = new drameTorList();
                shops.lObject = MMZdCU6etC3.lObject.Where(s => s.get("aktiv") == "Y" && s.get("VisExist") == "Y").ToList();
                return shops;
            }
        }
    }
}
