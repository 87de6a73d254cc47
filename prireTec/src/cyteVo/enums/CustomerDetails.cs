namespace cyteVo.enums
{
    /// <summary>
    /// Welche Teile der Kundendetails sich geändert haben. Keine Datei nennt die Nummer: gewählt.
    /// </summary>
    public enum CustomerDetails
    {
        /// <summary>Alle Teile.</summary>
        CatAll = 0
    }
}
