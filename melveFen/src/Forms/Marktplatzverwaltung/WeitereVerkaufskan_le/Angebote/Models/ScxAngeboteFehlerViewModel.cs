/*
 * Wraps an SCX offer error record from the business layer for display in a list view. It exposes
 * the offer number, code, message and creation time as columns whose headers come from
 * MarktplatzScxResources. Each property reads the wrapped record on every access, so the view
 * shows the record's current values. CompareTo matches an error to an SCXAngeboteViewModel by
 * offer number.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models;

public class ScxAngeboteFehlerViewModel : ViewModelBase<ScxAngeboteFehlerBase>, IListViewCustomRendering, IComparable
{
    private readonly ScxAngeboteFehlerBase _angeboteFehlerBase;

    public ScxAngeboteFehlerViewModel(ScxAngeboteFehlerBase business) : base(business)
    {
        _angeboteFehlerBase = business;
    }

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Angebotsnummer))]
    [ListViewColumn("Angebotsnummer", Visibility = ListViewColumnVisibility.Always)]
    public long OfferId => _angeboteFehlerBase.kOffer;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Code))]
    [ListViewColumn("Code", Visibility = ListViewColumnVisibility.Always)]
    public string? Code => _angeboteFehlerBase.Code;

    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Message))]
    [ListViewColumn("Nachricht", Visibility = ListViewColumnVisibility.Always)]
    public string? Message => _angeboteFehlerBase.Message;

    /// <summary>
    /// The stored time is UTC and is converted to the machine's local time on every read.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzScxResources), Name = nameof(MarktplatzScxResources.ListViewColumn_DisplayAttribute_Erstellt))]
    [ListViewColumn("Erstelldatum", Visibility = ListViewColumnVisibility.Always)]
    public DateTime CreatedAt => _angeboteFehlerBase.CreatedAtUtc.ToLocalTime();

    public string MessageLong => _angeboteFehlerBase.MessageLong;

    /// <inheritdoc />
    public int CompareTo(object? obj)
    {
        // Null, or any object that is not an SCXAngeboteViewModel, throws.
        if (obj is not SCXAngeboteViewModel scxAngebotBase)
        {
            throw new InvalidOperationException($"Objekt vom Typ {nameof(SCXAngeboteViewModel)} erwartet!");
        }

        // Works as a match test, not an ordering: it returns 0 when the offer numbers are equal
        // and 1 otherwise, never a negative value.
        return OfferId == scxAngebotBase.kOffer ? 0 : 1;
    }

    public void BeforeRender(ListViewRenderArgs args)
    {
    }
}
