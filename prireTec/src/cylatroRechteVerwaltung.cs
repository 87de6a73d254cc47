namespace prireTec
{
    /// <summary>
    /// Rechte des angemeldeten Benutzers an den Listeneinstellungen. Die Anmeldung setzt sie; ohne
    /// Anmeldung ist nichts erlaubt.
    /// </summary>
    public static class cylatroRechteVerwaltung
    {
        public static bool BenutzerDarfEigeneSpalteneinstellungenAendern { get; set; }

        public static bool BenutzerDarfSpaltenEinstellungenAdministrieren { get; set; }

        public static bool BenutzerDarfDatenExportieren { get; set; }
    }
}
