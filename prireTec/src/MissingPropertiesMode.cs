namespace prireTec
{
    /// <summary>
    /// Wie fillListFromDB mit Spalten des Ergebnisses umgeht, zu denen das Objekt keine Eigenschaft hat.
    /// </summary>
    public enum MissingPropertiesMode
    {
        /// <summary>Solche Spalten werden nicht übernommen.</summary>
        Remove,
        /// <summary>Solche Spalten werden wie alle anderen als Werte übernommen.</summary>
        Ignore,
        /// <summary>Wie <see cref="Ignore"/>: die Werte aus der Datenbank bleiben alle erhalten.</summary>
        IgnoreWithDataFromDb,
        /// <summary>Eine solche Spalte ist ein Fehler: das Laden wirft eine Ausnahme, die sie nennt.</summary>
        Exception,
        /// <summary>Ungeprüft: solche Spalten (etwa die einer verbundenen Tabelle) werden wie alle anderen als Werte übernommen.</summary>
        NoCheck,
        /// <summary>Wie <see cref="Ignore"/>: alle Spalten werden übernommen; eine Eigenschaft ohne Spalte liest ihren leeren Wert.</summary>
        Empty
    }
}
