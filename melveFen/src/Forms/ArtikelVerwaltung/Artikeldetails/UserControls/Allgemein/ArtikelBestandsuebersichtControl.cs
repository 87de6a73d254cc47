using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bestandsuebersicht;
using prireTec.classes.solsaTec;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
    /// <summary>
    /// Zeigt die Bestandsübersicht eines Artikels an.
    /// </summary>
    public partial class ArtikelBestandsuebersichtControl : privaNix.cylatroUserControl
    {
        /// <summary>
        /// The grid itself is configured in the designer as a virtual-mode details view; the data
        /// comes in through LadeBestand.
        /// </summary>
        public ArtikelBestandsuebersichtControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lädt den Bestand des Artikels je Lager und Lagerplatz: beim Vater einer Variationskombination den seiner
        /// Kinder, bei einer Stückliste den ihrer Bestandteile.
        /// </summary>
        public void LadeBestand(jallaZa artikel)
        {
            var artikelKey = new ArtikelKey(artikel.kArtikel);
            bool mitArtikelnummer = artikel.IstVariationsKombiVater || artikel.kStueckliste > 0;
            lvBestandsuebersicht.SQLFrame = artikel.IstVariationsKombiVater
                ? ArtikelBestandQueries.GetArtikelLagerbestandVarkombiVaterSql(artikelKey)
                : artikel.kStueckliste > 0
                    ? ArtikelBestandQueries.GetArtikelLagerbestandStuecklisteSql(new StuecklisteKey(artikel.kStueckliste))
                    : ArtikelBestandQueries.GetArtikelLagerbestandNormalerArtikel(artikelKey);

            var lHeader = new List<cylatroListViewExHeader>();
            if (mitArtikelnummer)
            {
                lHeader.Add(new cylatroListViewExHeader(1, lHeader.Count, "Artikelnummer", "cArtNr"));
            }
            lHeader.Add(new cylatroListViewExHeader(2, lHeader.Count, "Lager", "NameLager"));
            lHeader.Add(new cylatroListViewExHeader(3, lHeader.Count, "Lagerplatz", "cLagerPlatzName"));
            lHeader.Add(new cylatroListViewExHeader(4, lHeader.Count, "Bestand", "fLagerbestand"));
            lHeader.Add(new cylatroListViewExHeader(5, lHeader.Count, "Kommentar 1", "cKommentar_1"));
            lHeader.Add(new cylatroListViewExHeader(6, lHeader.Count, "Kommentar 2", "cKommentar_2"));
            lvBestandsuebersicht.setListViewHeader(lHeader);
            lvBestandsuebersicht.refreshData(false);
        }
    }
}
