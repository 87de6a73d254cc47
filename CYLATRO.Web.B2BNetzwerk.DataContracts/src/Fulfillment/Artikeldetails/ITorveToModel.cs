/*
 * Model behind the fulfillment article view; it raises property change notifications so the view
 * can bind to it. Product identifiers, dimensions, weights and classification flags are exposed as
 * properties. Each product operation (search, link, update, download, upload) comes as an
 * Available flag plus an Action to run. Info entries, components and stock per cJfwid are added
 * through methods rather than set as collections.
 */
using System;
using System.ComponentModel;
using CYLATRO.Web.B2BNetzwerk.DataContracts.User;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Artikeldetails
{
    /// <summary>
    /// Model for fulfillment ui.
    /// </summary>
    public interface ITorveToModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Entries are cleared as a whole through ClearCylatroFulfillmentInfos, not one by one.
        /// </summary>
        void AddCylatroFulfillmentInfo(string propertyName, string propertyValue);

        /// <summary>
        /// Quantities are doubles, so fractional component counts fit.
        /// </summary>
        void AddStuecklistenKomponente(int kArtikel, double fAnzahl);

        void AddBestand(string cJfwid, double fAnzahl);

        void ClearCylatroFulfillmentInfos();

        /// <summary>
        /// Each Available flag pairs with the Action of the same prefix; both are settable, so the
        /// owner decides what is offered and what runs.
        /// </summary>
        bool ProductSearchAvailable { get; set; }
        Action ProductSearchAction { get; set; }
        bool ProductLinkAvailable { get; set; }
        Action ProductLinkAction { get; set; }
        bool ProductUpdateAvailable { get; set; }
        bool ProductDownloadAvailable { get; set; }
        Action ProductUpdateAction { get; set; }
        Action ProductDownloadAction { get; set; }
        string FulfillmentNetworkStatus { get; set; }
        bool ProductUploadAvailable { get; set; }
        Action ProductUploadAction { get; set; }
        bool IsAvailable {get; set;}

        bool FulfillmentNetworkIsOnline {get; set;}

        /// <summary>
        /// The article key and the classification flags below are get-only here; only the
        /// implementing class can change them.
        /// </summary>
        int kArtikel { get; }

        bool IstEigenerCylatroFulfillmentArtikel { get; }

        bool IstFremderCylatroFulfillmentArtikel { get; }

        bool EinzigerLieferantIstFulfillment { get; }

        bool IstVaterArtikel { get; }

        bool IstStuecklistenVater { get; }

        string FulfillmentSupplierId { get; }    

        string Jfpid { get; set; }

        string UnNummer { get; set; }

        string ISBN { get; set; }

        string SupplierSku { get; set; }

        string Ean { get; set; }

        string Han { get; set; }

        string Asin { get; set; }

        string Upc { get; set; }

        string TARIC { get; set; }

        string Gefahrennummer { get; set; }
        
    	string Herkunftsland { get; set; }

        string EPID { get; set; }

    	/// <summary>
    	/// Set-only: image bytes can be handed in but not read back through this interface.
    	/// </summary>
    	byte[] FulfillmentBild1 { set; }

        string Name { get; set; }
        double Hoehe { get; set; }
        bool IstCharge { get; set; }
        bool IstMhd { get; set; }
        bool IstTeilbar { get; set; }
        bool IstSeriennumernartikel { get; set; }
        double Laenge { get; set; }
        double ArtikelGewicht { get; set; }
        double VersandGewicht { get; set; }
        double Vat { get; set; }
        double Breite { get; set; }
        PortalUser FulfillmentUser { get; set; }
    }
}
