using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale
{
    /// <summary>
    /// A row of the article's feature list: the feature and one of its values.
    /// </summary>
    public class ArtikelMerkmalColumnDefinition
    {
        public ArtikelMerkmalColumnDefinition(MerkmalKey merkmalKey, MerkmalWertKey merkmalWertKey, string merkmal, string wert)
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
