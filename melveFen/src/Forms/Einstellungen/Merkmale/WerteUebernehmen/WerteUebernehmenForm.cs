// Written: the dialog that copies a value's texts from another value; the first commit holds its view model's
// interface and texts (WerteUebernehmen_*), not the dialog.
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.Merkmale.MerkmaleWerteSelector;
using privaNix;
using prireTec.classes.Models.Merkmale.WerteEditor;
using prireTec.classes.Models.Sprache.Interface;

namespace melveFen.Forms.Einstellungen.Merkmale.WerteUebernehmen
{
    /// <summary>
    /// Chooses the language and the value whose texts are taken over; OK is possible once a value is chosen.
    /// </summary>
    public class WerteUebernehmenForm : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Supplies the languages and the tree's view model; Wert reads that view model's
        /// selection.
        /// </summary>
        private readonly IWerteUebernehmenViewModel _viewModel;
        private readonly ComboBox _cbSprache;
        private readonly Button _btnOk;

        public WerteUebernehmenForm(IWerteUebernehmenViewModel viewModel)
        {
            _viewModel = viewModel;
            Name = nameof(WerteUebernehmenForm);
            Text = MerkmaleEinstellungenResources.WerteUebernehmen_InitializeLocalizations_DialogUeberschrift;
            Size = new System.Drawing.Size(420, 520);
            var oHeader = new cylatroDialogHeader { Dock = DockStyle.Top, Text = MerkmaleEinstellungenResources.WerteUebernehmen_InitializeLocalizations_Header_Text, Description = MerkmaleEinstellungenResources.WerteUebernehmen_InitializeLocalizations_Header_Description };
            var lblSprache = new Label { Text = MerkmaleEinstellungenResources.WerteUebernehmen_InitializeLocalizations_LabelSprache_Text, Dock = DockStyle.Top, AutoSize = true };
            // Shows each language through its DisplayMember property.
            _cbSprache = new ComboBox { Name = "cbUebernehmenSprache", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top, DisplayMember = nameof(ISpracheUsed.DisplayMember) };
            _cbSprache.Items.AddRange(viewModel.Sprachen.Cast<object>().ToArray());
            // The first language is preselected. Without any languages Sprache stays null, and the
            // feature form then copies nothing even after OK.
            if (_cbSprache.Items.Count > 0)
                _cbSprache.SelectedIndex = 0;
            // The tree works on the view model passed in; in the feature form that is a second one
            // over the shared list, so choosing here does not move the main tree's selection.
            var selector = new MerkmalWerteSelectorView { Dock = DockStyle.Fill, ViewModel = viewModel.MerkmalWerteSelectorViewModel };
            // OK is enabled only while the last chosen entry is a value; choosing a feature
            // disables it again.
            selector.OnSelectedItemChanged += eintrag => _btnOk!.Enabled = eintrag is IWerteEditorModel;
            var footer = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = "dialogFooter" };
            footer.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, null));
            footer.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, null));
            _btnOk = footer.getButton(cylatroFooterType.OK);
            _btnOk.Name = "btnUebernehmen";
            // OK closes with DialogResult.OK, and the caller then reads Sprache and Wert.
            _btnOk.DialogResult = DialogResult.OK;
            _btnOk.Enabled = false;
            var btnAbbrechen = footer.getButton(cylatroFooterType.Cancel);
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            CancelButton = btnAbbrechen;
            // Docking places the last added control first: the header goes on top, the footer at
            // the bottom, then the label and the language box, and the tree fills the rest.
            Controls.Add(selector);
            Controls.Add(_cbSprache);
            Controls.Add(lblSprache);
            Controls.Add(footer);
            Controls.Add(oHeader);
        }

        /// <summary>The language whose texts are taken over.</summary>
        public ISpracheUsed? Sprache => _cbSprache.SelectedItem as ISpracheUsed;

        /// <summary>The value whose texts are taken over.</summary>
        public IWerteEditorModel? Wert => _viewModel.MerkmalWerteSelectorViewModel.SelectedItem as IWerteEditorModel;
    }
}
