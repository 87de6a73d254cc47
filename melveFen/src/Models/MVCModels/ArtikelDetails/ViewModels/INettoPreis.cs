/*
 * Obsolete contract exposing one read-only NettoPreis double with property change notification.
 */
using melveFen.Models.MVCModels.ViewModels.Interfaces;
using System;
using System.ComponentModel;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels;

[Obsolete("Verwendet LegacyCode")]
public interface INettoPreis : INotifyPropertyChanged
{
    double NettoPreis { get; }
}
