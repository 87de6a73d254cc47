/*
 * Shows the tax validation's findings as a modal list over the main window. The global switch is
 * checked before the validation service is asked, so a switched-off validation never calls
 * GetMeldungen.
 */
using System.ComponentModel;
using System.Linq;
using CYLATRO.Wawi.Steuern.Contracts.Steuervalidierung;
using CYLATRO.Wawi.Steuern.Core.Contracts.Steuervalidierung;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Steuerverwaltung.ViewModels;
using melveFen.Forms.Steuerverwaltung.Views;
using prireTec.classes;

namespace melveFen.Forms.Steuerverwaltung
{
    /// <summary>
    /// Shows the findings of <see cref="ISteuervalidierungService" /> in <see cref="SteuervalidierungForm" /> over the main
    /// window, unless the validation is switched off (<see cref="GlobalOptions.SteuervalidierungDeaktiviert" />) or
    /// there are none.
    /// </summary>
    public class SteuervalidierungDialogService : ISteuervalidierungDialogService
    {
        private readonly ISteuervalidierungService _steuervalidierungService;

        public SteuervalidierungDialogService(ISteuervalidierungService steuervalidierungService)
        {
            _steuervalidierungService = steuervalidierungService;
        }

        public void ShowMeldungen()
        {
            if (GlobalOptions.SteuervalidierungDeaktiviert)
            {
                return;
            }

            var meldungen = _steuervalidierungService.GetMeldungen();
            // An empty result opens no window at all.
            if (meldungen.Count == 0)
            {
                return;
            }

            using (var form = new SteuervalidierungForm())
            {
                // Each finding becomes one row made of the affected setting and its description,
                // in the order the service returned them.
                form.Datasource = new BindingList<SteuervalidierungViewModel>(meldungen
                    .Select(meldung => new SteuervalidierungViewModel(meldung.BetroffeneEinstellung, meldung.Fehlerbeschreibung))
                    .ToList());
                // Blocks until the user closes the dialog; the using block then disposes the form.
                form.ShowDialog(CppConnector.Instance.MainWindow);
            }
        }
    }
}
