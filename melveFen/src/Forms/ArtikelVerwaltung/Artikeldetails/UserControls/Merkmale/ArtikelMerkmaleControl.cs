/*
 * Shows an article's features as feature and value rows taken from a view model, and refills them
 * whenever that list changes. Assigning and removing are raised as actions for the host. Only
 * removal reads the marked rows here, passing each row's value key to the view model.
 */
using System.Linq;
using System.Windows.Forms;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale;
using talteNor.Actions;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Merkmale
{
    /// <summary>
    /// The features of an article: the list of feature and value, a button that asks for the assignment of another one,
    /// one that removes the marked values and one that opens the feature management.
    /// </summary>
    public class ArtikelMerkmaleControl : UserControl, IProductFeatureView
    {
        private IArtikelMerkmaleViewModel _viewModel;
        private ListView lvMerkmale;
        private Button btnZuweisen;
        private Button btnLoeschen;
        private Button btnVerwalten;

        public ArtikelMerkmaleControl()
        {
            InitializeComponent();
            RequestAddMerkmalDialog.Bind(btnZuweisen);
            RequestRemoveMerkmale.Bind(btnLoeschen);
            RequestRemoveMerkmale.Run += (sender, e) =>
            {
                // The rows are copied to a list first, because each removal can raise ListChanged,
                // which clears and refills lvMerkmale while its selection would still be
                // enumerated.
                foreach (var item in lvMerkmale.SelectedItems.Cast<ListViewItem>().Select(item => (ArtikelMerkmalColumnDefinition)item.Tag).ToList())
                    ViewModel.RemoveMerkmalWertFromListView(item.MerkmalWertKey);
            };
            btnVerwalten.Click += (sender, e) =>
            {
                // MerkmalverwaltungClosed fires once Run has returned, so the host can read the
                // features anew.
                Einstellungen.Merkmale.MerkmaleWerteController.Run();
                MerkmalverwaltungClosed.Fire();
            };
        }

        public SimpleAction RequestRemoveMerkmale { get; } = new SimpleAction();

        public SimpleAction RequestAddMerkmalDialog { get; } = new SimpleAction();

        public SimpleAction MerkmalverwaltungClosed { get; } = new SimpleAction();

        public IArtikelMerkmaleViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                // Unsubscribing the old view model keeps its list changes from refilling this
                // control. A null value throws at the next line, and Fuellen also needs a view
                // model.
                if (_viewModel != null)
                    _viewModel.ArtikelMerkmalListViewItems.ListChanged -= ArtikelMerkmalListViewItems_ListChanged;
                _viewModel = value;
                _viewModel.ArtikelMerkmalListViewItems.ListChanged += ArtikelMerkmalListViewItems_ListChanged;
                Fuellen();
            }
        }

        public bool ShowAddMerkmalButton
        {
            get => btnZuweisen.Visible;
            set => btnZuweisen.Visible = value;
        }

        private void ArtikelMerkmalListViewItems_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            Fuellen();
        }

        private void Fuellen()
        {
            lvMerkmale.BeginUpdate();
            lvMerkmale.Items.Clear();
            foreach (var item in _viewModel.ArtikelMerkmalListViewItems)
                lvMerkmale.Items.Add(new ListViewItem(new[] { item.Merkmal, item.Wert }) { Tag = item });
            lvMerkmale.EndUpdate();
        }

        private void InitializeComponent()
        {
            lvMerkmale = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, Name = nameof(lvMerkmale) };
            lvMerkmale.Columns.Add(Resources.Artikeldetails.TabMerkmale_Tabelle_Merkmal, 160);
            lvMerkmale.Columns.Add(Resources.Artikeldetails.TabMerkmale_Tabelle_Werte, 160);
            btnZuweisen = new Button { AutoSize = true, Text = Resources.Artikeldetails.TabMerkmale_ButtonZuweisen, Name = nameof(btnZuweisen) };
            btnLoeschen = new Button { AutoSize = true, Text = Resources.Artikeldetails.TabMerkmale_ButtonLoeschen, Name = nameof(btnLoeschen) };
            btnVerwalten = new Button { AutoSize = true, Text = Resources.Artikeldetails.TabMerkmale_ButtonVerwalten, Name = nameof(btnVerwalten) };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pnlButtons.Controls.AddRange(new Control[] { btnZuweisen, btnLoeschen, btnVerwalten });
            Controls.Add(lvMerkmale);
            Controls.Add(pnlButtons);
            Name = nameof(ArtikelMerkmaleControl);
            Size = new System.Drawing.Size(340, 300);
        }
    }
}
