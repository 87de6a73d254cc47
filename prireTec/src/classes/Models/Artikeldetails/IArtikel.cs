using System.Collections.Generic;
using System.ComponentModel;
using prireTec.classes.Models.Merkmale;

namespace prireTec.classes.Models.Artikeldetails
{
    /// <summary>
    /// Ein Artikel der Artikeldetails; meldet jede Änderung seiner Eigenschaften.
    /// </summary>
    public interface IArtikel : IArtikelProperties, INotifyPropertyChanged
    {
        /// <summary>
        /// Artikel-Schlüssel (tArtikel.kArtikel), 0 solange er nicht gespeichert ist.
        /// </summary>
        int kArtikel { get; }

        /// <summary>
        /// Gewicht des Artikels (tArtikel.fArtGewicht).
        /// </summary>
        double ArtikelGewicht { get; set; }

        /// <summary>
        /// Versandgewicht (tArtikel.fGewicht).
        /// </summary>
        double VersandGewicht { get; set; }

        /// <summary>
        /// Breite (tArtikel.fBreite).
        /// </summary>
        double Breite { get; set; }

        /// <summary>
        /// Höhe (tArtikel.fHoehe).
        /// </summary>
        double Hoehe { get; set; }

        /// <summary>
        /// Länge (tArtikel.fLaenge).
        /// </summary>
        double Laenge { get; set; }

        /// <summary>
        /// Verkaufspreis netto (tArtikel.fVKNetto).
        /// </summary>
        double VkNetto { get; set; }

        /// <summary>
        /// Verkaufspreis bei Amazon (tArtikel.fAmazonVK).
        /// </summary>
        double VkAmazon { get; set; }

        /// <summary>
        /// Verkaufspreis bei eBay (tArtikel.fEbayPreis), 0 wenn der Artikel dort zum Verkaufspreis netto angeboten wird.
        /// </summary>
        double VkeBay { get; set; }

        /// <summary>
        /// Der Preis bei eBay: der eigene eBay-Preis, ohne ihn der Verkaufspreis netto. Ein Wert gleich dem Verkaufspreis
        /// netto setzt den eigenen eBay-Preis zurück (0).
        /// </summary>
        double EbayOrDefaultPrice { get; set; }

        /// <summary>
        /// Unverbindliche Preisempfehlung (tArtikel.fUVP).
        /// </summary>
        double UVP { get; set; }

        /// <summary>
        /// Die Verkaufseinheit (tArtikel.kVerkaufsEinheit), null ohne eine.
        /// </summary>
        Einheit.IEinheit VerkaufsEinheit { get; set; }

        /// <summary>
        /// Die Einheit der Verpackung (tArtikel.cVPEEinheit, ihr Name in der Standardsprache), null ohne eine.
        /// </summary>
        Einheit.IEinheit VpeEinheit { get; set; }

        /// <summary>
        /// Die Maßeinheit des Inhalts (tArtikel.kMassEinheit), null ohne eine.
        /// </summary>
        Einheit.Mass.IMassEinheit MassEinheit { get; set; }

        /// <summary>
        /// Der Inhalt in der Maßeinheit (tArtikel.fMassMenge).
        /// </summary>
        double MassMenge { get; set; }

        /// <summary>
        /// Die Menge, auf die sich der Grundpreis bezieht (tArtikel.fGrundpreisMenge).
        /// </summary>
        double GrundPreisMenge { get; set; }

        /// <summary>
        /// Die Maßeinheit des Grundpreises (tArtikel.kGrundPreisEinheit), null ohne eine.
        /// </summary>
        Einheit.Mass.IMassEinheit GrundPreisEinheit { get; set; }

        /// <summary>
        /// Der Wert der Verpackungseinheit, durch den der Grundpreis gerechnet wird (tArtikel.fVPEWert).
        /// </summary>
        double InternalGrundpreis { get; set; }

        /// <summary>
        /// Wahr, wenn der Grundpreis des Artikels berechnet und angegeben wird (tArtikel.nVPE = 1).
        /// </summary>
        bool GrundpreisBerechnen { get; set; }

        /// <summary>
        /// Mindestabnahme und Abnahmeintervall je Kundengruppe (tArtikelAbnahme).
        /// </summary>
        IList<melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein.ArtikelAbnahmeColumnDefinition> Abnahmen { get; }

        /// <summary>
        /// Übernimmt die Preise des anderen Artikels je Kundengruppe, Kunde und Shop mit ihren Staffeln (tPreis, tPreisDetail)
        /// an Stelle der eigenen; <see cref="Save"/> schreibt sie.
        /// </summary>
        void AdoptPricesFrom(IArtikel quelle);

        /// <summary>
        /// Durchschnittlicher Einkaufspreis netto (tArtikel.fEKNetto).
        /// </summary>
        double Gld { get; set; }

        /// <summary>
        /// Die Bilder des Artikels (tArtikelbildPlattform).
        /// </summary>
        IList<Bilder.IArtikelbild> Bilder { get; }

        /// <summary>
        /// Die Texte des Artikels je Ausgabeweg und Sprache (tArtikelBeschreibung).
        /// </summary>
        IList<ArtikeDetaillBeschreibung.IArtikelBeschreibung> ArtikelBeschreibungen { get; }

        /// <summary>
        /// Die Einstellungen des Sonderpreises des Artikels (tArtikelSonderpreis).
        /// </summary>
        ArtikelSonderpreisEinstellungen SonderpreisEinstellungen { get; }

        /// <summary>
        /// Die Preise des Sonderpreises je Kundengruppe und Shop (tSonderpreise).
        /// </summary>
        prireTec.classes.solsaTec.cylatroSonderpreiseList SonderpreisPreise { get; }

        /// <summary>
        /// Die Lieferanten des Artikels (tLiefArtikel).
        /// </summary>
        IList<Lieferantenzuordnung.ILiefArtikel> LiefArtikel { get; }

        /// <summary>
        /// Die Attribute des Artikels, die keine eigenen Felder sind (tArtikelAttribut).
        /// </summary>
        IList<ArtikelAttribut.IArtikelAttribut> ArtikelAttribute { get; }

        /// <summary>
        /// Die eigenen Felder des Artikels (tArtikelAttribut der Attribute mit tAttribut.nIstFreifeld = 1).
        /// </summary>
        IList<ArtikelFreifeld.IArtikelFreifeld> ArtikelFreifelder { get; }

        /// <summary>
        /// Die Merkmale des Artikels mit ihren Werten (tArtikelMerkmal).
        /// </summary>
        IList<IArtikelMerkmal> ArtikelMerkmale { get; }

        /// <summary>
        /// Die Konfigurationsgruppen des Artikels (tArtikelKonfiggruppe.kKonfiggruppe) in ihrer Reihenfolge.
        /// </summary>
        List<int> ArtikelKonfigurationsGruppen { get; }

        /// <summary>
        /// Die Cross-Selling-Artikel des Artikels mit ihrer Gruppe (tXSell.kXSellArtikel, tXSell.kXSellGruppe).
        /// </summary>
        IList<prireTec.classes.solsaTec.cylatroXsell> ArtikelXSells { get; }

        /// <summary>
        /// Lageroption: die Lieferzeit wird aus dem Lieferanten berechnet (tArtikel.nAutomatischeLiefertageberechnung).
        /// </summary>
        bool AutomatischeLiefertageberechnung { get; set; }

        /// <summary>
        /// Lageroption: Liefertage, wenn der Artikel ausverkauft ist (tArtikel.nLiefertageWennAusverkauft).
        /// </summary>
        int LiefertageWennAusverkauft { get; set; }

        /// <summary>
        /// Lageroption: der Lieferstatus (tArtikel.kLieferStatus).
        /// </summary>
        int LieferStatus { get; set; }

        /// <summary>
        /// Lageroption: zusätzliche Bearbeitungszeit in Tagen (tArtikel.nBearbeitungszeit).
        /// </summary>
        int Bearbeitungszeit { get; set; }

        /// <summary>
        /// Lageroption: das Erscheinungsdatum (tArtikel.dErscheinungsdatum), null wenn keines gesetzt ist.
        /// </summary>
        System.DateTime? ErscheinungsDatum { get; set; }

        /// <summary>
        /// Stammdaten: der Hersteller (tArtikel.kHersteller).
        /// </summary>
        int? Hersteller { get; set; }

        /// <summary>
        /// Stammdaten: die Warengruppe (tArtikel.kWarengruppe).
        /// </summary>
        int? Warengruppe { get; set; }

        /// <summary>
        /// Stammdaten: die Steuerklasse (tArtikel.kSteuerklasse).
        /// </summary>
        int? SteuerKlasse { get; set; }

        /// <summary>
        /// Stammdaten: die Versandklasse (tArtikel.kVersandklasse).
        /// </summary>
        int? VersandKlasse { get; set; }

        /// <summary>
        /// Identifikation: die EAN (tArtikel.cBarcode).
        /// </summary>
        string Barcode { get; set; }

        /// <summary>
        /// Identifikation: die Herstellernummer (tArtikel.cHAN).
        /// </summary>
        string HAN { get; set; }

        /// <summary>
        /// Identifikation: die ISBN (tArtikel.cISBN).
        /// </summary>
        string ISBN { get; set; }

        /// <summary>
        /// Identifikation: die ASIN (tArtikel.cASIN).
        /// </summary>
        string ASIN { get; set; }

        /// <summary>
        /// Identifikation: die UPC (tArtikel.cUPC).
        /// </summary>
        string UPC { get; set; }

        /// <summary>
        /// Identifikation: die ePIDs des Artikels je eBay-Seite (tArtikelEpid).
        /// </summary>
        IList<prireTec.classes.solsaTec.jallaZaepid> EbayMarktplatzProductIDs { get; }

        /// <summary>
        /// Identifikation: die FNSKU des Artikels bei Amazon.
        /// </summary>
        string AmazonFnSku { get; set; }

        /// <summary>
        /// Identifikation: die SKU des Artikels im Fulfillment-Netzwerk.
        /// </summary>
        string Jfsku { get; set; }

        /// <summary>
        /// Die Webshops, jeder mit der Angabe, ob der Artikel in ihm ist (tArtikelShop).
        /// </summary>
        IList<prireTec.classes.Models.Shop.Artikel.ArtikelShop> ArtikelShopList { get; }

        /// <summary>
        /// Die Downloads des Artikels (tArtikelDownload).
        /// </summary>
        IList<ArtikelDateien.IArtikelDownload> DownloadDateien { get; }

        /// <summary>
        /// Die Mediendateien des Artikels (tMedienDatei).
        /// </summary>
        IList<ArtikelDateien.IArtikelMedienDatei> MedienDateien { get; }

        /// <summary>
        /// Die Uploads des Artikels: die Dateien, die ein Käufer mit ihm hochlädt (tArtikelUpload).
        /// </summary>
        IList<ArtikelDateien.IArtikelUpload> UploadDateien { get; }

        /// <summary>
        /// Die Variationen des Artikels (tEigenschaft) mit ihren Werten und deren Bildern.
        /// </summary>
        IList<Variationen.IArtikelVariation> ArtikelVariationen { get; }

        /// <summary>
        /// Die Art des Artikels: Stückliste, Vater von Variationskombinationen.
        /// </summary>
        ArtikelTyp ArtikelTyp { get; }

        /// <summary>
        /// Die Komponenten der Stückliste des Artikels (tStueckliste unter tArtikel.kStueckliste).
        /// </summary>
        StuecklisteKonfigurator.StuecklistenKomponentenContainer StuecklistenKomponentenContainer { get; }

        /// <summary>
        /// Schreibt, was am Artikel geändert wurde.
        /// </summary>
        void Save();
    }
}
