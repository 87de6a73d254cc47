using melveFen.Models.MVCModels.ViewModels;
using System.ComponentModel;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Beschreibungen;

/// <summary>
/// Splits output channels into available ones and ones already used.
/// </summary>
public interface IAusgabeWegeAuswahlContextVm
{
    /// <summary>
    /// Liste der noch zur Auswahl zur Verfuegung stehenden Ausgabewege.
    /// </summary>
    BindingList<IAusgabeWegVm> AvailableAusgabeWege { get; }

    /// <summary>
    /// Liste der bereits genutzten Ausgabewege.
    /// </summary>
    BindingList<IAusgabeWegVm> UsedAusgabeWege { get; }
}
