/*
 * Hosts a WPF test view on top of BaseView that wires a cylatroVirtualListView to an article query
 * and hangs button, focus and barcode handlers off it. The constructor fills a combo box, records
 * a history entry, registers a text filter and a combo filter, hands the list view its SQL with a
 * computed ItemState column sorted by cName, and then subscribes the filter, edit, row-details and
 * selection events. Those handlers read filter values, accept an edit for only one fixed value,
 * fill each expanded row's details list with four rows carrying the article number, and overwrite
 * the name of the newly selected item. The HideHeaders field is changed together with the list
 * view's own flag in button3_Click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Collections;
using solsaTec = prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using melveFen.Classes.Rechteverwaltung;
using WMS.Controls;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views
{
    public partial class Tester : BaseView
    {
        
        /// <summary>
        /// Mirrors the header state of cylatroVirtualListView1; starts false, so headers begin visible.
        /// </summary>
        protected bool HideHeaders = false;

        /// <summary>
        /// Main view passed to the constructor; kept so button2_Click can switch its navigation
        /// off.
        /// </summary>
        protected MainView oMain;
        public Tester(MainView oMain)
            : base(oMain)
        {

            InitializeComponent();
            this.oMain=oMain;
            // The combo box gets one entry, and index 0 selects it so the box does not start
            // empty.
            this.comboBox3.Items.Add("Blub");
            this.comboBox3.SelectedIndex = 0;
            // Records a history entry of type Error; the last argument is false.
            this.PushHistory("Bla blub", solsaTec.zenreNoBase.Typ.Error, false);

            //Fokus setzen
            this.InitialFocus = this.oFocusedButton;

            //Abfragefelder für den View registrieren
            this.cylatroVirtualListView1.RegisterTextBoxFilter("cName", "Name");
            // Each ComboBoxItem pairs a shown label with a key string, so choosing "Bla 2" gives
            // the filter the key "2".
            this.cylatroVirtualListView1.RegisterComboBoxFilter("kBla", new List<ComboBoxItem>() { new ComboBoxItem("Bla 1", "1"), new ComboBoxItem("Bla 2", "2"), new ComboBoxItem("Bla 3", "3") });

            //Event anhängen für FilterChanged
            this.cylatroVirtualListView1.FilterChanged += new cylatroVirtualListView.MyFilterChanged(cylatroVirtualListView1_FilterChanged);

            //Eigene SQL-Abfrage dem VirtualListView zuweisen
            this.cylatroVirtualListView1.Initialize(
                "SELECT tArtikel.*, \r\nCASE cartnr\r\nwhen '6' THEN 'Error' \r\nWHEN '7' THEN 'LastAction'\r\nWHEN '8' THEN 'LastAction'\r\nWHEN '9' THEN 'Warning'\r\nwhen '10' THEN 'Error' \r\nwhen '31150115' THEN 'Warning' \r\nELSE '' END\r\n\r\nas ItemState FROM tArtikel"
                , "cName", 120, true, System.ComponentModel.ListSortDirection.Ascending);

            //Event anhängen für EditEnd
            this.cylatroVirtualListView1.EditEnd += new cylatroVirtualListView.MyEditEnd(cylatroVirtualListView1_EditEnd);

            //Event für Details wird angehängt
            this.cylatroVirtualListView1.LoadingRowDetails += new EventHandler<DataGridRowDetailsEventArgs>(cylatroVirtualListView1_LoadingRowDetails);

            //Event für Aktualisierung
            this.cylatroVirtualListView1.SelectionChanged += new SelectionChangedEventHandler(cylatroVirtualListView1_SelectionChanged);
        }


        /// <summary>
        /// Runs on every selection change of the list view.
        /// </summary>
        void cylatroVirtualListView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The cast yields null for items that are not cylatroObject, and for an empty
            // selection; both skip the update.
            var x = cylatroVirtualListView1.SelectedItem as prireTec.cylatroObject;
            if (x != null)
                x.SetValue("cName", "XXXX");
            
        }

        /// <summary>
        /// Validierung eines Felds bei der Eingabe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cylatroVirtualListView1_EditEnd(object sender, EditEndChangedEventArgs e)
        {
            // Valid becomes true only when the entered value equals "xxx"; every other entry,
            // including an empty one, is marked invalid.
            e.Valid = (e.Value == "xxx");
        }

        /// <summary>
        /// Hinzufügen der Detailelemente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cylatroVirtualListView1_LoadingRowDetails(object sender, DataGridRowDetailsEventArgs e)
        {
            // The details template must be a ListView and the row item a cylatroObject; otherwise
            // these casts yield null.
            ListView lvSeriennummern = e.DetailsElement as ListView;
            prireTec.cylatroObject x = e.Row.Item as prireTec.cylatroObject;

            // Null is passed as the fallback for cArtNr, so each detail row's x1 takes whatever
            // this call returns.
            string cArtNr = x.GetStringOrDefault("cArtNr", null);
            // Four rows with the same content are built; only x1 depends on the expanded article.
            ArrayList aPositionen = new ArrayList();
            aPositionen.Add(new xxx() { x1 = cArtNr, x2 = "hallo2", x3 = "hallo3" });
            aPositionen.Add(new xxx() { x1 = cArtNr, x2 = "hallo2", x3 = "hallo3" });
            aPositionen.Add(new xxx()
            {
                x1 = cArtNr,
                x2 = "hallo2",
                x3 = "hallo3"
            });
            aPositionen.Add(new xxx() { x1 = cArtNr, x2 = "hallo2", x3 = "hallo3" });


            // Binding the ArrayList shows the four xxx rows in the details ListView.
            lvSeriennummern.ItemsSource = aPositionen;
        }

        /// <summary>
        /// Row type for the details list; its three string properties are the values a binding can
        /// read.
        /// </summary>
        public class xxx
        {
            public String x1 { get; set; }
            public String x2 { get; set; }
            public String x3 { get; set; }
        }


        /// <summary>
        /// Eventverarbeitung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cylatroVirtualListView1_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            // Reads the current values by the keys registered in the constructor, converted to
            // string and int.
            string cName = e.Search.Get("cName").asString();
            int kBla = e.Search.Get("kBla").asInt();
            // "3434" is not one of the keys registered in the constructor.
            double x = e.Search.Get("3434").asDouble();
        }

        private void cylatroTextBox_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {

        }
        
        private void tbTest_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Points the article info control at article 5 and caps its image height at 50.
            this.oArtikelInfo.Artikel = 5;
            this.oArtikelInfo.MaxImageHeight = 50;
        }

        private void cylatroTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            
        }

        private void button1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // button3 takes focus both before and after the success message is shown.
            this.button3.Focus();
            this.ShowMessage("Einstellungen wurden erfolgreich gespeichert", Controls.MessageType.Success, false);
            this.button3.Focus();
        }

        private void button2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Selects the row at index 100, and EnsureVisible then scrolls the list so that row is
            // in view.
            cylatroVirtualListView1.SelectedIndex = 100;
            cylatroVirtualListView1.EnsureVisible();
            // Turns navigation off on the main view; nothing in this view turns it back on.
            oMain.EnableNavigation(false);
            this.button2.PermissionNeeded = true;
            
        }

        private void cylatroScanfeld1_Barcode(object sender, BarcodeEventArgs e)
        {
            // Writes the scanned code to the trace listeners, e.g. "Barcode: 4711" for code 4711.
            System.Diagnostics.Trace.WriteLine(string.Format("Barcode: {0}", e.Code));
        }

        private void button4_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Builds a delivery object for id 369; it is kept only in this local.
            solsaTec.cylatroLieferschein x = new solsaTec.cylatroLieferschein(369);
        }

        private void button5_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Moves focus through the BaseView helper rather than calling Focus on the button
            // directly.
            this.SetFocus(this.button1);
        }

        private void Grid_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void BaseView_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void button6_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void button7_Click(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void button8_Click(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void button9_Click(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        public void Reload()
        {
            // Only shows a success message; the list view is not queried again.
            this.ShowMessage("RELOADING VIEW", Controls.MessageType.Success, false);
        }

        private void btCalrotixTest_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                int x = 0;
                // 5 / x with x = 0 throws DivideByZeroException at run time, which the catch below
                // receives.
                int y = 5 / x;
            }
            catch (Exception ex)
            {
                // The exception goes to the shared error handler for display instead of leaving
                // the click handler.
                lormeDor.cylatroErrorHandler.Show(ex);
            }
        }

        /// <summary>
        /// Opens the article display options modally, in RowExpander mode.
        /// </summary>
        private void button10_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            (new melveFen.Forms.WMS.ArtikelAnzeigeOptionen(melveFen.Forms.WMS.ArtikelAnzeigeOptionen.WMS_Verwendung.RowExpander)).ShowDialog();
        }

        /// <summary>
        /// Same dialog as button10_Click, but in SelectedRow mode.
        /// </summary>
        private void button11_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            (new melveFen.Forms.WMS.ArtikelAnzeigeOptionen(melveFen.Forms.WMS.ArtikelAnzeigeOptionen.WMS_Verwendung.SelectedRow)).ShowDialog();
        }

        private void button12_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //Eigene SQL-Abfrage dem VirtualListView zuweisen
            this.cylatroVirtualListView1.Initialize("", "", 120, true, System.ComponentModel.ListSortDirection.Ascending);

        }

        private void button3_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Assigns the negated old value before the field flips, so both end equal: starting
            // from false, the list view gets true and then the field becomes true.
            this.cylatroVirtualListView1.HideHeaders = !HideHeaders;
            HideHeaders = !HideHeaders;

        }

        private void btCalrotix2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Checks the logged-in user's MDA_CHEF right through the shared Rechte instance and
            // reports the result as a success or error message.
            if (Rechte.Instance.CheckRecht(BenutzerRecht.MDA_CHEF))
            {
                ShowMessage("YYYYEEEEEEEAAAAAAHHHH", MessageType.Success, false);

            }
            else
            {
                ShowMessage("Oh Shit!", MessageType.Error, false);

            }
        }

        private void btpaul_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            solsaTec.cylatroVersand x = new solsaTec.cylatroVersand();
            // Loads the shipment with id 27 into the new object.
            x.fillFromDB(27);

            solsaTec.cylatroVersandList xx = new solsaTec.cylatroVersandList();
            // The loaded shipment becomes the list's only entry.
            xx.Add(x);

            // A configuration list is created empty and is not filled here.
            solsaTec.cylatroVersandkonfigurationList xxx = new solsaTec.cylatroVersandkonfigurationList();
        }

        private void Mibelio_Click(object sender, System.Windows.RoutedEventArgs e)
        {

        }
    }
}
