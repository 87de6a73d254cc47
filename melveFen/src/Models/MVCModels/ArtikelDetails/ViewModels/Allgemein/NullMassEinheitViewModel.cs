/*
 * Placeholder IMassEinheit for when no unit of measure is set: it starts with id 0 and empty
 * texts, does nothing on Save, and refuses Delete.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein;

using System;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.Models.Einheit.Mass;

[Obsolete("Muss überarbeitet werden. Verwendet viele obsolete Klassen.")]
internal class NullMassEinheitViewModel : ObservableObject, IMassEinheit
{
    internal NullMassEinheitViewModel()
    {
        MassEinheitId = 0;
        // The chained assignment sets all four texts to empty; Beschreibung is get-only and can be
        // set only here.
        DisplayCode = StandardSpracheName = Code = Beschreibung = string.Empty;
    }

    public int MassEinheitId { get; set; }

    public bool HasChanged { get; }

    public IMassEinheit BezugsEinheit { get; set; }

    public string Code { get; set; }

    public string DisplayCode { get; set; }

    public double BezugsMassEinheitFaktor { get; set; }

    public string StandardSpracheName { get; set; }

    public string Beschreibung { get; }

    /// <summary>
    /// Any NullMassEinheitViewModel counts as equal, even if its settable properties were changed
    /// later; null and every other type return false.
    /// </summary>
    public bool Equals(IMassEinheit other)
    {
        if (other == null)
        {
            return false;
        }

        if (other is NullMassEinheitViewModel)
        {
            return true;
        }

        return false;
    }

    public void Save()
    {
    }

    public bool Delete()
    {
        // Always reports that nothing was deleted.
        return false;
    }

    public bool HasEqualEinheitStamm(IMassEinheit andereEinheit)
    {
        return andereEinheit is NullMassEinheitViewModel;
    }
}
