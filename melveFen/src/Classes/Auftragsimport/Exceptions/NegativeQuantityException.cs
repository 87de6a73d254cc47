/*
 * Sealed exception naming the order lines that have negative quantities. A static helper turns the
 * names into one German sentence for the base constructor.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Auftragsimport.Exceptions;

[Serializable]
internal sealed class NegativeQuantityException : SolvableException
{
    public NegativeQuantityException(List<string> names)
        : base("Negative Menge", CreateDescription(names))
    {
    }

    public NegativeQuantityException(string cTitle, string cDescription) : base(cTitle, cDescription)
    {
    }

    public NegativeQuantityException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
    {
    }

    public NegativeQuantityException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
    {
    }

    public NegativeQuantityException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
    {
    }

    /// <summary>
    /// Static because it is called in the base-constructor initializer, before any instance exists.
    /// A null list throws at Count.
    /// </summary>
    private static string CreateDescription(List<string> names)
    {
        if (names.Count == 1)
        {
            return $"Negative Menge bei der Bestellpositionen '{names.First()}'.";
        }

        // The names A and B give "Negative Menge bei den Bestellpositionen 'A', 'B'."; an empty
        // list also lands here and lists nothing.
        return $"Negative Menge bei den Bestellpositionen {string.Join(", ", names.Select(name => $"'{name}'"))}.";
    }
}
