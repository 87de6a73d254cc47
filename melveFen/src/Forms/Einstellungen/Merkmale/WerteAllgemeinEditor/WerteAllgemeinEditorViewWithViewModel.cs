/*
 * Edits a feature value's text and description in two text boxes, wired by hand to the Model of a
 * WerteAllgemeinEditorViewModel. Typing writes straight into the Model. The other direction runs
 * through Anzeigen, which the view calls on each view model property change and which callers call
 * after they switch the model's language. While Anzeigen fills the boxes, a flag stops their
 * TextChanged handlers from writing the shown texts back.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Models.MVCModels.Views.Interfaces;

namespace melveFen.Forms.Einstellungen.Merkmale.WerteAllgemeinEditor
{
    /// <summary>
    /// The general texts of a feature value in the chosen language: the value and its description.
    /// </summary>
    public class WerteAllgemeinEditorViewWithViewModel : GroupBox, IViewWithViewModel<WerteAllgemeinEditorViewModel>
    {
        private readonly TextBox _tbWert;
        private readonly TextBox _tbBeschreibung;
        private WerteAllgemeinEditorViewModel? _viewModel;
        /// <summary>
        /// True only inside Anzeigen, while the boxes are filled from the model.
        /// </summary>
        private bool _bLaedt;

        public WerteAllgemeinEditorViewWithViewModel()
        {
            Text = MerkmaleEinstellungenResources.MerkmalwertdefinierenGroupBox_AllgemeinGroupBox_Ueberschrift;
            var lblWert = new Label { Text = MerkmaleEinstellungenResources.MerkmalwertdefinierenGroupBox_AllgemeinGroupBox_LabelWert_Text, Dock = DockStyle.Top, AutoSize = true };
            _tbWert = new TextBox { Name = "tbWert", Dock = DockStyle.Top };
            _tbWert.TextChanged += (sender, e) =>
            {
                // Without a model, or while Anzeigen is filling the box, typing changes nothing.
                if (!_bLaedt && _viewModel?.Model != null)
                    _viewModel.Model.Wert = _tbWert.Text;
            };
            var lblBeschreibung = new Label { Text = MerkmaleEinstellungenResources.MerkmalwertdefinierenGroupBox_AllgemeinGroupBox_LabelBeschreibung_Text, Dock = DockStyle.Top, AutoSize = true };
            _tbBeschreibung = new TextBox { Name = "tbBeschreibung", Dock = DockStyle.Fill, Multiline = true };
            _tbBeschreibung.TextChanged += (sender, e) =>
            {
                if (!_bLaedt && _viewModel?.Model != null)
                    _viewModel.Model.Beschreibung = _tbBeschreibung.Text;
            };
            // Docking places the last added control first, so the value label ends up at the top,
            // then the value box and the description label, and the description fills the rest.
            Controls.Add(_tbBeschreibung);
            Controls.Add(lblBeschreibung);
            Controls.Add(_tbWert);
            Controls.Add(lblWert);
            Name = nameof(WerteAllgemeinEditorViewWithViewModel);
        }

        public WerteAllgemeinEditorViewModel ViewModel
        {
            get => _viewModel!;
            set
            {
                // The previous view model is unhooked, so only the current one redraws this
                // editor.
                if (_viewModel != null)
                    _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                _viewModel = value;
                _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
                Anzeigen();
            }
        }

        /// <summary>
        /// Any property of the view model, including a new Model, shows everything again.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e) => Anzeigen();

        /// <summary>Shows the value's texts in the model's language; without a model the fields are empty and locked.</summary>
        public void Anzeigen()
        {
            _bLaedt = true;
            _tbWert.Text = _viewModel?.Model?.Wert ?? "";
            _tbBeschreibung.Text = _viewModel?.Model?.Beschreibung ?? "";
            // Without a model the whole group is locked, so nothing can be typed into empty boxes.
            Enabled = _viewModel?.Model != null;
            _bLaedt = false;
        }
    }
}
