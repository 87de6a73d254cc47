using System.Collections.ObjectModel;
using System.Linq;
using WMS.Core.Hilfsklassen;

namespace WMS.Retouren.ViewModels
{
    /// <summary>
    /// Was die Auswahl per Schaltfläche (<see cref="Controls.ButtonAuswahl" />) zeigt: ihren Titel und eine Schaltfläche je
    /// Möglichkeit; die gewählte wird gemerkt.
    /// </summary>
    public class ButtonAuswahlViewModel
    {
        public ButtonAuswahlViewModel(ObservableCollection<ButtonAuswahl> buttons, string titel)
        {
            Buttons = buttons;
            Titel = titel;
        }

        public ObservableCollection<ButtonAuswahl> Buttons { get; }
        public string Titel { get; }

        /// <summary>Die gewählte Möglichkeit; null, solange keine gewählt ist.</summary>
        public ButtonAuswahl Ausgewaehlt { get; private set; }

        /// <summary>Wählt die Möglichkeit mit dem Schlüssel; einer, den keine Schaltfläche hat, wählt nichts.</summary>
        public bool Auswaehlen(int id)
        {
            Ausgewaehlt = Buttons.FirstOrDefault(button => button.Id == id);
            return Ausgewaehlt != null;
        }
    }
}
