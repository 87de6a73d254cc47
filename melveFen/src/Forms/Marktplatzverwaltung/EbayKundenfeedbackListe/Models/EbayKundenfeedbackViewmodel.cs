/*
 * Presents one eBay customer feedback entry as a row in a list view. Each property reads its value
 * from the wrapped business object, and the attributes set the column key, caption resource, width
 * and position. CompareTo treats rows with the same internal number as equal and otherwise orders
 * them by title. BeforeRender colours the rating cell by its text, and the static GetPropertyName
 * resolves a column to its bound property name.
 */
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using System.Windows.Forms;
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenfeedbackListe;

namespace melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Models;

public class EbayKundenfeedbackViewmodel : OverfillViewModelBase<EbayKundenfeedbackBase>, IListViewCustomRendering, IComparable
{
    /// <summary>
    /// Holds the same instance passed to the base constructor, so every column reads current values
    /// from the business object rather than from a copy made here.
    /// </summary>
    private readonly EbayKundenfeedbackBase _ebayKundenfeedbackBase;

    public EbayKundenfeedbackViewmodel(EbayKundenfeedbackBase business) : base(business)
    {
        _ebayKundenfeedbackBase = business;
    }

    /// <summary>
    /// The visible columns take DisplayIndex 1 to 11 in declaration order, and the two hidden ones
    /// at the end have no index.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Angebotstitel))]
    [ListViewColumn("Angebotstitel", Width = 325, DisplayIndex = 1)]
    public string Title => _ebayKundenfeedbackBase.Title;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Artikelnummer))]
    [ListViewColumn(nameof(Artikelnummer), Width = 100, DisplayIndex = 2)]
    public string Artikelnummer => _ebayKundenfeedbackBase.Artikelnummer;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayKundenfeedbackViewmodel_ListViewColumn_Kommentator))]
    [ListViewColumn("Kommentator", Width = 100, DisplayIndex = 3)]
    public string CommentingUser => _ebayKundenfeedbackBase.CommentingUser;

    /// <summary>
    /// The column key "Bewertung" is the name BeforeRender matches to colour this cell, so renaming
    /// the key here stops the colouring.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayPreisvorschlagViewmodel_ListViewColumn_Bewertungen))]
    [ListViewColumn("Bewertung", Width = 170, DisplayIndex = 4)]
    public string CommentType => _ebayKundenfeedbackBase.CommentType;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayPreisvorschlagViewmodel_ListViewColumn_Nachricht))]
    [ListViewColumn("Nachricht", Width = 325, DisplayIndex = 5)]
    public string CommentText => _ebayKundenfeedbackBase.CommentText;

    /// <summary>
    /// This is the only column that declares a SortOrder, so descending comment time is the one
    /// default sort these attributes specify.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayKundenfeedbackViewmodel_ListViewColumn_Kommentator_Vom))]
    [ListViewColumn("Kommentar vom", Width = 125, DisplayIndex = 6, SortOrder = SortOrder.Descending)]
    public DateTime? CommentTime => _ebayKundenfeedbackBase.CommentTime;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayKundenfeedbackViewmodel_ListViewColumn_Feedback_Id))]
    [ListViewColumn("Feedback ID", Width = 170, DisplayIndex = 7)]
    public string FeedbackID => _ebayKundenfeedbackBase.FeedbackID;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayKundenfeedbackViewmodel_ListViewColumn_Feedback_Rolle))]
    [ListViewColumn("Feedback Rolle", Width = 170, DisplayIndex = 8)]
    public string FeedbackRole => _ebayKundenfeedbackBase.FeedbackRole;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Plattform))]
    [ListViewColumn("Marktplatz", Width = 70, DisplayIndex = 9)]
    public string Plattform => _ebayKundenfeedbackBase.Plattform;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_EbayName))]
    [ListViewColumn("eBay Konto", Width = 100, DisplayIndex = 10)]
    public string EbayUserName => _ebayKundenfeedbackBase.EbayUserName;

    /// <summary>
    /// Casts the wrapped object to BusinessBase&lt;int&gt; to read its integer key; a business
    /// object of another key type would throw InvalidCastException here. CompareTo also uses this
    /// value to decide equality.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Interne_Nummer))]
    [ListViewColumn("Interne Nummer", Width = 100, DisplayIndex = 11)]
    public int Id => ((BusinessBase<int>)_ebayKundenfeedbackBase).Id;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayZuAktualisierendeAngeboteViewmodel_ListViewColumn_Angebotsnummer))]
    [ListViewColumn("Angebotsnummer", Visibility = ListViewColumnVisibility.Hidden)]
    public string ItemId => _ebayKundenfeedbackBase.ItemId;

    [Display(ResourceType = typeof(MarktplatzEbayResources), Name = nameof(MarktplatzEbayResources.EbayKundenfeedbackViewmodel_ListViewColumn_Transaktions_Id))]
    [ListViewColumn("Transaktions ID", Visibility = ListViewColumnVisibility.Hidden)]
    public string TransactionID => _ebayKundenfeedbackBase.TransactionID;

    /// <summary>
    /// Throws for null or any other type, because the type pattern fails on both.
    /// </summary>
    public int CompareTo(object obj)
    {
        if (obj is not EbayKundenfeedbackViewmodel other)
        {
            throw new InvalidOperationException(string.Format("Objekt vom Typ {0} erwartet!", typeof(EbayKundenfeedbackViewmodel).Name));
        }

        // Equal Ids return 0 even when titles differ, so two rows for the same record always
        // compare equal.
        if (Id == other.Id)
        {
            return 0;
        }

        // Different Ids fall back to a culture-aware title comparison, so two distinct entries
        // with the same title also return 0. For example, "Lampe" against "Kabel" returns a
        // positive value in a German or English culture. A null title sorts before any text.
        return string.Compare(Title, other.Title, StringComparison.CurrentCulture);
    }

    public void BeforeRender(ListViewRenderArgs args)
    {
        // Only the rating column is changed, and for every other column the render args stay
        // untouched. The rating texts below are matched exactly and with case, so "positive" falls
        // to the default branch.
        if (args.ColumnName == "Bewertung")
        {
            switch (_ebayKundenfeedbackBase.CommentType)
            {
                case "Positive":
                    args.BackgroundColor = Color.Lime;
                    break;
                case "Neutral":
                    args.BackgroundColor = Color.Orange;
                    break;
                case "Negative":
                    args.BackgroundColor = Color.Red;
                    break;
                case "":
                case null:
                    args.BackgroundColor = Color.Empty;
                    break;
                // Any rating text outside these five cases shows the default background, so a new
                // rating type needs its own case here to be coloured.
                default:
                    args.BackgroundColor = Color.Empty;
                    break;
            }
        }
    }

    /// <summary>
    /// Static and independent of any row. It returns the column's PropertyName when it holds text,
    /// and null for a null column or an empty name. For example, a column with PropertyName ""
    /// yields null.
    /// </summary>
    public static string? GetPropertyName(IListViewColumn column)
    {
        if (column is null)
        {
            return null;
        }

        if (!String.IsNullOrEmpty(column.PropertyName))
        {
            return column.PropertyName;
        }

        return null;
    }
}
