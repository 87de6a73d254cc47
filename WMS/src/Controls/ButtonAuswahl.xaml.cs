using System.Windows;
using System.Windows.Controls;
using WMS.Retouren.ViewModels;

namespace WMS.Controls
{
    /// <summary>
    /// Die Auswahl per Schaltfläche: eine große Schaltfläche je Möglichkeit (ein Rückgabegrund, ein Zustand), in zwei Reihen;
    /// ein Druck wählt und schließt mit OK, Abbrechen schließt ohne Wahl.
    /// </summary>
    public partial class ButtonAuswahl : ModalUserControl
    {
        private readonly ButtonAuswahlViewModel _viewModel;

        public ButtonAuswahl(ButtonAuswahlViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            dpAuswahl.DataContext = viewModel;
            RegisterButton(btCancel, ModalDialogResult.Abort, true);
        }

        /// <summary>Der Schlüssel der gewählten Möglichkeit; 0 ohne Wahl.</summary>
        public int SelectedId => _viewModel.Ausgewaehlt?.Id ?? 0;

        /// <summary>Der Text der gewählten Möglichkeit; leer ohne Wahl.</summary>
        public string SelectedName => _viewModel.Ausgewaehlt?.Name ?? string.Empty;

        private void Button_OnClick(object sender, RoutedEventArgs e)
        {
            if (_viewModel.Auswaehlen((int)((Button)sender).Tag))
            {
                DialogResult = ModalDialogResult.OK;
                Close();
            }
        }
    }
}
