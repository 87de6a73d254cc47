/*
 * Copies a parent group's template values onto a child group, matching rows to the child's items
 * by Id. For each parent row, the child item with that Id takes the parent's Wert when it is
 * non-empty; otherwise the injected IAmazonItemWertSetter fills it with the child group. A parent
 * row whose Id has no item in the child group is skipped.
 */
using System;
using System.Data;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// A child's group takes the values its parent's group gives; a field the parent leaves empty takes the child
    /// article's own value.
    /// </summary>
    public class AmazonChildVorlageValuesSetter : IAmazonChildVorlageValuesSetter
    {
        private readonly IAmazonItemWertSetter _amazonItemWertSetter;

        public AmazonChildVorlageValuesSetter(IAmazonItemWertSetter amazonItemWertSetter)
        {
            _amazonItemWertSetter = amazonItemWertSetter;
        }

        public void SetValuesFromParent(IAmazonGroup childGroup, DataTable parentVorlage)
        {
            foreach (DataRow row in parentVorlage.Rows)
            {
                AmazonItem item = childGroup.GetItemWithId(Convert.ToString(row[nameof(AmazonItem.Id)]));
                if (item == null)
                {
                    continue;
                }
                // A template without a Wert column, or a DBNull in it, counts as empty, so the
                // setter fills the item.
                string wert = parentVorlage.Columns.Contains(nameof(AmazonItem.Wert)) && row[nameof(AmazonItem.Wert)] != DBNull.Value
                    ? Convert.ToString(row[nameof(AmazonItem.Wert)]) : "";
                if (string.IsNullOrEmpty(wert))
                {
                    _amazonItemWertSetter.SetWert(item, childGroup);
                }
                else
                {
                    item.Wert = wert;
                }
            }
        }
    }
}
