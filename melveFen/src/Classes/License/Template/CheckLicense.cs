/*
 * Declares an empty class whose instances carry no state or behavior.
 */
namespace melveFen.Classes.License.Template
{
    public class CheckLicense
    {
    }
}
