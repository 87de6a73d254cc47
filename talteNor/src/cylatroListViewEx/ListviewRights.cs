using prireTec;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// Die Rechte des angemeldeten Benutzers an den Listen: Farben und eigene Spalten ändern, die Spalten aller Benutzer
    /// einstellen, die Daten exportieren. Der Start setzt sie nach der Anmeldung an den Listen und ihren Dialogen; die
    /// Listen lesen sie aus <see cref="cylatroRechteVerwaltung"/>.
    /// </summary>
    public class ListviewRights
    {
        private static ListviewRights aktuell;

        public bool canChangeColors;

        public bool canChangeOwnColums;

        public bool canChangeColums;

        public bool canExportListviewData;

        /// <summary>Die zuletzt gesetzten Rechte; ohne sie ist nichts erlaubt.</summary>
        internal static ListviewRights Aktuell
        {
            get => aktuell;
            set
            {
                aktuell = value;
                cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern = value != null && value.canChangeOwnColums && value.canChangeColors;
                cylatroRechteVerwaltung.BenutzerDarfSpaltenEinstellungenAdministrieren = value != null && value.canChangeColums;
                cylatroRechteVerwaltung.BenutzerDarfDatenExportieren = value != null && value.canExportListviewData;
            }
        }
    }
}
