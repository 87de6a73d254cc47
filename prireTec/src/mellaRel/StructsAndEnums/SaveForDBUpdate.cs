namespace mellaRel.StructsAndEnums
{
    /// <summary>Eine geänderte Farbe, die beim Speichern in die Datenbank geschrieben wird.</summary>
    public struct SaveForDBUpdate
    {
        public int ListViewId;
        public int ColorId;
        public int SubColorId;
        public string RGB;
    }
}
