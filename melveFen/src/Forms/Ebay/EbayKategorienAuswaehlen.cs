/*
 * Builds a modal dialog that shows two category-tree modules side by side and stores their
 * assignments in the database once OK is confirmed. Both modules share one Encapsulator instance
 * and the same ebayMode. The OK handler checks their bSetzenOderLoeschen flags. If either is set
 * and the user confirms, it calls updateKategorieInDb on each module with the item keys given to
 * the constructor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Classes.Ebay;
using melveFen.Forms.Ebay.Modules;
using talteNor.cylatroForm;
using privaNix;


namespace melveFen.Forms.Ebay
{
    /// <summary>
    /// Zeigt beide Kategoriebäume, von Ebay und Shop, in einem Fenster halbiert an.
    /// </summary>

    public partial class EbayKategorienAuswaehlen : cylatroForm
    {
        #region Konstruktoren

        public EbayKategorienAuswaehlen(ICollection<int> enblEbayItemPks, EbayHelper.Mode ebayMode)
        {                                              
            InitializeComponent();

            DoubleBuffered = true;                     // Flackern bekämpfen

            // The footer buttons get DialogResult values so that a click closes the dialog with OK
            // or Cancel, and OK becomes AcceptButton so Enter triggers it.
            Button oOkButton = _Fuss.getButton(cylatroFooterType.OK);
            oOkButton.TabIndex = 0;
            oOkButton.DialogResult = DialogResult.OK;

            AcceptButton = oOkButton;

            Button oCancelButton = _Fuss.getButton(cylatroFooterType.Cancel);
            oCancelButton.TabIndex = 1;
            oCancelButton.DialogResult = DialogResult.Cancel;

            //Shopkategorienbaum wird angehängt          
            EbayCategoriesTreeModule.Encapsulator oEncapsulatorCategories = new EbayCategoriesTreeModule.Encapsulator();

            //ebayKat.tree anzeigen
            var oEbayCategoriesTreeModule1 = new EbayCategoriesTreeModule(1, oEncapsulatorCategories, ebayMode);
            // The two beschrifte calls pass the same second and fourth texts; only the first and
            // third differ, naming the other tree.
            oEbayCategoriesTreeModule1.beschrifte("...und hier in den eBay-Kategoriebaum ziehen", "Alle Zuordnungen löschen.", 
                                                  "Ziehen Sie die Shop-Kategorien hierhin,\num sie mit den eBay-Kategorien zu verbinden.", 
                                                  "Sollen alle eBay-Kategoriezuordnungen gelöscht werden?");
            // Module 1 goes into column 0 and module 2 into column 1, each taking 50 percent of
            // the designer's two-column table.
            this.tableLayoutPanel1.Controls.Add(oEbayCategoriesTreeModule1, 0, 0);

            //neuen shopkat.tree anzeigen
            var oEbayCategoriesTreeModule2 = new EbayCategoriesTreeModule(2, oEncapsulatorCategories, ebayMode);
            oEbayCategoriesTreeModule2.beschrifte("...und hier in den Shop-Kategoriebaum ziehen", "Alle Zuordnungen löschen.",
                                                   "Ziehen Sie die eBay-Kategorien hierhin,\num sie mit den Shop-Kategorien zu verbinden.",
                                                   "Sollen alle eBay-Kategoriezuordnungen gelöscht werden?");
            this.tableLayoutPanel1.Controls.Add(oEbayCategoriesTreeModule2, 1, 0);

            // The handler captures this variable, so replacing null here means both modules
            // receive an empty list on save.
            if (enblEbayItemPks == null)
                enblEbayItemPks = new List<int>();

            //button ok
            _Fuss.ClickedOK += (c, e) =>
                {
                    // If neither module reports a change, nothing is asked or saved and the dialog
                    // closes with OK.
                    if (oEbayCategoriesTreeModule1.bSetzenOderLoeschen || oEbayCategoriesTreeModule2.bSetzenOderLoeschen)
                    {
                        // Cancelling the question sets DialogResult back to None, which keeps the
                        // modal dialog open for further editing.
                        if (cylatroMessageBox.Show("Alle ausgewählten\neBay-Kategoriezuordnungen speichern?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                        {  
                            this.Cursor = Cursors.WaitCursor;

                            //datenbank bearbeiten
                            oEbayCategoriesTreeModule1.updateKategorieInDb(enblEbayItemPks);
                            // Module 1 is written before module 2, both with the same key list.
                            oEbayCategoriesTreeModule2.updateKategorieInDb(enblEbayItemPks);

                            this.Cursor = Cursors.Default;
                        }
                        else
                            this.DialogResult = DialogResult.None; //nachfrage cancel
                    }
                };
        }

        #endregion
    }
}
