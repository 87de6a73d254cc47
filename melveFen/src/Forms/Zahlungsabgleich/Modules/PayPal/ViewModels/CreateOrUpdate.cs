/*
 * A two-way choice between creating and updating, where Create is the default (0).
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.ViewModels
{
    public enum CreateOrUpdate
    {
        Create,
        Update
    }
}
