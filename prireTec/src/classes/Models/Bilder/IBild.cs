namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Ein Bild mit seinen Bilddaten und denen seines Vorschaubilds.
    /// </summary>
    public interface IBild
    {
        /// <summary>Der Schlüssel des Bildes in tBild (kBild); 0, solange es nicht gespeichert ist.</summary>
        int InterneBildNummer { get; }

        byte[] Bilddaten { get; }

        byte[] VorschauBilddaten { get; }

        /// <summary>Die Breite des Bildes in Pixeln (0 ohne Bilddaten).</summary>
        int Breite { get; }

        /// <summary>Die Höhe des Bildes in Pixeln (0 ohne Bilddaten).</summary>
        int Hoehe { get; }
    }
}
