/*
 * Lets the user search image records by name/type and number, tick the ones wanted, and read them
 * back through CheckedArtikelBilder. The search button refills the shared oArtikelbildList, resets
 * each item's Checked flag and binds the list to the list view. Selecting a row, or ticking or
 * unticking one, previews that row's picture in the picture box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using prireTec.classes.solsaTec.wrapper;
using prireTec;
using mellaRel.StructsAndEnums;
using talteNor.cylatroListViewEx;
using prireTec.classes.solsaTec;
using melveFen.Classes.Image;

namespace melveFen.Forms.Modules {
    public partial class formImageManagementLinkModule : talteNor.cylatroForm.cylatroForm {

        private jallaZabildList oArtikelbildList;

        #region Constructors

        public formImageManagementLinkModule()
            : base()
        {
            // One list instance is kept for the form's lifetime and refilled on every search
            // instead of being replaced.
            this.oArtikelbildList = new jallaZabildList();

            // The controls used below are created here, so this call must come before any of them
            // are touched.
            this.InitializeComponent();

            this.DoubleBuffered = true;

            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;

            // Enter in the search text boxes starts a search.
            this.AcceptButton = this.btnSearchBilder;

            //wird benötigt, um den auswählbaren artikel auch mit enter bestätigen zu können
            var oOk = this.cylatroDialogFooter1.getButton(cylatroFooterType.OK);
            oOk.TabIndex = 0;
            oOk.DialogResult = DialogResult.OK;

            var oCancel = this.cylatroDialogFooter1.getButton(cylatroFooterType.Cancel);
            oCancel.TabIndex = 1;
            oCancel.DialogResult = DialogResult.Cancel;

            List<cylatroListViewExHeader> colHeader1 = new List<cylatroListViewExHeader>();
            // Each header's first argument is Count + 1 read before the Add, giving 1, 2, 3 and 4
            // in insertion order; inserting a header in the middle shifts the numbers of those
            // after it.
            colHeader1.Add(new cylatroListViewExHeader(colHeader1.Count + 1, 0, "kArtikelbild", "kArtikelbild") { Size = 100 });
            colHeader1.Add(new cylatroListViewExHeader(colHeader1.Count + 1, 0, "kArtikel", "kArtikel") { Size = 100 });
            colHeader1.Add(new cylatroListViewExHeader(colHeader1.Count + 1, 0, "cArtNr", "ArtNr") { Size = 130 });
            colHeader1.Add(new cylatroListViewExHeader(colHeader1.Count + 1, 0, "nNr", "Artikelbild") { Size = 130 });

            this.jlvIasArtikelbild.setListViewHeader(colHeader1);
        }
        #endregion

        #region Properties
        public jallaZabildList CheckedArtikelBilder
        {
            get
            {
                jallaZabildList oReturn = new jallaZabildList();
                // Builds a new list on each read, so the caller gets its own copy of the ticked
                // objects. The cast throws if a checked object is not a jallaZabild.
                oReturn.lObject = this.jlvIasArtikelbild.CheckedCYLATROObjects.lObject.ConvertAll(x => (jallaZabild)x).ToList();
                return oReturn;
            }
        }
        #endregion

        #region Methods

        public void setDialogHeaderText(string cText)
        {
            this.cylatroDialogHeader1.Text = cText;
        }
        #endregion

        #region Events

        /// <summary>
        /// Sucht nach Bilder entsprechend ihrem original chart.
        /// </summary>
        private void buttonImageSearch_Click(object sender, EventArgs e) {
            
            // The name/type box goes first and the number box second; the previous results in the
            // shared list are replaced.
            this.oArtikelbildList.fillBySearchNumberName(this.textOriginalChartName.Text, this.textAmount.Text);
            
            foreach (var oItem in this.oArtikelbildList)
            {
                oItem.Checked = false;
            }
            

            this.jlvIasArtikelbild.setDataObjectList(this.oArtikelbildList, false);
        }

        /// <summary>
        /// Zeigt bei Auswahl eines Items der Listview ein Bild an.
        /// </summary>
        private void oListViewChartsAssigned_SelectedIndexChanged(object sender, EventArgs e) {
            // With MultiSelect off there is at most one selection, and this guard keeps the [0]
            // access from running when the selection is empty.
            if (this.jlvIasArtikelbild.SelectedIndices.Count > 0) {
                ImageValidator oImgValidatior = new ImageValidator();
                oImgValidatior.validateImageFromStream(((jallaZabild)this.jlvIasArtikelbild.SelectedCYLATROObjects[0]).pict, pictureBox1, true);
            }
        }


        private void oListViewChartsAssigned_CheckedChangedEvent(cylatroItemCheckedEventArgs e) {
            // Runs on both ticking and unticking, and previews the changed row even when it is not
            // the selected one.
            ImageValidator oImgValidatior = new ImageValidator();
            oImgValidatior.validateImageFromStream(((jallaZabild)e.Object).pict, pictureBox1, true);
        }

        #endregion
    }
}
