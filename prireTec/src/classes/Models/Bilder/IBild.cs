namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Ein Bild mit seinen Bilddaten und denen seines Vorschaubilds.
    /// </summary>
    public interface IBild
    {
        byte[] Bilddaten { get; }

        byte[] VorschauBilddaten { get; }
    }
}
