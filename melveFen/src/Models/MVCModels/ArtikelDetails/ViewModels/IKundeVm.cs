using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Preise;
using melveFen.Models.MVCModels.ViewModels.Interfaces;
using prireTec.Collections;
using prireTec.classes.Models;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels;

/// <summary>
/// View model for a customer in the price context, with change notification and validation.
/// </summary>
public interface IKundeVm : IBasicViewModel<IKunde>, ISupportsChangeNotification, IViewModelSupportsValidation
{
    /// <summary>
    /// Nachname des Kunden.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Vorname des Kunden.
    /// </summary>
    string Vorname { get; }

    /// <summary>
    /// Name bestehend aus Vorname und Nachname.
    /// </summary>
    string FullName { get; }

    /// <summary>
    /// Id des Kunden.
    /// </summary>
    int Id { get; }

    /// <summary>
    /// Firmenname des Kunden, falls vorhanden.
    /// </summary>
    string Firma { get; }

    /// <summary>
    /// Kundennummer des Kunden, falls vorhanden.
    /// </summary>
    string Kundennummer { get; }

    /// <summary>
    /// Tells whether this customer fits a free-text search in the customer list.
    /// </summary>
    bool Matches(string searchString);
}
