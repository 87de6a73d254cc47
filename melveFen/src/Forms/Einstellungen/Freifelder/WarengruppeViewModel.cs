using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.Models.Warengruppe;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    /// <summary>
    /// Eine Warengruppe in der Auswahl des Freifelddialogs: angehakt, wenn das gewählte Feld für ihre Artikel gilt.
    /// </summary>
    public sealed class WarengruppeViewModel : ObservableObject
    {
        private bool _checked;

        public WarengruppeViewModel(IWarengruppe warengruppe, bool isChecked)
        {
            Warengruppe = warengruppe;
            _checked = isChecked;
        }

        /// <summary>Der Eintrag für die Artikel ohne Warengruppe.</summary>
        public static WarengruppeViewModel Default { get; } = new WarengruppeViewModel(new DefaultWarengruppe(), false);

        public IWarengruppe Warengruppe { get; }

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                RaisePropertyChanged();
            }
        }
    }
}
