namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    /// <summary>
    /// The progress texts of saving and updating variation combinations, read by
    /// <see cref="VariationsKombinationenSchreiben"/>. No resource file holds them: each text is its key.
    /// </summary>
    internal static class Translation
    {
        internal static class Variationen
        {
            /// <summary>Format with the number of the combination, their count and the parent's article number.</summary>
            internal static string VariationsUebersichtProgress_msg_01 => nameof(VariationsUebersichtProgress_msg_01) + " {0}/{1} {2}";

            /// <summary>Format with the name of the combination.</summary>
            internal static string VariationsUebersichtProgress_msg_02 => nameof(VariationsUebersichtProgress_msg_02) + " {0}";
        }
    }
}
