/*
 * Declares an empty internal class that has no fields or methods.
 */
namespace melveFen.Classes.Versand.SendungsdatenImport.Controller
{
    class TestException
    {
      
    }
}
