using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale
{
    /// <summary>
    /// A row of the feature search: a feature value with its feature.
    /// </summary>
    public class MerkmalSelectorColumnDefinition
    {
        public MerkmalSelectorColumnDefinition(MerkmalKey merkmalKey, MerkmalWertKey merkmalWertKey, string merkmal, string wert)
        {
            MerkmalKey = merkmalKey;
            MerkmalWertKey = merkmalWertKey;
            Merkmal = merkmal;
            Wert = wert;
        }

        public MerkmalKey MerkmalKey { get; }

        public MerkmalWertKey MerkmalWertKey { get; }

        public string Merkmal { get; }

        public string Wert { get; }
    }
}
