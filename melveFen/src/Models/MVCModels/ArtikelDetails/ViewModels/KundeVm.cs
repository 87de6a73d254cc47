/*
 * Wraps a customer model for display, passing its names, company, id and customer number through,
 * and tests whether a search text occurs in any of those text fields, ignoring case.
 */
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Preise;
using melveFen.Models.MVCModels.ViewModels;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels;

/// <summary>
/// View model for a <see cref="IKunde"/>.
/// </summary>
public class KundeVm : BasicViewModel<IKunde>, IKundeVm
{
    /// <inheritdoc />
    public KundeVm(IKunde model) : base(model)
    {
    }

    /// <inheritdoc />
    public string Name => Model.Name;

    /// <inheritdoc />
    public string Vorname => Model.Vorname;

    /// <inheritdoc />
    public string FullName => Vorname + " " + Name;

    /// <inheritdoc />
    public int Id => Model.KundeId;

    /// <inheritdoc />
    public string Firma => Model.Firma;

    /// <inheritdoc />
    public string Kundennummer => Model.Kundennummer;

    /// <inheritdoc />
    public bool Matches(string searchString)
    {
        // A null, empty or whitespace-only search never matches, so a blank search selects no
        // customer.
        if (string.IsNullOrWhiteSpace(searchString))
        {
            return false;
        }

        // Both sides are upper-cased so the substring test ignores case; for example "mid" becomes
        // "MID" and is found in "SCHMIDT".
        var search = searchString.ToUpper();
        
        // Fields are tried in order: first name, last name, company, customer number. The first
        // hit returns true, and blank fields are skipped.
        if (!string.IsNullOrWhiteSpace(Vorname) && Vorname.ToUpper().Contains(search))
        {
            return true;
        }

        if (!string.IsNullOrWhiteSpace(Name) && Name.ToUpper().Contains(search))
        {
            return true;
        }

        if (!string.IsNullOrWhiteSpace(Firma) && Firma.ToUpper().Contains(search))
        {
            return true;
        }

        if (!string.IsNullOrWhiteSpace(Kundennummer) && Kundennummer.ToUpper().Contains(search))
        {
            return true;
        }

        return false;
    }
}
