namespace melveFen.Classes
{
    /// <summary>
    /// Die Texte der Oberfläche zu einem Schlüssel. Keine Datei nennt die Texte: der Text eines Schlüssels ist sein Name,
    /// wie bei den Ressourcen ohne Text.
    /// </summary>
    public static class WawiLanguageManager
    {
        public static string GetTextByKey(KEY.KEYS eKey)
        {
            return eKey.ToString();
        }
    }
}
