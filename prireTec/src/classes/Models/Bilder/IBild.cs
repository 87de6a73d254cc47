namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Ein Bild mit seinen Bilddaten und denen seines Vorschaubilds.
    /// </summary>
    public interface IBild
    {
        byte[] Bilddaten { get; }

        byte[] VorschauBilddaten { get; }

        /// <summary>Die Breite des Bildes in Pixeln (0 ohne Bilddaten).</summary>
        int Breite { get; }

        /// <summary>Die Höhe des Bildes in Pixeln (0 ohne Bilddaten).</summary>
        int Hoehe { get; }
    }
}
