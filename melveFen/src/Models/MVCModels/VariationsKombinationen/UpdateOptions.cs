using System.Collections.Generic;

namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    /// <summary>
    /// What updating the selected combinations from their parent takes: the rows, the article numbers in use and whether
    /// their pictures are taken anew.
    /// </summary>
    public class UpdateOptions
    {
        public UpdateOptions(IList<VariationsKombinationUebersichtDefinition> selectedItems, IEnumerable<string> usedArticleNumbers, bool updateBilder)
        {
            SelectedItems = selectedItems;
            UsedArticleNumbers = usedArticleNumbers;
            UpdateBilder = updateBilder;
        }

        public IList<VariationsKombinationUebersichtDefinition> SelectedItems { get; }

        public IEnumerable<string> UsedArticleNumbers { get; }

        public bool UpdateBilder { get; }
    }
}
