/*
 * Shows the tFehler rows of one session in a filterable list view. The constructor registers text
 * filters for order and article and a combo filter for the entry kind, then loads once. Each
 * filter change stores the new search and rebuilds the query.
 */
using System.Collections.Generic;
using System.Windows;
using prireTec;
using lormeDor;
using WMS.Controls;
using WMS.Core.Hilfsklassen;

namespace WMS.Views.WA {
    public partial class PicklistenFehlerAnzeige {
        /// <summary>
        /// Replaced on every filter change; LoadLV reads all filter values from it.
        /// </summary>
        private SearchItem oSearchItem           = new SearchItem();
        private readonly int          kSessionID;
        private readonly bool         bAsModal;

        public PicklistenFehlerAnzeige(MainView oMain, int kSessionID, bool bAsModal = false) : base(oMain) {
            this.fr           = oMain;
            this.kSessionID   = kSessionID;
            this.bAsModal     = bAsModal;
          
            InitializeComponent();

            lvPicklistenFehlerAnzeige.ConfigurationElementId = 337; //Picklisten Fehler
            lvPicklistenFehlerAnzeige.RegisterTextBoxFilter("tbBestellung", "Bestellung");
            lvPicklistenFehlerAnzeige.RegisterTextBoxFilter("tbArtikel",    "ArtNr");
            // Only "1" and "2" add a condition in LoadLV, so "0" shows all kinds.
            lvPicklistenFehlerAnzeige.RegisterComboBoxFilter("cbFehlerArt",   new List<ComboBoxItem> { new ComboBoxItem("Alles anzeigen",     "0"), new ComboBoxItem("Hinweise", "1"),
                                                                                                 new ComboBoxItem("Fehlermeldungen", "2")});

            lvPicklistenFehlerAnzeige.FilterChanged += lvPicklistenFehlerAnzeige_FilterChanged;

            LoadLV();
        }


        private void lvPicklistenFehlerAnzeige_FilterChanged(object sender, Controls.FilterChangedEventArgs e)
        {
            oSearchItem = e.Search;
            LoadLV();
        }

        private void LoadLV() {
            var oTable = new cylatroObjectList<cylatroObject>();
            var sql = $"SELECT * from tFehler where kSessionID = {kSessionID}";

            // Blank or whitespace input adds no condition; otherwise cValue1 must match exactly.
            if (!string.IsNullOrWhiteSpace(oSearchItem.Get("tbBestellung").asString())) {
                sql += $" and cValue1 = '{EscapeSql(oSearchItem.Get("tbBestellung").asString())}' ";
            }

            if (!string.IsNullOrWhiteSpace(oSearchItem.Get("tbArtikel").asString()))
            {
                sql += $" and cValue2 = '{EscapeSql(oSearchItem.Get("tbArtikel").asString())}' ";
            }

            // Choosing Hinweise gives 1 and appends "and nValue1 = 1"; any other value leaves the
            // kind unfiltered.
            if (oSearchItem.Get("cbFehlerArt").asInt() == 1 || oSearchItem.Get("cbFehlerArt").asInt() == 2)
            {
                sql += $" and nValue1 = {oSearchItem.Get("cbFehlerArt").asInt()} ";
            }
            
            oTable.fillListFromDB(sql);
            lvPicklistenFehlerAnzeige.ItemsSource = oTable;
        }

        private static string EscapeSql(string value) {
            // Doubling single quotes keeps the value inside its quoted SQL literal; null is
            // returned as null.
            return value?.Replace("'", "''");
        }

        private void btOK_Click(object sender, RoutedEventArgs e) {
            // Modal instances close their window; others only hide the overlay.
            if (bAsModal)
            {
                Close();
            }
            else
            {
                HideOverlay();
            }
        }
    }
}
