/*
 * Replaces a user's stored eBay store and shop categories with the contents of a GetStore message.
 * The first message line holds the store fields, and every later line holds one shop category.
 * Existing store and category rows for the user are deleted first and the new rows are inserted
 * afterwards, so the tables end up with what this message carried.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.UserMessages.MessageHandlers
{
    internal class GetStoreHandler : AbstractHandler
    {
        public GetStoreHandler(cylatroEbay_user user, GroupedLogEntryCreator groupedLogEntryCreator)
            : base(user, groupedLogEntryCreator)
        {
        }

        #region Overrides of AbstractHandler

        /// <summary>
        /// Führt den GetStore-UserMessageHandler aus
        /// </summary>
        /// <param name="messageLines"></param>
        /// <returns></returns>
        public override bool HandleMessage(IEnumerable<IEnumerable<string>> messageLines)
        {
            List<IEnumerable<string>> parameters = messageLines.ToList();
            // First() throws when messageLines is empty; the ?. only guards against a null first
            // line.
            List<string>? arguments = parameters.First()?.ToList();
            cylatroEbay_data_store store = new cylatroEbay_data_store {kEbayUser = User.kEbayuser};
            // Both deletes run before any parsing, so a message without store fields still clears
            // the old rows.
            DB.executeNonQuery("DELETE FROM dbo.ebay_data_store WHERE ebay_data_store.kEbayUser=@kEbayUser", new pelriTix("kEbayUser", User.kEbayuser));
            DB.executeNonQuery("DELETE FROM dbo.ebay_shop_category WHERE ebay_shop_category.kEbayUser=@kEbayUser", new pelriTix("kEbayUser", User.kEbayuser));

            if (arguments != null)
            {
                string? storeName = arguments.ElementAtOrDefault(0);
                string? subscriptionLevel = arguments.ElementAtOrDefault(1);
                string? storeUrl = arguments.ElementAtOrDefault(2);

                if (storeName != null)
                {
                    store.Name = storeName;
                }

                if (subscriptionLevel != null)
                {
                    store.SubscriptionLevel = subscriptionLevel;
                }

                if (storeUrl != null)
                {
                    store.URL = storeUrl;
                }

                // The store row is inserted only when a first line exists.
                store.insertInDB();
            }

            // Kategorien bearbeiten
            foreach (List<string> categoryArgument in parameters.Skip(1).Select(list => list.ToList()))
            {
                // kStore is read from the store object after the insert above. If no store was
                // inserted, it keeps the value the new object started with.
                cylatroEbay_shop_category shopCategory = new cylatroEbay_shop_category {kEbayUser = User.kEbayuser, kStore = store.kStore};

                // Category line layout: category id, parent category id, name, order. Non-numeric
                // ids or order become 0 because the TryParse results are not checked.
                string? categoryId = categoryArgument.ElementAtOrDefault(0);
                string? parentCategory = categoryArgument.ElementAtOrDefault(1);
                string? categoryName = categoryArgument.ElementAtOrDefault(2);
                string? nOrder = categoryArgument.ElementAtOrDefault(3);

                if (categoryId != null)
                {
                    long.TryParse(categoryId, out long ctgryId);
                    shopCategory.CategoryID = ctgryId;
                }

                if (parentCategory != null)
                {
                    long.TryParse(parentCategory, out long parentCtgrId);
                    shopCategory.ParentCategory = parentCtgrId;
                }

                if (categoryName != null)
                {
                    shopCategory.Name = categoryName;
                }

                if (nOrder != null)
                {
                    int.TryParse(nOrder, out int order);
                    shopCategory.nOrder = order;
                }

                shopCategory.insertInDB();
            }

            // Always reports success, because database errors are not caught here and propagate
            // instead.
            return true;
        }

        #endregion
    }
}
