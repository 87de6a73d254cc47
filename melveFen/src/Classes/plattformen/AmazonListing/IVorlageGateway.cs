/*
 * Saves and loads a Vorlage DataTable, both keyed by Amazon group name and platform key.
 */
using System.Data;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IVorlageGateway
    {
        void SaveVorlage(DataTable vorlage, string amazonGroupName, int amazonGroupPlattformKey);
        DataTable LoadVorlage(string amazonGroupName, int amazonGroupPlattformkey);
    }
}
