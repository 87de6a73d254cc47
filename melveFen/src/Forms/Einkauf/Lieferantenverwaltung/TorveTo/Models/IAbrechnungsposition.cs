/*
 * Contract for a bindable item with a nullable ArtikelKey and an Artikelnummer, observable through
 * INotifyPropertyChanged.
 */
#nullable enable
using CYLATRO.Data.Contracts.Keys;
using System.ComponentModel;

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Models
{
    public interface IAbrechnungsposition : INotifyPropertyChanged
    {
        ArtikelKey? ArtikelKey { get; set; }
        string Artikelnummer { get; set; }
    }
}
