/*
 * Declares a public class with no members in the Umlagerung namespace.
 */
namespace melveFen.ControllerClasses.Umlagerung
{
    public class UmlagerungDataSource
    {
    }
}
