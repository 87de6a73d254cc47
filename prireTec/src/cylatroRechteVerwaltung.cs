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

        /// <summary>Ob der Benutzer Aufträge bearbeiten darf (das Recht VerkaufAuftragAendern).</summary>
        public static bool DarfAuftragBearbeiten { get; set; }

        /// <summary>Ob der Benutzer Artikel bearbeiten darf (das Recht ArtikelBearbeiten).</summary>
        public static bool DarfArtikelBearbeiten { get; set; }
    }
}
