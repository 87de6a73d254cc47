namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Die Bilddaten eines Bildes.
    /// </summary>
    public interface IBilddaten
    {
        byte[] Bilddaten { get; }
    }
}
