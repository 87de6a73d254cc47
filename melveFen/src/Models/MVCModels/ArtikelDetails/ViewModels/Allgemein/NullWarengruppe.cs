/*
 * Placeholder IWarengruppe for when no product group is set, with an empty name and a key of 0.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein;

using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.SelectionData;

public sealed class NullWarengruppe : ObservableObject, IWarengruppe
{
    public NullWarengruppe()
    {
        Name = string.Empty;
        WarengruppeKey = new WarengruppeKey(0);
    }

    public string Name { get; }

    public WarengruppeKey WarengruppeKey { get; }

    /// <summary>
    /// Equality depends only on the type: any NullWarengruppe is equal, and null or any other
    /// implementation is not, even one whose key is also 0.
    /// </summary>
    public bool Equals(IWarengruppe other)
    {
        if (other is NullWarengruppe)
        {
            return true;
        }

        return false;
    }
}
