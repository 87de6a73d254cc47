/*
 * Numbers two members by order: B2BNetzwerk10 is 0 and JDradeRio is 1.
 */
namespace CYLATRO.Data.Contracts.TransferObjects.License
{
    public enum LicenseProductType
    {
        B2BNetzwerk10,
        JDradeRio
    }
}
