/*
 * Sets values on a child IAmazonGroup from the parent's Vorlage DataTable.
 */
using System.Data;

namespace melveFen.Classes.plattformen.AmazonListing
{

    public interface IAmazonChildVorlageValuesSetter
    {
        void SetValuesFromParent(IAmazonGroup childGroup, DataTable parentVorlage);

    }
}
