/*
 * Declares an empty class with no fields, properties or methods.
 */
namespace melveFen.Forms.Umlagerung.Controller
{
    public class UmlagerungDataSource
    {
    }
}
