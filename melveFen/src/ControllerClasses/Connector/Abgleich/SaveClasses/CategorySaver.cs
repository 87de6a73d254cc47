/*
 * Creates or matches categories in the database from endpoint categories, then stores their parent
 * link, shop link, discounts, visibilities, translations and attributes. Save drives the loop:
 * GetCategory reuses a row by known host key or by standard name among siblings under the resolved
 * parent, and otherwise yields a fresh row. The lookup lists loaded into fields at construction
 * serve as caches, and the save helpers append their new rows to them. A category's parent key
 * resolves only if the parent already has a host key, so parents should come earlier in the list
 * than their children.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Framework.Core.Tools.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses.ConnectorListClasses;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    /// <summary>
    /// SaveBehaviour-Klasse für Kategorien.
    /// </summary>
    internal class CategorySaver : EntitySaver
    {
        /// <summary>
        /// Liste der Standardnamen, die beim Speichern von Kategorien bereits belegt wurden (ggf. durch andere Kategorien).
        /// </summary>
        private readonly List<string> _standardNamen = new();

        /// <summary>
        /// SaveBehaviour für Attribute.
        /// </summary>
        private AttributeSaver? _attributeSaver;

        /// <summary>
        /// Alle Shops.
        /// </summary>
        private readonly drameTorList _alleShops = drameTorList.FindAll();

        /// <summary>
        /// Die Kategorien.
        /// </summary>
        private readonly List<Category> _categories = new();

        /// <summary>
        /// Die Schlüssel der Kategorien, die bereits abgeglichen wurden.
        /// </summary>
        private readonly List<int> _kategorieKeys = ConnectorKategorieList.GetAllKeys();

        /// <summary>
        /// Die Kategorieshops.
        /// </summary>
        private readonly cylatroKategorieshopList _kategorieShops = cylatroKategorieshopList.FindAll();

        /// <summary>
        /// Die Kategoriesprachen.
        /// </summary>
        private readonly cylatroKategoriespracheList _kategorieSprachen = cylatroKategoriespracheList.FindCompleteAll();

        /// <summary>
        /// SaveBehaviour für Kategorien.
        /// </summary>
        /// <param name="categories">Die Kategorien.</param>
        /// <param name="exceptions">Auftretende Exceptions werden hier übergeben.</param>
        /// <returns>Instanz des AckData-Objekts, welches die DB-Keys und Guids der abgeglichenen Kategorien in Slave und Master enthält.</returns>
        internal AckData Save(List<Category> categories, out List<System.Exception> exceptions)
        {
            AckData ackData = new AckData();
            // The whole batch is kept so GetParentCategoryKey can find a parent that is in the
            // same batch and was given a host key earlier in this loop.
            _categories.AddRange(categories);
            exceptions = new List<System.Exception>();

            string? strFehlermldg = null;

            foreach (Category category in categories)
            {
                // Over-long strings only raise a warning; the category is still saved.
                if (!category.StringLengthsAreValid(ref strFehlermldg))
                {
                    Warn($"Kategorie {category.Id.EndpointId} - {strFehlermldg}");
                }

                cylatroKategorie? ekat = GetCategory(category);

                if (ekat is not null)
                {
                    // A key of zero or less means GetCategory found no match and returned a fresh
                    // row, so this category will be inserted.
                    bool newCategory = ekat.kKategorie <= 0;

                    if (!newCategory)
                    {
                        Warn($"Kategorie '{(category.I18ns.FirstOrEmpty(item => item.LanguageISO == cylatroSpracheusedList.Standard!.cISO))!.Name}' ist bereits vorhanden. Die beiden Kategorien werden verknüpft.");
                    }

                    // The parent key is resolved again here because a parent saved earlier in this
                    // batch may now have a host key.
                    ekat.kOberKategorie = GetParentCategoryKey(category);
                    ekat.istAktiv       = true;
                    ekat.nSort          = category.Sort;

                    // The steps below use ekat.kKategorie as a foreign key, so they rely on the
                    // key being set once Save has run.
                    ekat.Save();

                    // The endpoint names a parent, but no parent key could be resolved yet; the
                    // parent's endpoint ID is stored with this child's key in a temporary row.
                    if (category.ParentCategoryId is not null && !string.IsNullOrEmpty(category.ParentCategoryId.EndpointId) && ekat.kOberKategorie <= 0)
                    {
                        cylatroConnectorkategorietemp katTemp = new cylatroConnectorkategorietemp
                        {
                            cVaterEndpointID = category.ParentCategoryId.EndpointId,
                            kKindKategorie   = ekat.kKategorie
                        };

                        katTemp.Save();
                    }

                    // Called with this category's own endpoint ID after it has a key, so that
                    // child rows recorded against this ID can be tied to this category.
                    ekat.UpdateKinderByEndpointID(category.Id.EndpointId);

                    SaveKategorieShop(ekat, _shop);

                    if (category.CustomerGroups.Any())
                    {
                        SaveCustomerGroups(category.CustomerGroups, ekat.kKategorie);
                    }

                    if (category.I18ns.Any())
                    {
                        SaveI18ns(category.I18ns, ekat, newCategory);
                    }

                    if (category.Invisibilities.Any())
                    {
                        SaveInvisibilities(category.Invisibilities, ekat.kKategorie);
                    }

                    // An inactive category is marked by an extra untranslated attribute isActive =
                    // 0 in the standard language. It is added before the attribute step so that
                    // SaveAttributes stores it with the others.
                    if (!category.IsActive)
                    {
                        CategoryAttr inactive = new CategoryAttr();
                        CategoryAttrI18n inactive18n = new CategoryAttrI18n();
                        inactive18n.Name        = "isActive";
                        inactive18n.Value       = "0";
                        inactive18n.LanguageISO = cylatroSpracheusedList.Standard!.cISO;
                        inactive.I18ns.Add(inactive18n);
                        inactive.IsTranslated = false;
                        category.Attributes.Add(inactive);
                    }

                    if (category.Attributes.Any())
                    {
                        SaveAttributes(category.Attributes, ekat);
                    }

                    // Only categories not yet mapped get a host key, an ack entry and a cache
                    // entry. Writing HostId back onto the shared Category object lets children
                    // later in the batch resolve this parent.
                    if (category.Id.HostId == 0)
                    {
                        category.Id.HostId = ekat.kKategorie;

                        ackData.Add(category.EntityType, ekat.kKategorie, category.Id.EndpointId);

                        _kategorieKeys.Add(ekat.kKategorie);
                    }

                    // Raised once for each matched or created category, after all its dependent
                    // data has been written.
                    OnEntitySaved(null, null!);
                }
            }

            return ackData;
        }

        /// <summary>
        /// Liefert eine eindeutige Bezeichnung für Kategorie-Standardnamen. Ist der Name bereits vergeben, wird solange 'standardName + " #" + (int)i' gebildet, bis der Name frei ist.
        /// </summary>
        private string GetName(string? name)
        {
            // Example: if "Shoes" is taken, the loop tries "Shoes #1", then "Shoes #2", and
            // returns the first name that is found neither in _standardNamen nor among the
            // standard-language names in _kategorieSprachen.
            int i = 0;

            if (string.IsNullOrEmpty(name))
            {
                // An empty name falls back to the shop type name with the suffix "-Kategorie",
                // which then goes through the same numbering.
                name = _shop.ConnectorShoptypName + "-Kategorie";
            }

            string result = name;

            while (_standardNamen.Any(item => item == result) || _kategorieSprachen.Any(item => item.kSprache == cylatroSpracheusedList.Standard!.kSprache && item.cName == result))
            {
                result = name + " #" + ++i;
            }

            return result;
        }

        /// <summary>
        /// Speichert oder lädt eine Kategorie.
        /// </summary>
        /// <param name="category">Kategorie aus Endpoint.</param>
        private cylatroKategorie GetCategory(Category category)
        {
            cylatroKategorie? kategorie = null;
            // Computed before the lookup because the name search is limited to the children of
            // this parent key.
            var parentCategoryKey = GetParentCategoryKey(category);

            // The host key counts only if it is among the known category keys; otherwise the
            // category is matched by name as if it had no key.
            if (category.Id.HostId > 0 && _kategorieKeys.Any(key => key == category.Id.HostId))
            {
                kategorie = new cylatroKategorie(category.Id.HostId);
            }
            else
            {
                var standardName = category.I18ns.FirstOrEmpty(item => item.LanguageISO == cylatroSpracheusedList.Standard!.cISO)!.Name;

                // Without a standard-language name, a unique name is generated and reserved. It is
                // then written into the category's translations, either as a new standard-language
                // entry or over the empty one, so SaveI18ns saves it.
                if (string.IsNullOrEmpty(standardName))
                {
                    standardName = GetName(null);
                    _standardNamen.Add(standardName);
                    Warn($"Es konnte kein Kategorie-Standardname für den ISO-Code '{cylatroSpracheusedList.Standard!.cISO}' ermittelt werden (Endpoint-Kategorie: '{category.Id.EndpointId}'). Es wird automatisch der Name '{standardName}' vergeben.");

                    if (category.I18ns.All(item => item.LanguageISO != cylatroSpracheusedList.Standard!.cISO))
                    {
                        CategoryI18n cI18n = new CategoryI18n();
                        cI18n.LanguageISO = cylatroSpracheusedList.Standard!.cISO;
                        cI18n.Name        = standardName;
                        cI18n.CategoryId  = category.Id;
                        category.I18ns.Add(cI18n);
                    }
                    else
                    {
                        category.I18ns.FirstOrEmpty(item => item.LanguageISO == cylatroSpracheusedList.Standard!.cISO)!.Name = standardName;
                    }
                }

                // With a parent key, only direct children of that parent that have the same
                // standard name count as a match, and the first key returned is used.
                if (parentCategoryKey > 0)
                {
                    var kategorieBaum = GetKategorienInBaumByName(standardName, parentCategoryKey);

                    if (kategorieBaum.Any())
                    {
                        var kategorieBaumKey = kategorieBaum.First();
                        kategorie = new cylatroKategorie(kategorieBaumKey);
                    }
                }
                else
                {
                    // Without a parent key, a name match must not be a child of another shop's
                    // root category. When no other shop has a root category, the search falls back
                    // to top-level categories, those with parent key 0.
                    var andereShops = _alleShops.Where(item => item.kShop != _shop.kShop).ToList();
                    List<int> kategorienVonAnderenShops;
                    var shops = andereShops.Where(item => item.kKategorie > 0).Any();

                    if (shops)
                    {
                        kategorienVonAnderenShops = new List<int>();

                        foreach (drameTor shop in andereShops.Where(item => item.kKategorie > 0))
                        {
                            var kategorieBaum = GetKategorienInBaumByName(standardName, shop.kKategorie);

                            if (kategorieBaum.Any())
                            {
                                kategorienVonAnderenShops.AddRange(kategorieBaum);
                            }
                        }

                        // Any language row with the standard name whose category is not a direct
                        // child of another shop's root is taken, whatever its language or position
                        // in the tree. If none is found, the null coalescing on return gives a new
                        // category.
                        kategorie = _kategorieSprachen.Where(item => item.cName == standardName && !kategorienVonAnderenShops.Contains(item.kKategorie)).FirstOrEmpty()!.Kategorie;
                    }
                    else
                    {
                        var kategorieBaum = GetKategorienInBaumByName(standardName, 0);

                        if (kategorieBaum.Any())
                        {
                            var kategorieBaumKey = kategorieBaum.First();
                            kategorie = new cylatroKategorie(kategorieBaumKey);
                        }
                    }
                }
            }

            // A null result becomes an unsaved category with no key, which Save treats as new.
            return kategorie ?? new cylatroKategorie();
        }

        /// <summary>
        /// Liefert die Schlüssel für Kategorien mit dem übergebenen Standardnamen aus dem Kategoriebaum mit dem übergebenen Oberkategorie-Schlüssel.
        /// </summary>
        private List<int> GetKategorienInBaumByName(string standardName, int kKategorie)
        {
            // Only the standard language is considered, through the nStandard = 1 join. The
            // integer parent key is written into the SQL text, while the name goes in as a
            // parameter.
            var customSql = $@"
                        SELECT dbo.tkategorie.kKategorie
                        FROM dbo.tkategorie
                        JOIN dbo.tKategorieSprache ON dbo.tkategorie.kKategorie = dbo.tKategorieSprache.kKategorie
                        JOIN dbo.tSpracheUsed ON dbo.tKategorieSprache.kSprache = dbo.tSpracheUsed.kSprache AND dbo.tSpracheUsed.nStandard = 1
                        WHERE dbo.tKategorieSprache.cName = @StandardName
	                        AND dbo.tkategorie.kOberKategorie = {kKategorie}";

            var parameters = new pelriTix[]
            {
                new("@StandardName", standardName)
            };

            var objectParts = prireTec.DB.GetObjectParts(customSql, parameters);
            // Each result row's first column is the category key.
            return objectParts.Item2.Select(item => (int)item[0]).ToList();
        }

        /// <summary>
        /// Speichert die Attribute einer Kategorie.
        /// </summary>
        /// <param name="attributes">Die Attribute.</param>
        /// <param name="kategorie">Kategorie, für die die Attribute gespeichert werden sollen.</param>
        private void SaveAttributes(IEnumerable<CategoryAttr> attributes, cylatroKategorie kategorie)
        {
            _attributeSaver ??= new AttributeSaver();

            _attributeSaver.SaveCategoryAttributes(attributes, _shop, kategorie.kKategorie);
        }

        /// <summary>
        /// Speichert die Shops zur Kategorie.
        /// </summary>
        private void SaveKategorieShop(cylatroKategorie kategorie, drameTor shop)
        {
            // At most one link per category and shop is created; an existing link, whether cached
            // or created earlier in this run, is left unchanged.
            var kategorieShop = _kategorieShops.FirstOrDefault(item => item.kKategorie == kategorie.kKategorie && item.kShop == shop.kShop);

            if (kategorieShop == null)
            {
                kategorieShop           = new cylatroKategorieshop();
                kategorieShop.kKategorie = kategorie.kKategorie;
                kategorieShop.kShop      = shop.kShop;
                // New links start with Upload false and cDelInet "N".
                kategorieShop.Upload     = false;
                kategorieShop.cDelInet   = "N";
                kategorieShop.Save();

                _kategorieShops.Add(kategorieShop);
            }
        }

        /// <summary>
        /// Speichert Sprachen zur Kategorie.
        /// </summary>
        /// <param name="kategorie">Die Kategorie.</param>
        /// <param name="kShop">Der Schlüssel des Shop.</param>
        /// <param name="i18n">Datenobjekt mit Sprachinformationen.</param>
        /// <param name="i18ns">Datenobjekt mit Sprachinformationen.</param>
        private void SaveLanguage(cylatroKategorie kategorie, int kShop, CategoryI18n i18n, IEnumerable<CategoryI18n> i18ns)
        {
            var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18n.LanguageISO, i18ns);
            // The cache row for this category, shop and language, found through FirstOrEmpty; a
            // row with kSprache <= 0 is treated as missing.
            var kategorieSprache = _kategorieSprachen.FirstOrEmpty(item => item.kKategorie == kategorie.kKategorie && item.kShop == kShop && item.kSprache == kSprache)!;

            // Translations whose ISO code gives no language key are skipped without a warning.
            if (kSprache > 0)
            {
                // A missing row is always written. An existing global row (kShop 0) is kept, but a
                // shop-specific row is overwritten with the current endpoint values.
                if (kategorieSprache.kSprache <= 0 || kShop > 0)
                {
                    kategorieSprache.kSprache     = kSprache;
                    // Shop-specific rows get platform 2 and global rows get platform 1.
                    kategorieSprache.kPlattform   = (kShop > 0 ? 2 : 1);
                    kategorieSprache.Kategorie    = kategorie;
                    kategorieSprache.kShop        = kShop;
                    kategorieSprache.cBeschreibung = i18n.Description;
                    kategorieSprache.cMetaDescription = i18n.MetaDescription;
                    kategorieSprache.cMetaKeywords = i18n.MetaKeywords;
                    kategorieSprache.cName        = i18n.Name;
                    kategorieSprache.cTitleTag    = i18n.TitleTag;
                    kategorieSprache.cUrlPfad     = i18n.UrlPath;
                    kategorieSprache.Save();

                    _kategorieSprachen.Add(kategorieSprache);
                }
            }
        }

        /// <summary>
        /// Speichert die Übersetzungen der Kategorie.
        /// </summary>
        /// <param name="categoryI18ns">Liste der Übersetzungen aus dem Endpoint.</param>
        /// <param name="kategorie">Kategorie, für die die Übersetzungen gespeichert werden sollen.</param>
        /// <param name="newCategory">Wird die Kategorie neu angelegt?</param>
        private void SaveI18ns(IEnumerable<CategoryI18n> categoryI18ns, cylatroKategorie kategorie, bool newCategory)
        {
            var i18ns = categoryI18ns.ToList();

            foreach (CategoryI18n i18n in i18ns)
            {
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18n.LanguageISO, i18ns);

                // With a multi-shop licence and an existing category, the global text is written
                // only if it is missing, so another shop's texts are kept. The endpoint's values
                // always go into this shop's own row. In every other case only the global row is
                // written.
                if (ConnectorMultiShopLicence.MultishopLizenzAktiv && !newCategory)
                {
                    if (!_kategorieSprachen.Any(item => item.kKategorie == kategorie.kKategorie && item.kShop == 0 && item.kSprache == kSprache))
                    {
                        SaveLanguage(kategorie, 0, i18n, i18ns);
                    }

                    SaveLanguage(kategorie, _shop.kShop, i18n, i18ns);
                }
                else
                {
                    SaveLanguage(kategorie, 0, i18n, i18ns);
                }
            }
        }

        /// <summary>
        /// Liefert den Schlüssel der Oberkategorie (sowohl aus dem Endpoint, als auch aus der Datenbank). Die Kategorie des Shops wird zurückgegeben, falls keine Oberkategorie angegeben ist.
        /// </summary>
        private int GetParentCategoryKey(Category category)
        {
            var parentCategoryKey = 0;

            // No parent endpoint ID means the category hangs under the shop's root category, for
            // which _shop.kKategorie may be 0.
            if (string.IsNullOrEmpty(category.ParentCategoryId.EndpointId))
            {
                parentCategoryKey = _shop.kKategorie;
            }
            else if (category.ParentCategoryId.HostId > 0)
            {
                parentCategoryKey = category.ParentCategoryId.HostId;
            }
            else
            {
                // The parent is searched for in the current batch by endpoint ID. A match without
                // an Id leaves the key at 0, and so does a parent that has no host key yet, which
                // leads to the temporary parent row in Save.
                var cat = _categories.FirstOrEmpty(item => item.Id.EndpointId == category.ParentCategoryId.EndpointId)!;

                if (cat.Id != null)
                {
                    parentCategoryKey = cat.Id.HostId;
                }
            }

            return parentCategoryKey;
        }

        /// <summary>
        /// Speichert die Kunden-Modifikatoren der Kategorie.
        /// </summary>
        /// <param name="customerGroups">Kunden-Modifikatoren aus Endpoint.</param>
        /// <param name="categoryKey">Kategorie-Schlüssel.</param>
        private void SaveCustomerGroups(IEnumerable<CategoryCustomerGroup> customerGroups, int categoryKey)
        {
            foreach (CategoryCustomerGroup customerGroup in customerGroups)
            {
                // The customer group key comes from the endpoint ID within the current shop.
                var kKundengruppe = ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(customerGroup.CustomerGroupId.EndpointId, _shop.kShop);

                // The row for this shop and customer group is updated if it exists and created if
                // not. The category's discount list is reloaded for each group.
                var katRabatt = cylatroKategorierabattList.FindByKategorie(categoryKey).FirstOrDefault(item => item.kShop == _shop.kShop && item.kKundenGruppe == kKundengruppe) ?? new cylatroKategorierabatt();
                katRabatt.kKategorie  = categoryKey;
                katRabatt.fRabatt     = customerGroup.Discount;
                katRabatt.kShop       = _shop.kShop;
                katRabatt.kKundenGruppe = kKundengruppe;
                katRabatt.Save();
            }
        }

        /// <summary>
        /// Speichert die Sichtbarkeiten der Kategorie je Kundengruppe.
        /// </summary>
        /// <param name="categoryInvisibilities">Sichtbarkeiten aus Endpoint.</param>
        /// <param name="categoryKey">Kategorie-Schlüssel.</param>
        private void SaveInvisibilities(IEnumerable<CategoryInvisibility> categoryInvisibilities, int categoryKey)
        {
            foreach (CategoryInvisibility invisibility in categoryInvisibilities)
            {
                var kKundengruppe = ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(invisibility.CustomerGroupId.EndpointId, _shop.kShop);
                // The row for this shop and customer group is created if missing. Apart from the
                // keys nothing is stored, so the row itself marks the group for which the category
                // is hidden.
                var katSichtbarkeit = cylatroKategoriesichtbarkeitList.FindByKategorie(categoryKey).FirstOrDefault(item => item.kShop == _shop.kShop && item.kKundenGruppe == kKundengruppe) ?? new cylatroKategoriesichtbarkeit();
                katSichtbarkeit.kKategorie  = categoryKey;
                katSichtbarkeit.kKundenGruppe = kKundengruppe;
                katSichtbarkeit.kShop       = _shop.kShop;
                katSichtbarkeit.Save();
            }
        }
    }
}
