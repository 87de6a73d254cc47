namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// The sales platforms' keys that the marketplaces' order creation sets on its orders (in no file, written from the SCX
    /// order mapping). SCX is 8, the platform whose article names the SCX article matching reads
    /// (dbo.tArtikelBeschreibung.kPlattform 8).
    /// </summary>
    public static class PlattformKeyConstants
    {
        public static PlattformKey Scx => new PlattformKey(8);
    }
}
