/*
 * Wraps one Amazon order position for a list view. Each property marked ListViewColumn becomes a
 * column read straight from the wrapped position, with texts in place of shipping codes. Id and
 * CompareTo order positions by their key, and BeforeRender colours the rows. GetPropertyName turns
 * a list column back into the property name that the position data source sorts by.
 */
using System;
using System.Drawing;
using melveFen.Classes.ListView;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichBestellungsListe;
using SortOrder = System.Windows.Forms.SortOrder;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Models;

/// <summary>
/// A position of the chosen Amazon order to update (in no file of the first commit): the columns, their texts and the
/// colours of the first commit's old orders list's position list (Forms/Amazon/PlattformVerwaltung/AmazonBestellungen).
/// </summary>
public class AmazonAbgleichBestellungPosViewModel : ViewModelBase<AmazonAbgleichBestellungPosBase>, IListViewCustomRendering, IComparable
{
    /// <summary>
    /// The same object the base class receives, kept for the column properties.
    /// </summary>
    private readonly AmazonAbgleichBestellungPosBase _position;

    public AmazonAbgleichBestellungPosViewModel(AmazonAbgleichBestellungPosBase business)
        : base(business)
    {
        _position = business;
    }

    /// <summary>
    /// Carries no column attribute, so it is not shown; CompareTo uses it.
    /// </summary>
    public int Id => _position.Id;

    [ListViewColumn("Artikelname", Width = 200)]
    public string Name => _position.Name;

    /// <summary>
    /// The only column given a sort order, ascending.
    /// </summary>
    [ListViewColumn("Artikelnummer", Width = 100, SortOrder = SortOrder.Ascending)]
    public string ArtNr => _position.ArtNr;

    [ListViewColumn("Menge", Width = 60)]
    public int QuantityPurchased => _position.QuantityPurchased;

    [ListViewColumn("Einzelpreis", Width = 80)]
    public decimal Einzelpreis => _position.Einzelpreis;

    /// <summary>
    /// Code 2 reads versendet, 1 reads teilversendet, and any other value, 0 included, reads nicht
    /// versendet.
    /// </summary>
    [ListViewColumn("Versandstatus", Width = 100)]
    public string VersandStatus => _position.VersandStatus switch
    {
        2 => "versendet",
        1 => "teilversendet",
        _ => "nicht versendet"
    };

    [ListViewColumn("Logistiker (FBA)", Width = 100)]
    public string Carrier => _position.Carrier;

    [ListViewColumn("TrackingID (FBA)", Width = 100)]
    public string TrackingNumber => _position.TrackingNumber;

    /// <summary>
    /// Typed as a date for the list; the value may be null.
    /// </summary>
    [ListViewColumn("Voraus. Ankunft (FBA)", Width = 100, ValueType = ListViewValueType.DateTime)]
    public DateTime? EstimatedArrivalDate => _position.EstimatedArrivalDate;

    [ListViewColumn("Fulfillment Center", Width = 100)]
    public string FulfillmentCenterId => _position.FulfillmentCenterId;

    [ListViewColumn("Fulfillment Channel", Width = 100)]
    public string FulfillmentChannel => _position.FulfillmentChannel;

    [ListViewColumn("Fehlercode Versandbestätigung", Width = 100)]
    public int? ErrorCode => _position.ErrorCode;

    [ListViewColumn("Fehler Versandbestätigung", Width = 200)]
    public string ErrorMessage => _position.ErrorMessage;

    [ListViewColumn("Geschenkverpackungkosten", Width = 80)]
    public decimal? GeschenkverpackungKosten => _position.GeschenkverpackungKosten;

    [ListViewColumn("Geschenkverpackungtyp", Width = 100)]
    public string GeschenkverpackungTyp => _position.GeschenkverpackungTyp;

    [ListViewColumn("Geschenknachricht", Width = 200)]
    public string Grusstext => _position.Grusstext;

    public int CompareTo(object obj)
    {
        // Any other type, null included, throws instead of being ordered. Positions with Ids 5 and
        // 9 compare as negative, so 5 comes first.
        if (obj is not AmazonAbgleichBestellungPosViewModel position)
        {
            throw new InvalidOperationException($"Objekt vom Typ {typeof(AmazonAbgleichBestellungPosViewModel).Name} erwartet!");
        }

        return Id.CompareTo(position.Id);
    }

    /// <summary>
    /// The old list's colours: a position Amazon reported an error for when its shipment was confirmed is salmon, a
    /// shipped one light green.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        // The error test comes first, so a shipped position with an error code is salmon. A null
        // ErrorCode compares false, and a position with neither keeps the default colour.
        if (_position.ErrorCode > 0)
            args.BackgroundColor = Color.LightSalmon;
        else if (_position.VersandStatus == 2)
            args.BackgroundColor = Color.LightGreen;
    }

    public static string GetPropertyName(IListViewColumn column)
    {
        // A null column or an empty property name gives null.
        return column == null ? null : !string.IsNullOrEmpty(column.PropertyName) ? column.PropertyName : null;
    }
}
