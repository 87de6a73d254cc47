/*
 * Builds the view state for the eBay error dialog from either the add-error or the revise-error
 * records of one eBay item, and writes the user's choices back to the database. When the list is
 * non-empty and the item is found, both constructors take the record with the largest key. They
 * wrap it and derive the message list and the product-suggestion list from it. An EPID stored
 * earlier for the same article and site is preselected. An empty list or an unknown item id gives
 * only an empty message list. SyncToDatabase sets the pre-fill flag when the messages require it,
 * merges a chosen EPID and category, and saves the item only when one of its fields changed.
 */
#nullable enable
using System;
using System.Diagnostics;
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.ViewModel;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht;

/// <summary>
/// Represents a presentation model of the EbayFehleransichtForm.
/// </summary>
public class EbayFehleransichtDataSource : ICanSaveToDatabase
{
    public EbayFehleransichtDataSource(cylatroEbay_item_adderrorList ebayItemAdderrorList, int ebayItemId)
    {
        if (!ebayItemAdderrorList.Any())
        {
            CreateEmptyDataSource();
            return;
        }

        // The lookup runs only after the empty check, so with no errors _ebayItem stays null.
        _ebayItem = cylatroEbay_itemList.FindByItem(ebayItemId).FirstOrDefault(); 
        
        if (_ebayItem == null)
        {
            Trace.WriteLine($"Konnte eBayItem mit der Id {ebayItemId} nicht finden");
            CreateEmptyDataSource();
            return;
        }

        // The list is known to be non-empty here, so the result is not null. For example, keys 3,
        // 7 and 5 select the record with key 7.
        var message = ebayItemAdderrorList.OrderByDescending(item => item.kItemAddError).FirstOrDefault();
        CreateDataSource(new MessageWrapper(message!));
    }
    
    public EbayFehleransichtDataSource(cylatroEbay_item_reviseerrorList ebayItemReviseerrorList, int ebayItemId)
    {
        if (!ebayItemReviseerrorList.Any())
        {
            CreateEmptyDataSource();
            return;
        }

        _ebayItem = cylatroEbay_itemList.FindByItem(ebayItemId).FirstOrDefault(); 

        if (_ebayItem == null)
        {
            Trace.WriteLine($"Konnte eBayItem mit der Id {ebayItemId} nicht finden");
            CreateEmptyDataSource();
            return;
        }

        // Same rule as the add-error constructor, applied to kItemReviseError.
        var message = ebayItemReviseerrorList.OrderByDescending(item => item.kItemReviseError).FirstOrDefault();
        CreateDataSource(new MessageWrapper(message!));
    }

    public MessagesDataSource MessagesDataSource { get; private set; } = null!;

    /// <summary>
    /// Stays null when the data source was built empty, in which case AssignedProduct reads as
    /// null.
    /// </summary>
    public ProductBasedShoppingDataSource ProductBasedShoppingDataSource { get; set; } = null!;

    public PbsProductModel? AssignedProduct
    {
        // The getter tolerates a missing product source, but the setter does not.
        get => ProductBasedShoppingDataSource?.AssignedProduct;
        set => ProductBasedShoppingDataSource.AssignedProduct = value;
    }

    public bool IsErrorFixed { get; private set; }

    /// <summary>
    /// True when any message code equals "21920000" exactly. On an empty data source the message
    /// list is empty, so this is false.
    /// </summary>
    public bool IsIncludeeBayProductDetailsNecessary => 
        MessagesDataSource.Messages.Any(item => item.Code.Equals("21920000"));

    public void SetIncludeeBayProductDetails()
    {
        // The chained assignment sets both AngebotVorbefuellen and IsErrorFixed to true. The item
        // is saved immediately, unlike in SyncToDatabase, which saves once at the end.
        IsErrorFixed = _ebayItem!.AngebotVorbefuellen = true;
        _ebayItem.Save();
    }
    
    public void SyncToDatabase()
    {
        var saveToDatabase = false;
        
        if (IsIncludeeBayProductDetailsNecessary)
        {
            bool isErrorFixed;
            // The chained assignment sets the item flag, the local value and the save request to
            // true together.
            saveToDatabase = isErrorFixed = _ebayItem!.AngebotVorbefuellen = true;
            IsErrorFixed = isErrorFixed;
        }

        // The EPID is merged whatever the category is. The item itself is saved only if a category
        // or the pre-fill flag changed. For example, EPID "X" with category 0 merges the EPID and
        // sets IsErrorFixed, but does not call Save.
        if (!string.IsNullOrEmpty(AssignedProduct?.Epid))
        {
            IsErrorFixed = true;
            jallaZaepidList.Merge(_ebayItem!.kArtikel, _ebayItem.SiteID, AssignedProduct.Epid);

            // A category of zero or less is not written to the item.
            if (AssignedProduct.PrimaryCategoryId > 0)
            {
                _ebayItem.PrimaryCategoryId = AssignedProduct.PrimaryCategoryId;
                saveToDatabase = true;
            }
        }

        if (saveToDatabase)
        {
            _ebayItem!.Save();
        }
    }

    private void CreateEmptyDataSource()
    {
        MessagesDataSource = new MessagesDataSource([]);
    }
    
    private void CreateDataSource(MessageWrapper wrappedMessage)
    {
        MessagesDataSource = new MessagesDataSource(MessageCreator.GenerateMessages(wrappedMessage));
        // The suggestions come from the wrapped message, together with the item's current category
        // and site.
        ProductBasedShoppingDataSource = new ProductBasedShoppingDataSource(wrappedMessage.EpidSuggestion, _ebayItem!.PrimaryCategoryId, _ebayItem.SiteID);
       
        // Looks up an EPID stored earlier for the same article and site, as written by the Merge
        // call in SyncToDatabase.
        var savedEpid = jallaZaepidList.FindByArtikelAndSiteId(_ebayItem.kArtikel, _ebayItem.SiteID).FirstOrDefault();
        if (savedEpid is null)
        {
            return;
        }
        
        // The comparison ignores case. If the stored EPID is not among the suggestions, nothing is
        // preselected.
        var pbsProductModel = ProductBasedShoppingDataSource.Products.FirstOrDefault(item => item.Epid.Equals(savedEpid.cEpid, StringComparison.InvariantCultureIgnoreCase));
        
        if (pbsProductModel is null)
        {
            return;
        }

        // The match is stored as OldAssignedProduct and marked selected. It is not stored as
        // AssignedProduct.
        ProductBasedShoppingDataSource.OldAssignedProduct = pbsProductModel;
        ProductBasedShoppingDataSource.OldAssignedProduct.IsSelected = true;
    }
    // ReSharper disable once InconsistentNaming
    private readonly cylatroEbay_item? _ebayItem;
}
