// Written: the feature group management window; the first commit holds the interfaces of its window, views, view
// model and controllers, but neither the window nor texts of its own, so it shows the feature screen's texts.
using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Einstellungen.Merkmale;
using melveFen.Forms.Einstellungen.MerkmalGruppen.GruppenMerkmalSelector;
using melveFen.Forms.Einstellungen.MerkmalGruppen.MerkmalSelector;
using prireTec.classes.Models.MerkmalGruppen;
using prireTec.Collections;

namespace melveFen.Forms.Einstellungen.MerkmalGruppen
{
    /// <summary>
    /// The feature groups (left) and the selected group's name and features (right); Speichern writes the changes.
    /// </summary>
    public class MerkmalGruppenForm : talteNor.cylatroForm.cylatroForm, IMerkmalGruppenForm
    {
        /// <summary>
        /// Kept for OnFormClosing, which checks this group list for changes and saves it.
        /// </summary>
        private readonly IGruppenSelectorViewModel _viewModel;
        /// <summary>
        /// Owns the right-hand feature selector and is disposed with the form.
        /// </summary>
        private readonly MerkmalSelectorController _merkmalSelectorController;

        public MerkmalGruppenForm(IGruppenSelectorViewModel viewModel)
        {
            _viewModel = viewModel;
            Name = nameof(MerkmalGruppenForm);
            Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmalEigenschaften_GroupBoxGruppen_Ueberschrift;
            Size = new System.Drawing.Size(700, 500);

            var gbGruppen = new GroupBox { Text = MerkmaleEinstellungenResources.InitializeLocalizations_GroupBoxMerkmalEigenschaften_GroupBoxGruppen_Ueberschrift, Dock = DockStyle.Left, Width = 280 };
            // Assigning ViewModel binds the group list here, before the selection handler below is
            // attached, so the first group is put into the selector by the Load handler.
            var gruppenSelectorView = new GruppenSelectorView { Dock = DockStyle.Fill, ViewModel = viewModel };
            gbGruppen.Controls.Add(gruppenSelectorView);
            GruppenSelectorView = gruppenSelectorView;
            var merkmalSelectorView = new MerkmalSelectorView { Dock = DockStyle.Fill };
            MerkmalSelector = merkmalSelectorView;
            // The full feature list is read once. After that the selector's view model only swaps
            // its Gruppe as the selection changes.
            _merkmalSelectorController = new MerkmalSelectorController(merkmalSelectorView, new MerkmalSelectorViewModel(viewModel.MerkmalGruppenRepository.GetMerkmale()));
            gruppenSelectorView.OnSelectedItemChanged += gruppe =>
            {
                _merkmalSelectorController.setDatasource(gruppe);
                // A group with no key and no name, such as one just added with an empty name, gets
                // the cursor in its name box. An existing group, e.g. Pk 5, whose name was cleared
                // does not.
                if (gruppe.Pk <= 0 && string.IsNullOrEmpty(gruppe.Name))
                    MerkmalSelector.SelectName();
            };

            // Runs on every change of the group list but acts only on a deletion that took away
            // the group the selector shows.
            viewModel.MerkmalGruppen.ListChanged += (sender, e) =>
            {
                // Removing the last group selects none in its place: the selector lets go of the removed one.
                if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted && _merkmalSelectorController.ViewModel?.Gruppe is IMerkmalGruppeModel gezeigt
                    && !viewModel.MerkmalGruppen.Contains(gezeigt))
                    _merkmalSelectorController.setDatasource(null!);
            };

            var btnSpeichern = new Button { Name = "btnSpeichern", Text = MerkmaleEinstellungenResources.MerkmaleWerteForm_InitializeLocalizations_Speichern, AutoSize = true };
            btnSpeichern.Click += (sender, e) =>
            {
                // A failure in the cast or in the save is shown, and the window stays open with
                // its changes.
                try
                {
                    ((ICanSaveToDatabase)viewModel.MerkmalGruppen).SyncToDatabase();
                    // Setting DialogResult closes the modal form, and OK makes OnFormClosing skip
                    // its question.
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    lormeDor.cylatroErrorHandler.Show(ex);
                }
            };
            // Cancel still passes through OnFormClosing, which asks about unsaved changes.
            var btnAbbrechen = new Button { Name = "btnAbbrechen", Text = MerkmaleEinstellungenResources.MerkmaleWerteForm_InitializeLocalizations_Abbrechen, AutoSize = true, DialogResult = DialogResult.Cancel };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.AddRange(new Control[] { btnAbbrechen, btnSpeichern });
            // The Escape key acts like Abbrechen.
            CancelButton = btnAbbrechen;

            // Controls added last are docked first. The buttons take the bottom, the group box the
            // left, and the feature selector fills the rest.
            Controls.Add(merkmalSelectorView);
            Controls.Add(gbGruppen);
            Controls.Add(pnlButtons);
            // Shows the first group when the form opens. With no groups the selector stays empty
            // and locked.
            Load += (sender, e) =>
            {
                if (viewModel.MerkmalGruppen.FirstOrDefault() is IMerkmalGruppeModel erste)
                    _merkmalSelectorController.setDatasource(erste);
            };
            FormClosing += OnFormClosing;
        }

        public IGruppenSelectorView GruppenSelectorView { get; }

        public IMerkmalSelectorView MerkmalSelector { get; }

        /// <summary>Leaving unsaved changes asks whether to save them.</summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The list must be a SimpleDeltaBindingList; another kind makes this cast throw when
            // the window closes.
            var gruppen = (SimpleDeltaBindingList<IMerkmalGruppeModel>)_viewModel.MerkmalGruppen;
            // There is no question after a successful save, nor when neither the list itself nor
            // any of its groups reports a change.
            if (DialogResult == DialogResult.OK || !(gruppen.HasChanged || gruppen.Any(g => g.HasChanged)))
                return;
            // Yes saves and lets the window close. No closes without saving. Cancel or any other
            // answer keeps the window open.
            switch (ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>().ShowMessage(MerkmaleEinstellungenResources.AenderungenSpeichernMessageBox_Message,
                        MerkmaleEinstellungenResources.AenderungenSpeichernMessageBox_Title, MessageBoxButton.YesNoCancel, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question))
            {
                case CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes:
                    // This save happens while the window closes, and DialogResult is left as it
                    // was.
                    gruppen.SyncToDatabase();
                    break;
                case CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No:
                    break;
                default:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Disposing the controller disposes the feature selector view it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _merkmalSelectorController.Dispose();
            base.Dispose(disposing);
        }
    }
}
