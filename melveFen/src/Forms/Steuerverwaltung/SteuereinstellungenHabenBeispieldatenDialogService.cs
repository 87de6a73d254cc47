// Stand-in: the first commit holds no screen for the sample tax data loaded with the tax management; a message stands in.
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Steuern.Contracts.SteuereinstellungenHabenBeispieldaten;

namespace melveFen.Forms.Steuerverwaltung
{
    /// <summary>
    /// Tells the user that the tax settings still hold the sample data (stand-in: a message, no screen of its own).
    /// </summary>
    public class SteuereinstellungenHabenBeispieldatenDialogService : ISteuereinstellungenHabenBeispieldatenDialogService
    {
        private readonly IMessageWindowService _messageWindowService;

        public SteuereinstellungenHabenBeispieldatenDialogService(IMessageWindowService messageWindowService)
        {
            _messageWindowService = messageWindowService;
        }

        // Stand-in: a plain message in place of the missing dialog.
        public void ShowDialog()
        {
            _messageWindowService.ShowMessage("Die Steuereinstellungen enthalten noch Beispieldaten. Bitte prüfen Sie sie in der Steuerverwaltung.",
                "SteuereinstellungenHabenBeispieldaten", MessageBoxButton.OK, MessageBoxIcon.Warning, false);
        }
    }
}
