/*
 * A single list row in the delete dialog, representing one product with its name, deletion state
 * and message. Each setter raises a change notification with its property name so the bound list
 * can refresh. The attributes declare three read-only columns, Artikel, Status and Meldung, in
 * display order 1, 2, 3, with headers taken from the resource class. The status column shows a
 * text derived from ProductStatus rather than the enum itself.
 */
using System.ComponentModel.DataAnnotations;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Artikeldetails;

namespace melveFen.Forms.ArtikelLoeschen
{
    public sealed class CylatroFuflillmentDeleteProductItem : ObservableObject
    {
        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }

        private string _productName;

        [Display(ResourceType = typeof(Resources.ArtikelLoeschenResources), Name = nameof(Resources.ArtikelLoeschenResources.ArtikelLoeschenDRADERIO_ListView_Columns_Artikel))]
        [ListViewColumn("Artikel", Width = 120, IsEditable = false, DisplayIndex = 1)]
        public string ProductName
        {
            get => _productName;
            set
            {
                _productName = value;
                RaisePropertyChanged(nameof(ProductName));
            }
        }

        private CylatroFulfillmentDeleteProductStatus _productStatus;

        /// <summary>
        /// This property carries no column attribute; its value is displayed through
        /// ProductStatusText.
        /// </summary>
        public CylatroFulfillmentDeleteProductStatus ProductStatus
        {
            get => _productStatus;
            set
            {
                _productStatus = value;
                RaisePropertyChanged(nameof(ProductStatus));
            }
        }

        private string _meldung;

        [Display(ResourceType = typeof(Resources.ArtikelLoeschenResources), Name = nameof(Resources.ArtikelLoeschenResources.ArtikelLoeschenDRADERIO_ListView_Columns_Meldung))]
        [ListViewColumn("Meldung", IsEditable = false, FillsFreeSpace = true, DisplayIndex = 3)]
        public string Meldung
        {
            get => _meldung;
            set
            {
                _meldung = value;
                RaisePropertyChanged(nameof(Meldung));
            }
        }

        [Display(ResourceType = typeof(Resources.ArtikelLoeschenResources), Name = nameof(Resources.ArtikelLoeschenResources.ArtikelLoeschenDRADERIO_ListView_Columns_Status))]
        [ListViewColumn("Status", Width = 120, IsEditable = false, DisplayIndex = 2)]
        public string ProductStatusText
        {
            get
            {
                // Wartend maps to "Wartend", Geloescht to "Gelöscht", and both Fehler and any
                // unlisted value map to "Fehler".
                string statusText = "";

                switch (ProductStatus)
                {
                    case CylatroFulfillmentDeleteProductStatus.Wartend:
                        statusText = "Wartend";
                        break;

                    case CylatroFulfillmentDeleteProductStatus.Geloescht:
                        statusText = "Gelöscht";
                        break;

                    case CylatroFulfillmentDeleteProductStatus.Fehler:
                        statusText = "Fehler";
                        break;

                    default:
                        statusText = "Fehler";
                        break;
                }

                return statusText;
            }
        }
    }
}
