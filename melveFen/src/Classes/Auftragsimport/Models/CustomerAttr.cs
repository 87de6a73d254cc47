/*
 * One free-form key/value pair attached to a customer; both parts may be null.
 */
namespace melveFen.Classes.Auftragsimport.Models;

public class CustomerAttr
{
    public string? Key { get; set; }
    public string? Value { get; set; }
}
