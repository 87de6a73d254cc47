/*
 * Shows the details of one eBay transaction in a read-only, two-column key/value list. The
 * constructor loads the transaction, then the item and buyer it points to, and builds one row per
 * value in four sections: offer, buyer, transaction and shipping. Section header rows are filled
 * with a section color, and the non-blank rows below them get a lighter shade of it. A "Copy"
 * context menu copies the text of the cell at the point stored by the last click on the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using talteNor.cylatroListViewEx;
using melveFen.Classes;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using lanvaFen;

namespace melveFen.Forms.Ebay.Plattform
{
    public partial class AngebotsDetails : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Names of the virtual properties on each row object. cKey and cValue are also the column
        /// keys in the list header, which is how each row's values reach their columns.
        /// </summary>
        private const string cKey = "Key";
        private const string cValue = "Value";
        private const string cColor = "Color";


        /// <summary>
        /// The transaction has to be filled first, because its ItemID selects the item and its
        /// kBuyer selects the buyer.
        /// </summary>
        public AngebotsDetails(int kTransaction)
        {
            InitializeComponent();
            DoubleBuffered = true;

            // The OK footer button closes the dialog with DialogResult.OK, and as AcceptButton it
            // is also triggered by Enter.
            Button btn = df.getButton(cylatroFooterType.OK);
            btn.DialogResult = DialogResult.OK;
            AcceptButton = btn;

            cylatroEbay_transaction ebay_transaction = new cylatroEbay_transaction();
            cylatroEbay_item ebay_Item = new cylatroEbay_item();
            cylatroEbay_buyer ebay_Buyer = new cylatroEbay_buyer();

            ebay_transaction.FillIncludingShippingDescription(kTransaction);
            ebay_Item.fillByItemID(ebay_transaction.ItemID);

            // A kItem of zero or less means no own item was found for this ItemID. The alien item
            // with the same ItemID is then copied into ebay_Item, so the rows below read a single
            // object either way.
            if(ebay_Item.kItem <= 0)
            {
                cylatroEbay_alienitem ebayAlienItem = new cylatroEbay_alienitem();
                ebayAlienItem.fillByItemID(ebay_transaction.ItemID);
                ebay_Item.fillFromCylatroObject(ebayAlienItem);
            }

            ebay_Buyer.fillFromDB(ebay_transaction.kBuyer);

            dh.Text = string.Format("Angebotsdetails für \"{0}\"", ebay_Item.Title);
            lv.HeaderStyle = ColumnHeaderStyle.None;
            // The header row is hidden. The column keys match the virtual property names set in
            // getKeyValueCylatroObject.
            lv.setListViewHeader(new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1, 0, "", cKey){ Size = 180},
                new cylatroListViewExHeader(2, 0, "", cValue){ Size = 310, SQLDbType = System.Data.SqlDbType.VarChar }
            });

            // Section header rows carry a color and an empty value. Separator rows have an empty
            // key and no color. Numeric values are turned into strings by concatenating them with
            // "".
            var lvObjects = new List<cylatroObject>
            {
                //Angebotskopf
                getKeyValueCylatroObject("ANGEBOT", "", MyColors.MyGreen.Name),
                getKeyValueCylatroObject("Angebotsnummer", ebay_transaction.ItemID),
                getKeyValueCylatroObject("Anzahl Gebote", ebay_Item.SS_BidCount + ""),
                getKeyValueCylatroObject("Anz. Bieter", ebay_Item.SS_BidderCount + ""),
                getKeyValueCylatroObject("Gebühren", ebay_Item.Totalfees + ""),

                //Käuferdaten
                //Blank hinzufügen
                getKeyValueCylatroObject("", ""),
                getKeyValueCylatroObject("KÄUFER", "", MyColors.MyRed.Name),
                getKeyValueCylatroObject("eBay-Name", ebay_Buyer.UserID),
                getKeyValueCylatroObject("Name", ebay_Buyer.Name),
                getKeyValueCylatroObject("Straße", ebay_Buyer.Street),
                getKeyValueCylatroObject("Straße 1", ebay_Buyer.Street1),
                getKeyValueCylatroObject("Straße 2", ebay_Buyer.Street2),
                getKeyValueCylatroObject("PLZ", ebay_Buyer.PostalCode),
                getKeyValueCylatroObject("Ort", ebay_Buyer.CityName),
                getKeyValueCylatroObject("Land", ebay_Buyer.CountryName),
                getKeyValueCylatroObject("Email", ebay_Buyer.Email),
                getKeyValueCylatroObject("Tel.", ebay_Buyer.Phone),
                getKeyValueCylatroObject("VATStatus", ebay_Buyer.VATStatus),
                getKeyValueCylatroObject("SA Name", ebay_Buyer.SA_Name),
                getKeyValueCylatroObject("SA Straße", ebay_Buyer.SA_Street),
                getKeyValueCylatroObject("SA Straße 1", ebay_Buyer.SA_Street1),
                getKeyValueCylatroObject("SA Straße 2", ebay_Buyer.SA_Street2),
                getKeyValueCylatroObject("SA PLZ", ebay_Buyer.SA_PostalCode),
                getKeyValueCylatroObject("SA Ort", ebay_Buyer.SA_CityName),
                getKeyValueCylatroObject("SA Land", ebay_Buyer.SA_CountryName),
                getKeyValueCylatroObject("FeedbackRatingStar", ebay_Buyer.FeedbackRatingStar),


                //Transaktionsdaten
                getKeyValueCylatroObject("", ""),
                getKeyValueCylatroObject("TRANSAKTION", "", MyColors.MyBlue.Name),
                getKeyValueCylatroObject("Transaktionsnummer", ebay_transaction.TransactionID),
                getKeyValueCylatroObject("Menge", ebay_transaction.QuantityPurchased + ""),
                getKeyValueCylatroObject("Preis", ebay_transaction.AmountPaid + ""),
                getKeyValueCylatroObject("Preis ohne Versand", ebay_transaction.ConvertedTransactionPrice + ""),
                getKeyValueCylatroObject("Status_PaymentMethodUsed", ebay_transaction.Status_PaymentMethodUsed),
                getKeyValueCylatroObject("Status_EbayPaymentStatus", ebay_transaction.Stauts_eBayPaymentStatus),


                //Versanddaten
                getKeyValueCylatroObject("", ""),
                getKeyValueCylatroObject("VERSAND", "", MyColors.MyCyan.Name),
                getKeyValueCylatroObject("Versandart", ebay_transaction.GetStringOrDefault("SSS_ShippingServiceDescription", null)),
                getKeyValueCylatroObject("Versandkosten", ebay_transaction.SSS_ShippingServiceCost + "")
            };

            lv.setDataObjectList(lvObjects);

            Color level1 = Color.Transparent;

            // level1 keeps the color of the most recent section header. For example, the "KÄUFER"
            // row sets level1 to red, so "Name" gets a light red background. The blank row before
            // "TRANSAKTION" has an empty key and keeps the default background.
            for (int i = 0; i <= lv.VirtualListSize - 1; i++)
            {
                ListViewItem lvi = lv.getLVI(i);

                cylatroObject lvObject = (cylatroObject)lvi.Tag;

                // This local name hides the constant, so the constant is written with its class
                // name.
                string cColor = lvObject.GetStringOrDefault(AngebotsDetails.cColor, null);

                if (!string.IsNullOrEmpty(cColor))
                {
                    level1 = MyColors.getByName(cColor);
                    lvi.setBackColor(level1);
                }
                else if (!string.IsNullOrEmpty(lvObject.GetStringOrDefault(AngebotsDetails.cKey, null)))
                {
                    lvi.setBackColor(MyColors.light(level1));
                }
            }
            lv.ContextMenu = new System.Windows.Forms.ContextMenu(new MenuItem[]
            {
                new MenuItem("Copy", listView_Copy)
            });


        }

        private void listView_Copy(object sender, EventArgs e)
        {
            // HitTest at the stored point gives a null SubItem when no cell lies there.
            ListViewItem.ListViewSubItem subItem = lv.HitTest(ptTemp).SubItem;
            string cText = subItem != null ? subItem.Text : null;

            // Clipboard.SetText throws on null or empty text, so empty cells are skipped.
            if (!string.IsNullOrEmpty(cText))
            {
                Clipboard.SetText(cText);
            }
        }


        /// <summary>
        /// Holds the last click position on the list. It stays at (0,0) until the first click.
        /// </summary>
        private Point ptTemp;

        private void lv_MouseClick(object sender, MouseEventArgs e)
        {
            ptTemp = e.Location;
        }

        /// <summary>
        /// Builds one list row. Color is only added when one is passed, so body rows return null
        /// for it and are shaded by the section above them rather than by a color of their own.
        /// </summary>
        private cylatroObject getKeyValueCylatroObject(string cKey, string cValue, string cColor = null)
        {
            cylatroObject obj = new cylatroObject();

            obj.AddVirtualProperty(AngebotsDetails.cKey, cKey);
            obj.AddVirtualProperty(AngebotsDetails.cValue, cValue);

            if(cColor != null)
                obj.AddVirtualProperty(AngebotsDetails.cColor, cColor);

            return obj;
        }

    }
}
