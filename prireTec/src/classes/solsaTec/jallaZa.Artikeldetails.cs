using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Felder und Unterlisten des Artikels, die der Artikeldetails-Dialog bearbeitet; meldet jede Änderung eines Feldes.
    /// </summary>
    public partial class jallaZa : INotifyPropertyChanged
    {
        private List<bririLia> _lSeriennummern;
        private List<cylatroXsell> _lCrossSellingArtikel;
        private List<cylatroKategorieartikel> _lKategorieArtikel;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Meldet die geänderte Spalte unter ihrem Namen.</summary>
        protected override void OnMemberChanged(string cName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName));
        }

        public string cArtNr
        {
            get { return get("cArtNr", true); }
            set { set("cArtNr", value); }
        }

        public string cHersteller
        {
            get { return get("cHersteller", true); }
            set { set("cHersteller", value); }
        }

        /// <summary>Die Anmerkung zum Artikel.</summary>
        public string cAnmerkung
        {
            get { return get("cAnmerkung", true); }
            set { set("cAnmerkung", value); }
        }

        /// <summary>Die Suchbegriffe des Artikels im Online-Shop.</summary>
        public string cSuchbegriffe
        {
            get { return get("cSuchbegriffe", true); }
            set { set("cSuchbegriffe", value); }
        }

        /// <summary>Die Zolltarifnummer (TARIC) des Artikels.</summary>
        public string cTaric
        {
            get { return get("cTaric", true); }
            set { set("cTaric", value); }
        }

        /// <summary>Das Herkunftsland des Artikels.</summary>
        public string cHerkunftsland
        {
            get { return get("cHerkunftsland", true); }
            set { set("cHerkunftsland", value); }
        }

        /// <summary>Die Serie des Artikels.</summary>
        public string cSerie
        {
            get { return get("cSerie", true); }
            set { set("cSerie", value); }
        }

        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }

        public double fVKBrutto
        {
            get { return getDouble("fVKBrutto"); }
            set { set("fVKBrutto", value); }
        }

        public double fVKNetto
        {
            get { return getDouble("fVKNetto"); }
            set { set("fVKNetto", value); }
        }

        public double fUVP
        {
            get { return getDouble("fUVP"); }
            set { set("fUVP", value); }
        }

        public double fEbayPreis
        {
            get { return getDouble("fEbayPreis"); }
            set { set("fEbayPreis", value); }
        }

        public double fAmazonVK
        {
            get { return getDouble("fAmazonVK"); }
            set { set("fAmazonVK", value); }
        }

        /// <summary>Grundpreis (Wert der Verpackungseinheit).</summary>
        /// <summary>1, wenn der Grundpreis des Artikels angegeben wird (Verpackungseinheit).</summary>
        public int nVPE
        {
            get { return getInt("nVPE"); }
            set { set("nVPE", value); }
        }

        public double fVPEWert
        {
            get { return getDouble("fVPEWert"); }
            set { set("fVPEWert", value); }
        }

        public DateTime dErstelldatum
        {
            get { return memberExists("dErstelldatum") && !string.IsNullOrEmpty(get("dErstelldatum", true)) ? getDate("dErstelldatum") : DateTime.Today; }
            set { set("dErstelldatum", value); }
        }

        /// <summary>Wahr, wenn der Artikel auf der Preisliste steht (cPreisliste = "Y").</summary>
        public bool IstAufPreisliste
        {
            get { return get("cPreisliste", true) == "Y"; }
            set { set("cPreisliste", value ? "Y" : "N"); }
        }

        /// <summary>Wahr, wenn der Artikel neu im Sortiment ist (cNeu = "Y").</summary>
        public bool IstNeu
        {
            get { return get("cNeu", true) == "Y"; }
            set { set("cNeu", value ? "Y" : "N"); }
        }

        /// <summary>Wahr bei einem Top-Artikel (cTopArtikel = "Y").</summary>
        public bool IstTopArtikel
        {
            get { return get("cTopArtikel", true) == "Y"; }
            set { set("cTopArtikel", value ? "Y" : "N"); }
        }

        /// <summary>Wahr, wenn der Artikel bestellt werden kann (nNichtBestellbar nicht 1, wie die Bestellvorschläge lesen).</summary>
        public bool IstBestellbar
        {
            get { return getInt("nNichtBestellbar") != 1; }
            set { set("nNichtBestellbar", value ? 0 : 1); }
        }

        /// <summary>Wahr, wenn der Grundpreis angezeigt wird (cVPE = "Y").</summary>
        public bool GrundpreisAktiv
        {
            get { return get("cVPE", true) == "Y"; }
            set { set("cVPE", value ? "Y" : "N"); }
        }

        public string cEinheit
        {
            get { return get("cEinheit", true); }
            set { set("cEinheit", value); }
        }

        public string cVPEEinheit
        {
            get { return get("cVPEEinheit", true); }
            set { set("cVPEEinheit", value); }
        }

        public string cErloeskonto
        {
            get { return get("cErloeskonto", true); }
            set { set("cErloeskonto", value); }
        }

        public double nMindestbestellmaenge
        {
            get { return getDouble("nMindestbestellmaenge"); }
            set { set("nMindestbestellmaenge", value); }
        }

        public double fAbnahmeintervall
        {
            get { return getDouble("fAbnahmeintervall"); }
            set { set("fAbnahmeintervall", value); }
        }

        /// <summary>Wahr bei einem Artikel mit Seriennummern (<see cref="cLagerArtikel"/> = "Y").</summary>
        public bool IstSeriennummernartikel
        {
            get { return cLagerArtikel == "Y"; }
            set { set("cLagerArtikel", value ? "Y" : "N"); }
        }

        /// <summary>Die Seriennummern des Artikels im Lager (tLagerArtikel), beim ersten Lesen geladen.</summary>
        public List<bririLia> Seriennummern
        {
            get
            {
                if (_lSeriennummern == null)
                {
                    var lListe = new bririLiaList();
                    if (kArtikel > 0)
                        lListe.fillListFromDB("SELECT * FROM tLagerArtikel WHERE kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel));
                    _lSeriennummern = lListe.lObject;
                }
                return _lSeriennummern;
            }
        }

        /// <summary>Die Cross-Selling-Artikel des Artikels (tXSell), beim ersten Lesen geladen.</summary>
        public List<cylatroXsell> CrossSellingArtikel
        {
            get { return _lCrossSellingArtikel ?? (_lCrossSellingArtikel = kArtikel > 0 ? cylatroXsellList.FindByArtikel(kArtikel).lObject : new List<cylatroXsell>()); }
        }

        /// <summary>Die Kategoriezuordnungen des Artikels (tKategorieArtikel), beim ersten Lesen geladen.</summary>
        public List<cylatroKategorieartikel> KategorieArtikel
        {
            get { return _lKategorieArtikel ?? (_lKategorieArtikel = kArtikel > 0 ? cylatroKategorieartikelList.FindByArtikel(kArtikel).lObject : new List<cylatroKategorieartikel>()); }
        }

        /// <summary>Bucht die Seriennummern des Artikels aus dem einen Lager in das andere um.</summary>
        public void SeriennummernUmbuchen(int kVonWarenlager, int kNachWarenlager)
        {
            DB.executeNonQuery("UPDATE tLagerArtikel SET kWarenlager = @kNach WHERE kArtikel = @kArtikel AND kWarenlager = @kVon",
                new pelriTix("@kNach", kNachWarenlager), new pelriTix("@kArtikel", kArtikel), new pelriTix("@kVon", kVonWarenlager));
            _lSeriennummern = null;
        }

        /// <summary>Löscht die Seriennummern des Artikels im Lager.</summary>
        public void SeriennummernLöschen(int kWarenlager)
        {
            DB.executeNonQuery("DELETE FROM tLagerArtikel WHERE kArtikel = @kArtikel AND kWarenlager = @kWarenlager",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenlager", kWarenlager));
            _lSeriennummern = null;
        }
    }
}
