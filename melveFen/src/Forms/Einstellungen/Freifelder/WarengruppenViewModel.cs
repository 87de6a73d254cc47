using System.Collections.ObjectModel;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    /// <summary>
    /// Die Warengruppen der Auswahl im Freifelddialog, der Eintrag für Artikel ohne Warengruppe zuerst.
    /// </summary>
    public sealed class WarengruppenViewModel
    {
        public WarengruppenViewModel(ObservableCollection<WarengruppeViewModel> dataSource)
        {
            DataSource = dataSource;
        }

        public ObservableCollection<WarengruppeViewModel> DataSource { get; }
    }
}
