namespace CYLATRO.Wawi.Amazon.Contracts.Types
{
    /// <summary>
    /// Where a document of the IDU upload queue comes from (its nHerkunftstyp, a byte): made by the Wawi, or from
    /// outside. The PDF creation makes one job per origin.
    /// </summary>
    public static class AmazonUploadQueueHerkunftsType
    {
        public const byte Iduwawi = 1;

        public const byte Iduextern = 2;
    }
}
