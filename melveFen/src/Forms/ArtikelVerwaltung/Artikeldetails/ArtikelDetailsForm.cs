/*
 * Shows an article's details as tabs of child controls inside a dialog with a header and a footer.
 * The constructor sets up the title, the serial-number control and the footer buttons. The action
 * properties pass through the action objects of the nested controls, so a caller can handle their
 * events through the form alone. The data properties forward reads and writes to the child
 * controls that display the data. Because those controls are created in InitializeComponent, none
 * of these members can be used before the constructor has finished.
 */
#region imports

using System.Collections.Generic;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Binder;
using talteNor.Actions;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using mellaRel;
#endregion

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails
{
	/// <summary>
	///   Ermöglicht die Anzeige und Veränderung der Artikeldetails.
	/// </summary>
	public partial class ArtikelDetailsForm : talteNor.cylatroForm.cylatroForm
	{
        private readonly Dictionary<TreeNode, Control> _treeNodeControls;

        #region Constructor

        /// <summary>
        ///   Konstruktor für den <see cref="ArtikelDetailsForm" />-Dialog.
        /// </summary>
        public ArtikelDetailsForm(jallaZa oArtikel)
        {
            _treeNodeControls = new Dictionary<TreeNode, Control>();
            InitializeComponent();
            // The child controls exist only after InitializeComponent, so this must follow it. The
            // serial-number control is editable only when the article is a serial-number article.
            ctrlSerialNumbers.Enabled = oArtikel.IstSeriennummernartikel;
            // When kArtikel is above 0, the resource text is used as a format string filled with
            // cName. For a kArtikel of 0 or below, the unformatted resource text is used.
            ctrlHeader.Text = oArtikel.kArtikel > 0 ? string.Format(cylatroResourcenKategorieTranslation.GetResources("ARTIKEL_TITLE"), oArtikel.cName) : cylatroResourcenKategorieTranslation.GetResources("ARTIKEL_TITLE");
            // Footer buttons are looked up by type. Their tab order is set to save-and-continue 0,
            // save 1 and close 2.
            System.Windows.Forms.Button btnSaveAndContinue = pnlFooter.getButton(cylatroFooterType.Custom0);
            btnSaveAndContinue.TabIndex = 0;
            System.Windows.Forms.Button btnSave = pnlFooter.getButton(cylatroFooterType.Save);
            btnSave.TabIndex = 1;
            btnSave.DialogResult = DialogResult.OK;
            System.Windows.Forms.Button btnAbort = pnlFooter.getButton(cylatroFooterType.Close);
            btnAbort.TabIndex = 2;
            btnAbort.DialogResult = DialogResult.Cancel;
            // Enter triggers save, which returns OK. Escape triggers close, which returns Cancel.
            // Save-and-continue has no DialogResult, so clicking it does not close the form by
            // itself.
            AcceptButton = btnSave;
            CancelButton = btnAbort;
        }
        #endregion

        #region Actions

        public cylatroAction<jallaZa> ActionNextEAN
        {
            get { return ctrlArtikelAllgemein.ActionNextEAN; }
        }

        public cylatroAction<cylatroXsellgruppe> ActionCrossSellingGruppeAdd
        {
            get { return ctrlCrossSellingGruppen.ActionAdd; }
        }

        public cylatroAction<cylatroXsellgruppe> ActionCrossSellingGruppeEdit
        {
            get { return ctrlCrossSellingGruppen.ActionEdit; }
        }

        public cylatroAction<cylatroXsellgruppe> ActionCrossSellingGruppeDelete
        {
            get { return ctrlCrossSellingGruppen.ActionDelete; }
        }

        public cylatroAction<cylatroXsell> ActionCrossSellingArtikelAdd
        {
            get { return ctrlXSellItems.ActionAdd; }
        }

        public cylatroAction<cylatroXsell> ActionCrossSellingArtikelDelete
        {
            get { return ctrlXSellItems.ActionDelete; }
        }

        public cylatroAction<cylatroXsellgruppe> ActionCrossSellingGruppeIndexChanged
        {
            get { return ctrlCrossSellingGruppen.ActionIndexChanged; }
        }

        public cylatroAction<cylatroKategorieartikel> ActionKategorieArtikelAdd
        {
            get { return ctrlArtikelAllgemein.ActionKategorieArtikelAdd; }
        }

        public cylatroAction<cylatroKategorieartikel> ActionKategorieArtikelDelete
        {
            get { return ctrlArtikelAllgemein.ActionKategorieArtikelDelete; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The marked group is stored in the cross-selling article control, not in this form.
        /// </summary>
        public cylatroXsellgruppe MarkierteCrossSellingGruppe { get { return ctrlXSellItems.CrossSellingGruppe; } set { ctrlXSellItems.CrossSellingGruppe = value; } }

        /// <summary>
        /// Like the other data properties, this keeps no copy of its own. Get and set go straight
        /// to the child control's DataSource.
        /// </summary>
        public brireRix<cylatroXsell> CrossSellingArtikel { get { return ctrlXSellItems.DataSource; } set { ctrlXSellItems.DataSource = value; } }
        public brireRix<cylatroXsellgruppe> CrossSellingGruppen { get { return ctrlCrossSellingGruppen.DataSource; } set { ctrlCrossSellingGruppen.DataSource = value; } }

        public brireRix<bririLia> Seriennummern { get { return ctrlSerialNumbers.DataSource; } set { ctrlSerialNumbers.DataSource = value; } }
        public brireRix<cylatroKategorieartikel> KategorieArtikel { get { return ctrlArtikelAllgemein.KategorieArtikel; } set { ctrlArtikelAllgemein.KategorieArtikel = value; } }

        private jallaZa _artikel;
        public jallaZa Artikel
        {
            get { return _artikel; }
            // The chained assignment gives the same object to ctrlInfMisc, ctrlArtikelAllgemein
            // and _artikel. The getter returns the field, not a control's DataSource.
            set { _artikel = ctrlArtikelAllgemein.DataSource = ctrlInfMisc.DataSource = value; }
        }

        #endregion
    }
}
