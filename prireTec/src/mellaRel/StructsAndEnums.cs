namespace mellaRel
{
    /// <summary>
    /// Gemeinsame Aufzählungen und Strukturen der Listen.
    /// </summary>
    public static class StructsAndEnums
    {
        /// <summary>Welche Spalteneinstellungen eine Liste anbietet.</summary>
        public enum SettingsColumn
        {
            None,
            Simple,
            WithoutHeaders,
            Read,
            Width,
            Ausgeblendet,
            eNothingAvailable,
            eTextboxAndResize
        }

        /// <summary>Zweig der Registry.</summary>
        public enum RegistryNode
        {
            CurrentUser,
            LocalMachine
        }

        /// <summary>Rundung einer Spalte.</summary>
        public struct RoundHeader
        {
            public bool Round;
            public int AnzahlStellen;
        }

        /// <summary>Eine geänderte Farbe, die beim Speichern in die Datenbank geschrieben wird.</summary>
        public struct SaveForDBUpdate
        {
            public int ListViewId;
            public int ColorId;
            public int SubColorId;
            public string RGB;
        }
    }
}
