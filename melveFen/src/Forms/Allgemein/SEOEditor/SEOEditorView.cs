using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Models.MVCModels.Views.Interfaces;

namespace melveFen.Forms.Allgemein.SEOEditor
{
    /// <summary>
    /// The search engine metadata of the model in its language: title tag, meta keywords and meta description. The host
    /// gives the box its title.
    /// </summary>
    public class SEOEditorView : GroupBox, IViewWithViewModel<SEOEditorViewModel>
    {
        private readonly TextBox _tbMetaTitle;
        private readonly TextBox _tbMetaKeywords;
        private readonly TextBox _tbMetaDescription;
        private SEOEditorViewModel? _viewModel;
        private bool _bLaedt;

        public SEOEditorView()
        {
            _tbMetaDescription = Feld("tbMetaDescription", "Meta-Description", (model, text) => model.MetaDescription = text);
            _tbMetaKeywords = Feld("tbMetaKeywords", "Meta-Keywords", (model, text) => model.MetaKeywords = text);
            _tbMetaTitle = Feld("tbMetaTitle", "Title-Tag", (model, text) => model.MetaTitle = text);
            Name = nameof(SEOEditorView);
        }

        public SEOEditorViewModel ViewModel
        {
            get => _viewModel!;
            set
            {
                if (_viewModel != null)
                    _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                _viewModel = value;
                _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
                Anzeigen();
            }
        }

        /// <summary>Shows the model's metadata in its language; without a model the fields are empty and locked.</summary>
        public void Anzeigen()
        {
            _bLaedt = true;
            var model = _viewModel?.Model;
            _tbMetaTitle.Text = model?.MetaTitle ?? "";
            _tbMetaKeywords.Text = model?.MetaKeywords ?? "";
            _tbMetaDescription.Text = model?.MetaDescription ?? "";
            Enabled = model != null;
            _bLaedt = false;
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e) => Anzeigen();

        /// <summary>Adds a labelled field (above those added before) that writes its text into the model.</summary>
        private TextBox Feld(string name, string beschriftung, System.Action<prireTec.classes.Models.Allgemein.SEOEditor.ISEOEditorModel, string> schreiben)
        {
            var textBox = new TextBox { Name = name, Dock = DockStyle.Top };
            textBox.TextChanged += (sender, e) =>
            {
                if (!_bLaedt && _viewModel?.Model != null)
                    schreiben(_viewModel.Model, textBox.Text);
            };
            Controls.Add(textBox);
            Controls.Add(new Label { Text = beschriftung, Dock = DockStyle.Top, AutoSize = true });
            return textBox;
        }
    }
}
