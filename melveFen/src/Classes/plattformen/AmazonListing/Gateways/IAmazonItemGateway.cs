/*
 * Item-level storage for Amazon listings. It creates an item for an IAmazonGroup, looks up and
 * deletes items by key, sets a status, and reads date and SKU. It also saves and reads the two
 * per-item description switches and lists child items of a parent item.
 */
using System;
using System.Collections.Generic;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;


namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    public interface IAmazonItemGateway
    {
        int CreateNewItem(IAmazonGroup amazonGroup);
        int GetItemKey(IAmazonGroup amazonGroup);
        void DeleteCylatroPfAmazonItem(int itemKey);
        ICylatroPfAmazonItem GetItem(int itemKey);
        /// <summary>
        /// The status value is the nested cylatroPf_amazon_itemBase.Datentypname enum, applied to
        /// the item that the group represents.
        /// </summary>
        void SetStatusFromItemRepresentedByAmazonGroupTo(IAmazonGroup amazonGroup, cylatroPf_amazon_itemBase.Datentypname status);
        DateTime GetDateTimeOfItem(int itemKey);
        string GetSkuOfItem(int itemKey);
        void SaveHtmlRemoverState(int itemKey, bool removeHtml);
        void SaveLineBreakReplacerState(int itemKey, bool removeHtml);
        /// <summary>
        /// Saving takes a bool, but reading returns the three-valued JaNeinUndefiniert, so an item
        /// can also report an undefined state.
        /// </summary>
        cylatroPf_amazon_itemBase.JaNeinUndefiniert GetHtmlRemoverState(int itemKey);
        cylatroPf_amazon_itemBase.ReplaceLineBreaksState GetLineBreakReplacerState(int itemKey);
        /// <summary>
        /// The oldGroupKey default of 0 is compiled into each caller, so changing it here affects
        /// only recompiled callers.
        /// </summary>
        List<ICylatroPfAmazonItem> GetChilditems(int parentItemKey, int oldGroupKey = 0);
    }
}
