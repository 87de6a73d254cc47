/*
 * Shows the eBay error and warning messages for an article, plus candidate eBay catalog products,
 * both fed from one data source object. Setting Datasource passes its message list to the message
 * control and its product data to the EPID selection control, and changes the header text when
 * products exist. The constructor must add the footer buttons before InitializeButtons looks them
 * up by type to assign dialog results. ProductElementAction hands callers the selection control's
 * action.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using talteNor.Actions;
using privaNix;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht
{
    public partial class EbayFehleransichtForm : cylatroForm
    {
        private EbayFehleransichtDataSource _dataSource;

        public EbayFehleransichtForm()
       {
           this.InitializeComponent();
           this.InitializeFooterButtons();
           this.InitializeButtons();
       }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayFehleransichtDataSource Datasource
        {
            get => this._dataSource;
            set
            {
                this._dataSource = value;
                // The header text is only ever switched, never reset, so a later data source with
                // no products keeps the earlier texts.
                if (value != null && value.ProductBasedShoppingDataSource.Products.Any())
                {
                    this.cylatroDialogHeader1.Description = "Der Artikel benötigt eine eBay Produkt ID (EPID) um bei eBay gelistet zu werden. " +
                        "Hier sehen Sie mögliche passende Produktseiten aus dem eBay-Produktkatalog. Über den Link „Auf eBay öffnen“ gelangen Sie auf die Produktseite.";
                    this.cylatroDialogHeader1.Text = "Artikelzuordnung/Fehlermeldungen";
                }
                // With null-conditional access, assigning null passes null to both child controls.
                this._messageControl1.DataSource = value?.MessagesDataSource?.Messages;
                this.epidSelectionControl1.DataSource = value?.ProductBasedShoppingDataSource;
            }
        }

        public ElementAction<System.Collections.Generic.IList<ProductBaseShopping.ViewModel.PbsProductModel>> ProductElementAction => this.epidSelectionControl1.ProductElementAction;

        private void InitializeButtons()
        {
            this.cylatroDialogFooter1.getButton(cylatroFooterType.Okay).DialogResult = DialogResult.OK;
            this.cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;
        }

        private void InitializeFooterButtons()
        {
            // Clearing first leaves exactly OK and Cancel, in that order.
            this.cylatroDialogFooter1.Buttons.Clear();
            this.cylatroDialogFooter1.Buttons.Add(
               new cylatroFooterItem
               {
                   Type = cylatroFooterType.Okay
               });
            this.cylatroDialogFooter1.Buttons.Add(
                new cylatroFooterItem
                {
                    Type = cylatroFooterType.Cancel
                });
        }
    }
}
