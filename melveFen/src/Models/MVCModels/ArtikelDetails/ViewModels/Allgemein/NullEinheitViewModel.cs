/*
 * Placeholder IEinheit for when no unit is selected: it has a null key, an empty description, and
 * is visible.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein;

using System;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.SelectionData;

[Obsolete("Muss überarbeitet werden. Verwendet viele obsolete Klassen.")]
internal sealed class NullEinheitViewModel : ObservableObject, IEinheit
{
    internal NullEinheitViewModel()
    {
        // The key is null here rather than an empty key object.
        EinheitKey = null;
        IstUnsichtbar = false;
        Bezeichnung = string.Empty;
    }

    public EinheitKey EinheitKey { get; }

    public string Bezeichnung { get; }

    public bool IstUnsichtbar { get; }
}
