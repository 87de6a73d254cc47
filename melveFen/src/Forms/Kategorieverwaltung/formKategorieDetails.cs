/*
 * Declares the constants, state and controls of a category details dialog built on cylatroForm.
 * Its German display texts cover settings actions, article scopes and one info line per tab. Its
 * string keys pair with "1"/"0" values. Readonly fields hold the category, shops, language entries
 * and customer group lists, and mutable fields hold the merge target, errors and an image. The
 * control fields fall into five tab pages: general, languages, attributes, images and articles.
 * Behaviour is defined elsewhere in the partial class.
 */
namespace melveFen.Forms.Kategorieverwaltung
{
    using Classes.Image;
    using talteNor;
    using talteNor.cylatroForm;

    using privaNix;
    using cylatroLabel = privaNix.cylatroLabel;
    using talteNor.cylatroListViewEx;
    using prireTec;
    using prireTec.classes.solsaTec;
    using System;
    using System.Collections.Generic;

    using System.Windows.Forms;

    public partial class formKategorieDetails : cylatroForm
    {
        /// <summary>
        /// Width and height limits kept as a pair, 800 by 600, a 4:3 ratio, so changing one alone
        /// alters that ratio.
        /// </summary>
        private const int cImageMaxWidth = 800;
        private const int cImageMaxHeight = 600;
        private const string BaseManageActionString = "ActionOverfill";
        private const string BaseManageRecursionString = "RecursionOverfill";
        /// <summary>
        /// German display texts for a three-way choice: add, delete or leave unchanged.
        /// </summary>
        private const string AddString = "Hinzufügen";
        private const string DeleteString = "Löschen";
        private const string KeepString = "Keine Änderung";
        /// <summary>
        /// Four article scopes along two axes: all articles versus only new ones, and the category
        /// alone versus its subcategories and their articles.
        /// </summary>
        private const string ArticleCatagoryString = "Alle Artikel der Kategorie";
        private const string ArticleCategoryNewString = "Nur neue Artikel der Kategorie";
        private const string ArticleCategoryAllString = "Alle Unterkat./Artikel";
        private const string ArticleCategoryAllNewString = "Nur neue Unterkat./Artikel";
        /// <summary>
        /// One info text for each of the five tab page fields below, in the same order: general,
        /// languages, attributes, images, articles.
        /// </summary>
        private const string CatInfoStringCylaTro =
            "Hier können Sie allgemeine Einstellungen für die aktuelle Kategorie inkl. Unterkategorien und Artikel vornehmen.";
        private const string CatInfoStringLang =
            "Hier können Sie Bezeichnung und Beschreibung der aktuellen Kategorie in anderen Sprachen als der Standardsprache einstellen.";
        private const string CatInfoStringAttributes = "Hier können Sie Attribute für die aktuelle Kategorie verwalten.";
        private const string CatInfoStringImages =
            "Hier können Sie ein Anzeigebild für die aktuelle Kategorie erstellen, verwalten und exportieren.";
        private const string CatInfoStringArticles =
            "Hier können Sie Änderungen bzgl. der Artikel der aktuellen Kategorie sowie ihrer Unterkategorien vornehmen.";
        /// <summary>
        /// The key "nSichtbar" pairs with the strings "1" and "0" rather than a bool, so any
        /// comparison must use these exact strings.
        /// </summary>
        private const string ActiveString = "nSichtbar";
        private const string ActiveIsString = "1";
        private const string ActiveIsntString = "0";
        /// <summary>
        /// Unlike the two other keys, "fMyRabatt" has no paired value constants here.
        /// </summary>
        private const string RabattActiveString = "fMyRabatt";
        /// <summary>
        /// Despite its name, SortOverView holds the key "nAktiv", while ActiveString holds
        /// "nSichtbar"; go by the values, not the names, when matching keys.
        /// </summary>
        private const string SortOverView = "nAktiv";
        private const string SortOverViewIsShow = "1";
        private const string SortOverViewIsntShow = "0";
        private const int ButtonOffcetMove = 50;

        /// <summary>
        /// Readonly fields can be assigned only in a constructor or initializer, so the category,
        /// shop list, language list and article count stay fixed for the form's lifetime, though
        /// the two dictionaries can still be filled.
        /// </summary>
        private readonly bool initializeView;
        private readonly Dictionary<cylatroObject, cylatroKundengruppeList> kundengruppen;
        private readonly Dictionary<drameTor, cylatroListViewExFilterComboBox> messageCombos;
        private readonly drameTorList shops;
        private readonly cylatroKategoriespracheList kategoriesprachen;
        private readonly int articleCountForCategory;
        private readonly cylatroKategorie category;
        private readonly cylatroDataBinding dataBindingForm;
        private readonly ImageDialogTools _oImageDialogTools;
        private readonly Exception detailsException;
        /// <summary>
        /// Unlike the fields above, these can change after construction; mergeCategoryId is
        /// nullable, so "no value" stays distinct from every real id.
        /// </summary>
        private List<int> mergeCategoryIDs;
        private List<string> errors;
        private long? mergeCategoryId;
        private System.Drawing.Image _pbsImage;

        /// <summary>
        /// The components container and the control fields below follow the Windows Forms designer
        /// pattern of one field per control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private cylatroDialogHeader dialogHeader;
        private ImageList imageListTabs;
        private cylatroTabControl tabControl;
        private TabPage tabPageGeneral;
        private TabPage tabPageLanguages;
        private TabPage tabPageAttributes;
        private TabPage tabPageImages;
        private TabPage tabPageArticles;
        private ImageList imageListIcons;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelGeneral;
        private GroupBox groupBoxSettings;
        private CheckBox checkBoxActive;
        private CheckBox checkBoxRecursive;
        private ComboBox comboBoxAction;
        private cylatroGroupBox groupBoxMerge;
        private Button buttonMerge;
        private Button buttonSelectMergeCategory;
        private GroupBox groupBoxNames;
        private cylatroLabel labelName;
        private cylatroTextBox textBoxName;
        private cylatroTextBox textBoxDescription;
        private Button buttonEditDescription;
        private cylatroLabel labelDescription;
        private cylatroLabel labelMetaTitle;
        private cylatroLabel labelMetaKeywords;
        private TextBox textBoxMetaTitle;
        private TextBox textBoxMetaKeywords;
        private cylatroLabel labelMetaDescription;
        private cylatroLabel labelUrlPath;
        private Button buttonOk;
        private Button buttonCancel;
        private Button buttonApply;
        private cylatroDialogFooter dialogFooter;
        private cylatroComboBoxExt comboBoxLanguage;
        private TextBox textBoxLanguageName;
        private TextBox textBoxLanguageDescription;
        private TextBox textBoxLanguageMeta;
        private Button buttonLanguageDescription;
        private cylatroLabel labelLanguage;
        private cylatroLabel labelLanguageName;
        private cylatroLabel labelLanguageDescription;
        private cylatroLabel labelLanguageMeta;
        private TableLayoutPanel tableLayoutPanelArticles;
        private cylatroGroupBox groupBoxArticleDiscount;
        private cylatroLabel labelDiscount;
        private cylatroLabel labelDiscountInfo;
        private cylatroLabel labelDiscountPercent;
        private cylatroTextBox textBoxDiscount;
        private cylatroLabel labelArticleVisibility;
        private cylatroLabel labelArticleSort;
        private CheckBox checkBoxDiscountApply;
        private cylatroTextBox textBoxSort;
        private cylatroGroupBox groupBoxArticleVisibility;
        private CheckBox checkBoxArticleVisibility;
        private cylatroLabel labelVisibilityAction;
        private cylatroLabel labelVisibilityScope;
        private cylatroLabel labelVisibilityInfo;
        private ComboBox comboBoxVisibilityAction;
        private ComboBox comboBoxVisibilityScope;
        /// <summary>
        /// The image tab's controls are a picture box, buttons to load, delete and save, a path box
        /// and a resolution label.
        /// </summary>
        private GroupBox groupBoxImage;
        private PictureBox pbImage;
        private Button buttonLoadImage;
        private Button btDeletePicture;
        private cylatroLabel labelImageFile;
        private cylatroLabel lbPictureResolution;
        private cylatroTextBox tbImagePath;
        private Button btSavePic;
        /// <summary>
        /// Three extended list views close the field list: one for attributes, one for customer
        /// groups and one for shops.
        /// </summary>
        private cylatroListViewEx lvAttribute;
        private cylatroListViewEx listViewCustomerGroups;
        private cylatroListViewEx listViewShops;
    }
}
