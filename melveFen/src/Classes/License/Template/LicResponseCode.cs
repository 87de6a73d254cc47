/*
 * Enumerates response outcomes, with Failure as the zero default.
 */
namespace melveFen.Classes.License.Template
{
    public enum LicResponseCode{
        Failure,
        Ok,
        TokenFailure,
        LicenseIdInValid
    }
}
