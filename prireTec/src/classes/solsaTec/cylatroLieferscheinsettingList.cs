namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Einstellungen der Lieferscheinfenster.
    /// </summary>
    public class cylatroLieferscheinsettingList : cylatroObjectList<cylatroLieferscheinsetting>
    {
        /// <summary>Der Modus, unter dem der stille Modus seine Einstellungen speichert.</summary>
        public const string ModusSilent = "LF";

        /// <summary>
        /// Lädt die Einstellungen des Lieferscheinfensters (nicht die des stillen Modus, <see cref="ModusSilent"/>): der
        /// Modus, unter dem das Fenster speichert, ist nur verschlüsselt angegeben.
        /// </summary>
        public void LoadSettingsManuell()
        {
            fillListFromDB("SELECT * FROM jtllieferscheinsetting WHERE cModus <> @cModus", true, new pelriTix("@cModus", ModusSilent));
        }
    }
}
