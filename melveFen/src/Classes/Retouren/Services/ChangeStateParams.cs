using System.Collections.Generic;
using prireTec.classes.Models.Retouren;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Retouren.Services;

/// <summary>
/// What <see cref="IArtikelZustandService.ChangeState"/> books into another condition: the article's stock on a storage
/// location (of a batch and best-before date, where given), the quantity, serial numbers and the return position it came
/// from.
/// </summary>
public class ChangeStateParams
{
    public ChangeStateParams(int kArtikel, int kWarenLager, int kWarenLagerPlatz, int kRMRetourePos, IArtikelZustand zustand)
    {
        this.kArtikel = kArtikel;
        this.kWarenLager = kWarenLager;
        this.kWarenLagerPlatz = kWarenLagerPlatz;
        this.kRMRetourePos = kRMRetourePos;
        Zustand = zustand;
    }

    public int kArtikel { get; }

    public int kWarenLager { get; }

    public int kWarenLagerPlatz { get; }

    /// <summary>The return position the stock came from (0: none).</summary>
    public int kRMRetourePos { get; }

    /// <summary>The condition the stock is booked into.</summary>
    public IArtikelZustand Zustand { get; }

    public string Charge { get; set; }

    /// <summary>The best-before date as text (empty: any).</summary>
    public string Mhd { get; set; }

    /// <summary>Whether the return position takes the new condition too.</summary>
    public bool ChangeRetourePosState { get; set; }

    public decimal Menge { get; set; }

    public List<string> Seriennummern { get; set; } = new List<string>();

    /// <summary>The booking user (none: the signed-in one).</summary>
    public cylatroBenutzer Benutzer { get; set; }

    /// <summary>The comment of the bookings; empty: the condition's name.</summary>
    public string cKommentar { get; set; }
}
