/*
 * Builds one upload object for each group out of an account's waiting items on a marketplace. The
 * items are grouped by group key, and each item gets a new group object filled from the stored
 * group, its article, its template and its stored values. The first item of a group sets the
 * table's columns from its template ids. Each item then adds one row, its image keys and its item
 * key. The finished table is written as a stock file, and the file's text is read back into the
 * upload object.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Makes the feeds of an account's waiting listings on a marketplace (status one, Einzustellend): one stock file a
    /// group, whose columns are the ids of the group's template and whose lines are the items with their stored values;
    /// the images that the items' image fields name (their keys in tBild, set by AmazonImageSetter) go along with it.
    /// </summary>
    public class UploadObjectCreator
    {
        private readonly IAmazonGroupFactory _amazonGroupFactory;
        private readonly ILagerbestandsdateiCreator _lagerbestandsdateiCreator;
        private readonly AmazonItemMappingGateway _amazonItemMappingGateway;
        private readonly AmazonDatabaseGateway _amazonDatabaseGateway;

        internal UploadObjectCreator(IAmazonGroupFactory amazonGroupFactory, ILagerbestandsdateiCreator lagerbestandsdateiCreator,
                                     AmazonItemMappingGateway amazonItemMappingGateway, AmazonDatabaseGateway amazonDatabaseGateway)
        {
            _amazonGroupFactory = amazonGroupFactory;
            _lagerbestandsdateiCreator = lagerbestandsdateiCreator;
            _amazonItemMappingGateway = amazonItemMappingGateway;
            _amazonDatabaseGateway = amazonDatabaseGateway;
        }

        /// <summary>
        /// The feeds of at most <paramref name="max"/> waiting items of the account on the marketplace.
        /// </summary>
        public IEnumerable<AmazonListingUploadObject> CreateUploadObjectForItemsWithStatusOne(int plattformKey, int kUser, int max)
        {
            var uploadObjects = new List<AmazonListingUploadObject>();
            // The max argument limits the items fetched, not the groups. GroupBy gathers the items
            // of one group together wherever they appear in the result.
            foreach (IGrouping<int, ArtikelForAmazon> items in _amazonDatabaseGateway.GetArtikelWithStatusOne(plattformKey, kUser, max).GroupBy(artikel => artikel.GroupKey))
            {
                ICylatroPfAmazonGroup group = cylatroPf_amazon_groupList.FindByGroup(items.Key).FirstOrDefault();
                if (group == null)
                {
                    // The items of a group key with no stored group are skipped and get no upload
                    // object.
                    continue;
                }
                DataTable datei = null;
                var uploadObject = new AmazonListingUploadObject();
                foreach (ArtikelForAmazon artikel in items)
                {
                    IAmazonGroup amazonGroup = _amazonGroupFactory.Create();
                    amazonGroup.SetDataFromjtlPf_amazon_group(group);
                    amazonGroup.SetArtikelForAmazonToThis(artikel);
                    amazonGroup.LoadVorlage();
                    _amazonItemMappingGateway.LoadAmazonItemMappingsFromDb(amazonGroup);
                    // Only the first item's template sets the columns, so a later item's values
                    // for ids that are not in that template are not written.
                    if (datei == null)
                    {
                        datei = new DataTable(amazonGroup.Name);
                        foreach (DataRow row in amazonGroup.Vorlage.Rows)
                        {
                            datei.Columns.Add(System.Convert.ToString(row[nameof(AmazonItem.Id)]), typeof(string));
                        }
                        uploadObject.Name = amazonGroup.Name;
                    }
                    DataRow zeile = datei.NewRow();
                    foreach (DataColumn column in datei.Columns)
                    {
                        // An id with no item, or an item whose value is null, gives an empty cell.
                        zeile[column] = amazonGroup.GetItemWithId(column.ColumnName)?.Wert ?? "";
                    }
                    datei.Rows.Add(zeile);
                    foreach (DataRow row in amazonGroup.Vorlage.Rows)
                    {
                        AmazonItem item = amazonGroup.GetItemWithId(System.Convert.ToString(row[nameof(AmazonItem.Id)]));
                        // Only image items whose value parses as an integer count, and each key is
                        // added once per group. For example, the values "12", "12" and "x" give
                        // the single key 12.
                        if (item != null && item.IsAnImage && int.TryParse(item.Wert, out int bildKey) && !uploadObject.lkArtikelbild.Contains(bildKey))
                        {
                            uploadObject.lkArtikelbild.Add(bildKey);
                        }
                    }
                    uploadObject.lkItem.Add(artikel.ItemKey);
                }
                // The datei table is never null here, because every grouping holds at least one
                // item. Create returns the file's path, so the text is read back to give the
                // upload object the contents.
                uploadObject.LagerBestandsdatei = File.ReadAllText(_lagerbestandsdateiCreator.Create(datei));
                uploadObjects.Add(uploadObject);
            }
            return uploadObjects;
        }
    }
}
