/*
 * Stores attributes that a shop connector sends for customer orders, categories and products as
 * attribute definitions, link rows and value rows. Each public method first resolves a
 * cylatroAttribut through GetAttribut, which searches the cached definitions by reference type,
 * name, multilingual flag and custom-field flag, and creates the definition if none matches. It
 * then writes links and values: order and category data one row at a time, product data in one SQL
 * batch fed by two XML parameters. Four caches are filled when the object is constructed, and new
 * rows are appended to them, so later calls on the same instance find rows made by earlier calls
 * instead of duplicating them.
 */
namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Data.SqlClient;
using prireTec;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Shared.Extensions;

using static System.Array;
using static System.Environment;
using static System.String;
using static prireTec.classes.ConnectorClasses.Interfaces.II18n;

/// <summary>
/// Holds its lookup caches for its whole lifetime, so each instance reflects the data as it was at
/// construction plus whatever it has saved since.
/// </summary>
internal class AttributeSaver
{
    /// <summary>
    /// Attribute name rows, searched by kAttribut and kSprache in the first SaveAttributeI18Ns
    /// overload; new rows are appended there.
    /// </summary>
    private readonly cylatroAttributspracheList _attributSprachen = cylatroAttributspracheList.FindAll();

    /// <summary>
    /// Attribute definitions searched by GetAttribute; GetAttribut appends each new definition, so
    /// a name seen twice in one run resolves to the same attribute the second time.
    /// </summary>
    private readonly cylatroAttributList _attribute = cylatroAttributList.FindAll();

    /// <summary>
    /// Category attribute value rows, matched by kKategorieAttribut and kSprache when category
    /// values are saved.
    /// </summary>
    private readonly cylatroKategorieattributspracheList _kategorieAttributSprachen = cylatroKategorieattributspracheList.FindAll();

    /// <summary>
    /// Category-to-attribute links, searched both with the current shop's kShop and with kShop 0
    /// (the default row).
    /// </summary>
    private readonly cylatroKategorieattributList _kategorieAttribute = cylatroKategorieattributList.FindAll();

    /// <summary>
    /// For each order attribute with a non-empty key, resolves the attribute definition, links it
    /// to the order kAuftrag if not yet linked, then writes the value in language 0. An entry with
    /// key "Note" and value "x" yields one Auftrag attribute named "Note", one link row and one
    /// value row holding "x".
    /// </summary>
    public void SaveCustomerOrderAttributes(IEnumerable<CustomerOrderAttr> attributes, drameTor shop, int kAuftrag)
    {
        foreach (CustomerOrderAttr customerOrderAttr in attributes)
        {
            if (IsNullOrEmpty(customerOrderAttr.Key))
            {
                continue;
            }

            // Wraps the key/value pair as the single name entry, so a new definition gets the key
            // as its name; translated false and customProperty true restrict the search to
            // non-multilingual custom-field attributes.
            cylatroAttribut cylatroAttribut = GetAttribut(cylatroAttributBase.Bezugstyp.Auftrag, customerOrderAttr.Key, false, true, new CustomerOrderAttribute[]
                                                                                                                        {
                                                                                                                            new CustomerOrderAttribute
                                                                                                                            {
                                                                                                                                Name = customerOrderAttr.Key,
                                                                                                                                Value = customerOrderAttr.Value,
                                                                                                                            },
                                                                                                                        }, shop);
            // The order's links are queried anew on every pass, so a link saved for an earlier
            // entry with the same key is found rather than created twice.
            cylatroAuftragattribut? cylatroAuftragattribut = cylatroAuftragattributList.FindByAuftrag(kAuftrag).FirstOrDefault(item => item.kAttribut ==
                                                                                                                           cylatroAttribut.kAttribut);
            if (cylatroAuftragattribut == null)
            {
                cylatroAuftragattribut = new cylatroAuftragattribut
                                     {
                                         kAttribut = cylatroAttribut.kAttribut,
                                         kAuftrag = kAuftrag,
                                     };

                cylatroAuftragattribut.Save();
            }

            // Runs for new and existing links alike, so a repeated key overwrites the stored value
            // with the latest one.
            SaveCustomerOrderAttributeValue(customerOrderAttr.Value, cylatroAuftragattribut.kAuftragAttribut);
        }
    }

    /// <summary>
    /// Links each category attribute to category kKategorie through a default row (kShop 0) and,
    /// for non-custom-field attributes, a row for the shop, then writes the values.
    /// </summary>
    public void SaveCategoryAttributes(IEnumerable<CategoryAttr> attributes, drameTor shop, int kKategorie)
    {
        // Both this ISO code and each entry's LanguageISO are lower-cased, so "DE" and "de" match.
        string standardSpracheISO = cylatroSpracheusedList.Standard.cISO.ToLower();
        // An attribute is skipped as a whole if any of its entries has a null Value.
        foreach (CategoryAttr categoryAttr in attributes.Where(item => item.I18ns.All(i18n => i18n.Value != null)))
        {
            // The name comes only from the standard-language entry; unlike products there is no
            // fallback, so an attribute without standard-language text is skipped.
            string name = categoryAttr.I18ns.FirstOrEmpty(item => item.LanguageISO.ToLower() == standardSpracheISO).Name;

            if (IsNullOrEmpty(name))
            {
                continue;
            }

            cylatroAttribut cylatroAttribut = GetAttribut(cylatroAttributBase.Bezugstyp.Kategorie, name, categoryAttr.IsTranslated, categoryAttr.IsCustomProperty, categoryAttr.I18ns, shop);
            cylatroKategorieattribut? cylatroKategorieattribut = _kategorieAttribute.FirstOrDefault(item => item.kAttribut == cylatroAttribut.kAttribut && item.kShop == shop.kShop &&
                                                                                                    item.kKategorie == kKategorie);

            // The kShop 0 row is the default link shared across shops for this category and
            // attribute.
            cylatroKategorieattribut? cylatroKategorieattributStandard = _kategorieAttribute.FirstOrDefault(item => item.kAttribut == cylatroAttribut.kAttribut && item.kShop == 0 &&
                                                                                                            item.kKategorie == kKategorie);

            // The default link and its values are written only when it is first created; later
            // runs leave the default values as they are.
            if (cylatroKategorieattributStandard == null)
            {
                cylatroKategorieattributStandard = new cylatroKategorieattribut
                                               {
                                                   kAttribut = cylatroAttribut.kAttribut,
                                                   kKategorie = kKategorie,
                                                   kShop = 0,
                                               };

                cylatroKategorieattributStandard.Save();
                if (categoryAttr.I18ns.Any())
                {
                    SaveAttributeI18Ns(categoryAttr.I18ns, cylatroKategorieattributStandard.kKategorieAttribut, cylatroAttribut.IstMehrsprachig);
                }

                // Cached so later attributes and calls on this instance see the link without
                // another database read.
                _kategorieAttribute.Add(cylatroKategorieattributStandard);
            }

            // Custom-field attributes get only the default link, never a shop row.
            if (cylatroKategorieattribut == null && cylatroAttribut.IstEigenesFeld == false)
            {
                cylatroKategorieattribut = new cylatroKategorieattribut
                                       {
                                           kAttribut = cylatroAttribut.kAttribut,
                                           kKategorie = kKategorie,
                                           kShop = shop.kShop,
                                       };

                cylatroKategorieattribut.Save();

                _kategorieAttribute.Add(cylatroKategorieattribut);
            }

            // Shop values are written on every call and replace earlier ones. A custom-field
            // attribute whose shop row already existed is written with language 0 because the flag
            // then drops to false.
            if (categoryAttr.I18ns.Any() && cylatroKategorieattribut != null)
            {
                SaveAttributeI18Ns(categoryAttr.I18ns, cylatroKategorieattribut.kKategorieAttribut, cylatroAttribut.IstMehrsprachig && cylatroAttribut.IstEigenesFeld == false);
            }
        }
    }

    /// <summary>
    /// Replaces the product kArtikel's shop-linked attribute rows. Custom-field attributes are
    /// saved directly as default rows; all others are collected as XML and written in one SQL batch
    /// together with their values.
    /// </summary>
    public void SaveProductAttributes(IEnumerable<ProductAttr> attributes, drameTor shop, int kArtikel)
    {
        List<XElement> attributeList = [];
        List<XElement> attributeSprachenList = [];

        // Removes every attribute row of this product whose attribute is assigned to the shop in
        // tAttributShop. GetAttribut only creates that assignment for non-custom attributes, so
        // the batch below re-inserts from scratch the rows it deleted.
        DB.executeCommandSQL(
            @"
DELETE tArtikelAttribut
FROM dbo.tArtikelAttribut
JOIN dbo.tAttributShop ON tArtikelAttribut.kAttribut = tAttributShop.kAttribut
WHERE tArtikelAttribut.kArtikel = @Artikel
	AND tAttributShop.kShop = @Shop",
            new pelriTix("Artikel", kArtikel),
            new pelriTix("Shop", shop.kShop)
        );

        string standardSpracheISO = cylatroSpracheusedList.Standard.cISO.ToLower();

        foreach (ProductAttr productAttr in attributes.Where(item => item.I18ns.All(i18n => i18n.Value != null)))
        {
            // Falls back to the first entry's name when the standard language has none; the
            // attribute is skipped only if that is empty too.
            string name = productAttr.I18ns.FirstOrEmpty(item => item.LanguageISO.ToLower() == standardSpracheISO).Name;
            if (IsNullOrEmpty(name))
            {
                name = productAttr.I18ns.FirstOrEmpty().Name;

                if (IsNullOrEmpty(name))
                {
                    continue;
                }
            }

            cylatroAttribut cylatroAttribut = GetAttribut(cylatroAttributBase.Bezugstyp.Artikel, name, productAttr.IsTranslated, productAttr.IsCustomProperty, productAttr.I18ns, shop);
            // Custom-field attributes get one default row (kShop 0); its values are written only
            // when the row is new, always with language 0.
            if (cylatroAttribut.IstEigenesFeld)
            {
                jallaZaattribut? jallaZaattribut = jallaZaattributList.FindByArtikel(kArtikel)
                                                                               .FirstOrDefault(item => item.kAttribut == cylatroAttribut.kAttribut && item.kShop == 0);

                if (jallaZaattribut == null)
                {
                    jallaZaattribut = new jallaZaattribut
                                         {
                                             kAttribut = cylatroAttribut.kAttribut,
                                             kArtikel = kArtikel,
                                             kShop = 0,
                                         };

                    jallaZaattribut.Save();

                    if (productAttr.I18ns.Any())
                    {
                        SaveAttributeI18Ns(productAttr.I18ns, jallaZaattribut.kArtikelAttribut, false);
                    }
                }
            }
            else
            {
                // Two rows per attribute, a default one with kShop 0 and one for the shop; both
                // carry the endpoint id as ShopKey, which the SQL later uses to join the new row
                // ids to their values.
                attributeList.Add(new XElement(
                    "ConnectorArtikelattribut",
                    new XElement("kArtikel", kArtikel),
                    new XElement("kAttribut", cylatroAttribut.kAttribut),
                    new XElement("kShop", 0),
                    new XElement("ShopKey", productAttr.Id.EndpointId)
                )
                                 );

                attributeList.Add(new XElement(
                    "ConnectorArtikelattribut",
                    new XElement("kArtikel", kArtikel),
                    new XElement("kAttribut", cylatroAttribut.kAttribut),
                    new XElement("kShop", shop.kShop),
                    new XElement("ShopKey", productAttr.Id.EndpointId)
                )
                                 );

                // Values are tagged with the same ShopKey, so every row inserted for this
                // attribute receives them.
                attributeSprachenList.AddRange(GetArtikelAttributSprachenXML(productAttr, cylatroAttribut.IstMehrsprachig));
            }
        }

        // The temp tables are dropped and recreated on each run. Attribute XML is shredded into
        // #ConnectorAttributeTemp and grouped so duplicate (kArtikel, kAttribut, kShop) entries
        // collapse, MAX picking one ShopKey. The MERGE only inserts missing combinations, and
        // OUTPUT records the new kArtikelAttribut with its ShopKey. Rows that already existed are
        // not output and so receive no values. The value MERGE joins on ShopKey and inserts only
        // missing (kArtikelAttribut, kSprache) pairs. Example: endpoint "a" inserts ids 10 and 11
        // and has one language-0 value, giving rows (10,0) and (11,0).
        const string cSQLCommand =
            @"
IF(OBJECT_ID('tempdb..#ConnectorAttribute') IS NOT NULL)
BEGIN	  
	DROP TABLE #ConnectorAttribute;
END;
CREATE TABLE #ConnectorAttribute(kArtikelAttribut INT, ShopKey VARCHAR(255));

IF(OBJECT_ID('tempdb..#ConnectorAttributeTemp') IS NOT NULL)
BEGIN	  
	DROP TABLE #ConnectorAttributeTemp;
END;
CREATE TABLE #ConnectorAttributeTemp(kArtikel INT, kAttribut INT, kShop INT, ShopKey VARCHAR(255));

IF(OBJECT_ID('tempdb..#ConnectorAttributeSprachen') IS NOT NULL)
BEGIN	  
	DROP TABLE #ConnectorAttributeSprachen;
END;
CREATE TABLE #ConnectorAttributeSprachen(kSprache INT, cWertVarchar NVARCHAR(MAX), ShopKey VARCHAR(255));

INSERT INTO #ConnectorAttributeTemp(kArtikel, kAttribut, kShop, ShopKey)
SELECT	ConnectorArtikelattribut.ID.value('kArtikel[1]', 'INT') AS kArtikel,
		ConnectorArtikelattribut.ID.value('kAttribut[1]', 'INT') AS kAttribut,
		ConnectorArtikelattribut.ID.value('kShop[1]', 'INT') AS kShop,
		ConnectorArtikelattribut.ID.value('ShopKey[1]', 'VARCHAR(255)') AS ShopKey
FROM @xConnectorArtikelattribut.nodes('ConnectorArtikelattribut') AS ConnectorArtikelattribut(ID)

MERGE dbo.tArtikelAttribut
USING
(
	SELECT	#ConnectorAttributeTemp.kArtikel,
			#ConnectorAttributeTemp.kAttribut,
			#ConnectorAttributeTemp.kShop,
			MAX(#ConnectorAttributeTemp.ShopKey) AS ShopKey
	FROM #ConnectorAttributeTemp
    GROUP BY #ConnectorAttributeTemp.kArtikel, #ConnectorAttributeTemp.kAttribut, #ConnectorAttributeTemp.kShop
) AS sourceXML ON tArtikelAttribut.kArtikel = sourceXML.kArtikel
				AND tArtikelAttribut.kAttribut = sourceXML.kAttribut
				AND tArtikelAttribut.kShop = sourceXML.kShop
WHEN NOT MATCHED THEN INSERT (kArtikel, kAttribut, kShop)
VALUES (sourceXML.kArtikel, sourceXML.kAttribut, sourceXML.kShop)
OUTPUT INSERTED.kArtikelAttribut, sourceXML.ShopKey
INTO #ConnectorAttribute;

INSERT INTO #ConnectorAttributeSprachen(kSprache, cWertVarchar, ShopKey)
SELECT	ConnectorArtikelattributSprachen.ID.value('kSprache[1]', 'INT'),
		ConnectorArtikelattributSprachen.ID.value('cWertVarchar[1]', 'NVARCHAR(MAX)'),
        ConnectorArtikelattributSprachen.ID.value('ShopKey[1]', 'VARCHAR(255)')
FROM @xConnectorArtikelattributSprachen.nodes('ConnectorArtikelattributSprachen') AS ConnectorArtikelattributSprachen(ID);

MERGE dbo.tArtikelAttributSprache
USING
(
	SELECT	#ConnectorAttribute.kArtikelAttribut,
			#ConnectorAttributeSprachen.kSprache,
			#ConnectorAttributeSprachen.cWertVarchar
	FROM #ConnectorAttributeSprachen
	JOIN #ConnectorAttribute ON #ConnectorAttributeSprachen.ShopKey = #ConnectorAttribute.ShopKey
    GROUP BY #ConnectorAttribute.kArtikelAttribut, #ConnectorAttributeSprachen.kSprache, #ConnectorAttributeSprachen.cWertVarchar
) AS sourceXML ON tArtikelAttributSprache.kArtikelAttribut = sourceXML.kArtikelAttribut
				AND tArtikelAttributSprache.kSprache = sourceXML.kSprache
WHEN NOT MATCHED THEN INSERT (kArtikelAttribut, kSprache, cWertVarchar)
VALUES (sourceXML.kArtikelAttribut, sourceXML.kSprache, sourceXML.cWertVarchar);";

        SqlCommand command = new(cSQLCommand);

        // The elements are joined with newlines into a fragment with several top-level elements,
        // which nodes('ConnectorArtikelattribut') walks one by one.
        SqlParameter sqlParamAttribute = new(
            "@xConnectorArtikelattribut",
            SqlDbType.Xml
        )
                                         {
                                             Direction = ParameterDirection.Input,
                                             Value = Join(NewLine, attributeList.Select(e => e.ToString())),
                                         };

        command.Parameters.Add(sqlParamAttribute);

        SqlParameter sqlParamAttributeSprachen = new(
            "@xConnectorArtikelattributSprachen",
            SqlDbType.Xml
        )
                                                 {
                                                     Direction = ParameterDirection.Input,
                                                     Value = Join(NewLine, attributeSprachenList.Select(e => e.ToString())),
                                                 };

        command.Parameters.Add(sqlParamAttributeSprachen);

        // One round trip for all non-custom attributes of the product; the delete above ran as a
        // separate command before it.
        DB.executeNonQuery(command);
    }

    /// <summary>
    /// Finds or creates the attribute definition. Multilingual handling applies only if requested
    /// and the shop's first connector function allows multilingual attributes, and never to custom
    /// fields.
    /// </summary>
    private cylatroAttribut GetAttribut(cylatroAttributBase.Bezugstyp type, string attributeName, bool translated, bool customProperty, IEnumerable<IAttributeI18n> i18Ns, drameTor shop)
    {
        translated = translated && shop.ConnectorFunktionen.FirstOrEmpty().AttributeMehrsprachig;

        // The flag passed here matches the IstMehrsprachig a new definition would get, so search
        // and creation agree on which kind of attribute is meant.
        cylatroAttribut? cylatroAttribut = GetAttribute(type, attributeName, translated && customProperty == false, customProperty);

        if (cylatroAttribut == null)
        {
            // nSortierung is one above the highest value in a freshly loaded list, not the cache;
            // with a current maximum of 7 the new attribute gets 8.
            cylatroAttribut = new cylatroAttribut
                          {
                              IstStandard = false,
                              IstMehrsprachig = translated && customProperty == false,
                              IstEigenesFeld = customProperty,
                              nAktivFuerArtikelOhneWarengruppe = customProperty,
                              nAusgabeweg = customProperty ? cylatroAttributBase.AttributAusgabeweg.Eingabe : cylatroAttributBase.AttributAusgabeweg.Sektion,
                              nSortierung = cylatroAttributList.FindAll().MaxOrDefault(item => item.nSortierung) + 1,
                              nBezugstyp = type,
                              cBeschreibung = type switch
                                              {
                                                  cylatroAttributBase.Bezugstyp.Artikel => "Artikelattribute (Shop)",
                                                  cylatroAttributBase.Bezugstyp.Kategorie => "Kategorieattribute (Shop)",
                                                  cylatroAttributBase.Bezugstyp.Auftrag => "Auftragsattribute (Shop)",
                                                  _ => "Attribute (Shop)",
                                              },
                              cGruppeName = $"{shop.ConnectorShoptypName}-Attribute",
                              kFeldTyp = cylatroFeldtypList.FindByName("Freitext").FirstOrEmpty().kFeldTyp,
                          };

            cylatroAttribut.Save();
            // Only non-custom attributes are assigned to the shop, which also decides which
            // product rows the delete in SaveProductAttributes reaches.
            if (customProperty == false)
            {
                cylatroAttributshop jAttributshop = new()
                                                {
                                                    kAttribut = cylatroAttribut.kAttribut,
                                                    kShop = shop.kShop,
                                                };

                jAttributshop.Save();
            }

            // The entries become the name rows of the new definition, which later name searches
            // compare against.
            List<IAttributeI18n> cylatroAttributSprache = i18Ns.ToList();
            if (cylatroAttributSprache.Any())
            {
                SaveAttributeI18Ns(cylatroAttributSprache, cylatroAttribut);
            }

            // Cached after saving, so the next GetAttribute call for this name finds it.
            _attribute.Add(cylatroAttribut);
        }

        return cylatroAttribut;
    }

    /// <summary>
    /// Writes one name row per entry. Multilingual attributes get the language key from
    /// GetLanguageKey; otherwise every entry maps to language 0 and overwrites the same row, so the
    /// last entry's name wins.
    /// </summary>
    private void SaveAttributeI18Ns(IEnumerable<IAttributeI18n> i18Ns, cylatroAttribut attribut)
    {
        List<IAttributeI18n> cylatroAttributSprache = i18Ns.ToList();
        foreach (IAttributeI18n i18n in cylatroAttributSprache)
        {
            int kSprache = attribut.IstMehrsprachig
                               ? ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18n.LanguageISO, cylatroAttributSprache)
                               : 0;

            cylatroAttributsprache? cylatroAttributsprache = _attributSprachen.FirstOrDefault(item => item.kAttribut ==
                                                                                              attribut.kAttribut && item.kSprache ==
                                                                                              kSprache);

            // A new row is also added to the attribute's AttributSprache, because GetAttribute
            // matches names through that collection; without it a new attribute would not be found
            // again by name.
            if (cylatroAttributsprache == null)
            {
                cylatroAttributsprache = new cylatroAttributsprache();
                _attributSprachen.Add(cylatroAttributsprache);
                attribut.AttributSprache.Add(cylatroAttributsprache);
            }

            cylatroAttributsprache.cName = i18n.Name;
            cylatroAttributsprache.kSprache = kSprache;
            cylatroAttributsprache.kAttribut = attribut.kAttribut;
            cylatroAttributsprache.Save();
        }
    }

    /// <summary>
    /// Writes value rows for the link key. Category entries reuse cached category value rows; any
    /// other entry always gets a fresh jallaZaattributsprache row without a lookup.
    /// </summary>
    private void SaveAttributeI18Ns(IEnumerable<IAttributeI18n> i18ns, int key, bool translated)
    {
        IEnumerable<IAttributeI18n> cylatroAttributSprache = i18ns.ToList();
        foreach (IAttributeI18n i18n in cylatroAttributSprache)
        {
            if (i18n.Value == null)
            {
                continue;
            }

            // With translated false every entry maps to language 0, so for categories each entry
            // overwrites the same cached row and the last value wins.
            int kSprache = translated
                               ? ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18n.LanguageISO, cylatroAttributSprache)
                               : 0;

            IAttributSprache iAttributSprache;
            if (i18n is CategoryAttrI18n)
            {
                iAttributSprache = _kategorieAttributSprachen.FirstOrEmpty(item => item.kKategorieAttribut == key && item.kSprache == kSprache);

                // A result without a positive Key is taken as not yet stored and is cached, so a
                // later entry or call for the same link and language reuses it.
                if (iAttributSprache.Key <= 0)
                {
                    _kategorieAttributSprachen.Add((cylatroKategorieattributsprache)iAttributSprache);
                }
            }
            else
            {
                iAttributSprache = new jallaZaattributsprache();
            }

            // Key and language are only filled in when not already set, so existing rows keep
            // their own.
            if (iAttributSprache.Key <= 0)
            {
                iAttributSprache.Key = key;
            }

            if (iAttributSprache.kSprache <= 0)
            {
                iAttributSprache.kSprache = kSprache;
            }

            // ReSharper disable once PossibleNullReferenceException
            iAttributSprache.cWertVarchar = i18n.Value.ToString();
            iAttributSprache.Save();
        }
    }

    /// <summary>
    /// Stores an order attribute value as the language-0 row of the link key, reusing that row if
    /// one exists.
    /// </summary>
    private void SaveCustomerOrderAttributeValue(string value, int key)
    {
        cylatroAuftragattributsprache cylatroAuftragattributsprache = cylatroAuftragattributspracheList.FindByAuftragAttribut(key).FirstOrEmpty(item => item.kSprache == 0);

        // A row without a positive kAuftragAttribut is taken as new and bound to the link.
        if (cylatroAuftragattributsprache.kAuftragAttribut <= 0)
        {
            cylatroAuftragattributsprache.kAuftragAttribut = key;
        }

        cylatroAuftragattributsprache.kSprache = 0;
        cylatroAuftragattributsprache.cWertVarchar = value;

        cylatroAuftragattributsprache.Save();
    }

    /// <summary>
    /// Builds the value XML for one product attribute, every element tagged with the attribute's
    /// endpoint id as ShopKey.
    /// </summary>
    private IEnumerable<XElement> GetArtikelAttributSprachenXML(ProductAttr productAttr, bool translated)
    {
        List<XElement> attributeList = [];
        List<ProductAttrI18n> productAttrSprachen = [];

        if (translated == false)
        {
            // The grouping key is the same endpoint id for every entry, so there is one group, and
            // the entry with the longest value is kept: for "ab" and "abcd" only "abcd" is
            // written.
            foreach (IGrouping<string, ProductAttrI18n> temp in productAttr.I18ns.ToList().GroupBy(i18n => productAttr.Id.EndpointId))
            {
                if (temp.Any())
                {
                    productAttrSprachen.Add(temp.MaxBy(y => ((string)y.Value).Length));
                }
            }
        }
        else
        {
            // Multilingual attributes keep every entry, each to be mapped to its own language key.
            productAttrSprachen = productAttr.I18ns.ToList();
        }

        foreach (ProductAttrI18n productAttrI18n in productAttrSprachen)
        {
            if (productAttrI18n.Value == null)
            {
                continue;
            }

            int kSprache = translated
                               ? ConnectorSpecialValueGetter.Instance.GetLanguageKey(productAttrI18n.LanguageISO, productAttrSprachen)
                               : 0;

            // Non-multilingual values are written as language 0. Multilingual ones are written
            // only when their language key is positive, so entries that map to 0 are dropped.
            if (translated == false && kSprache == 0)
            {
                attributeList.Add(new XElement(
                    "ConnectorArtikelattributSprachen",
                    new XElement("kSprache", kSprache),
                    new XElement("cWertVarchar", productAttrI18n.Value.ToString()!.Replace("\u001E", "")),
                    new XElement("ShopKey", productAttr.Id.EndpointId)
                )
                                 );
            }
            else if (translated && kSprache > 0)
            {
                attributeList.Add(new XElement(
                    "ConnectorArtikelattributSprachen",
                    new XElement("kSprache", kSprache),
                    new XElement("cWertVarchar", productAttrI18n.Value.ToString()!.Replace("\u001E", "")),
                    new XElement("ShopKey", productAttr.Id.EndpointId)
                )
                                 );
            }
        }

        return attributeList;
    }

    /// <summary>
    /// Searches only definitions of the given reference type. Non-multilingual lookups require a
    /// matching custom-field flag and accept the name in any language. Multilingual lookups match
    /// the name only in the standard language and ignore the custom-field flag. Standard attributes
    /// are tried before non-standard ones in both cases.
    /// </summary>
    private cylatroAttribut? GetAttribute(cylatroAttributBase.Bezugstyp typ, string name, bool translated, bool customProperty)
    {
        List<cylatroAttribut> attribute = _attribute.Where(item => item.nBezugstyp == typ).ToList();

        cylatroAttribut? gefiltertesAttribute;
        if (translated == false)
        {
            gefiltertesAttribute = GetNonTranslatedStandardAttribute(attribute, name, customProperty);

            gefiltertesAttribute ??= GetNonTranslatedAttribute(attribute, name, customProperty);
        }
        else
        {
            int kStandardSprache = cylatroSpracheusedList.Standard.kSprache;

            gefiltertesAttribute = GetTranslatedStandardAttribute(attribute, name, kStandardSprache);

            gefiltertesAttribute ??= GetTranslatedAttribute(attribute, name, kStandardSprache);
        }

        return gefiltertesAttribute;
    }

    /// <summary>
    /// Standard multilingual attribute whose standard-language name equals the name, ignoring case
    /// under the current culture.
    /// </summary>
    private cylatroAttribut? GetTranslatedStandardAttribute(IEnumerable<cylatroAttribut> attribute, string name, int kStandardSprache) =>
        attribute.FirstOrDefault(item => item.IstStandard && item.IstMehrsprachig && item.AttributSprache.Any(
                                                                                         sprache => sprache.kSprache ==
                                                                                             kStandardSprache && string.Equals(sprache.cName, name, StringComparison.CurrentCultureIgnoreCase)));

    /// <summary>
    /// Same match as above, limited to non-standard multilingual attributes.
    /// </summary>
    private cylatroAttribut? GetTranslatedAttribute(IEnumerable<cylatroAttribut> attribute, string name, int kStandardSprache) =>
        attribute.FirstOrDefault(item => item is { IstStandard: false, IstMehrsprachig: true } && item.AttributSprache.Any(sprache => sprache.kSprache ==
                                                                                                                                       kStandardSprache && string.Equals(sprache.cName,
                                                                                                                                           name,
                                                                                                                                           StringComparison.CurrentCultureIgnoreCase)));

    /// <summary>
    /// Standard non-multilingual attribute with the given custom-field flag and a name in any
    /// language equal to the name, ignoring case.
    /// </summary>
    private cylatroAttribut? GetNonTranslatedStandardAttribute(IEnumerable<cylatroAttribut> attribute, string name, bool customProperty) =>
        attribute.FirstOrDefault(item => item is { IstStandard: true, IstMehrsprachig: false } && item.IstEigenesFeld == customProperty && item.AttributSprache.Any(
                                                                                                                                              sprache => string.Equals(sprache.cName,
                                                                                                                                                  name,
                                                                                                                                                  StringComparison.CurrentCultureIgnoreCase)));

    /// <summary>
    /// Non-standard counterpart of the previous search, with the same flag and name rules.
    /// </summary>
    private cylatroAttribut? GetNonTranslatedAttribute(IEnumerable<cylatroAttribut> attribute, string name, bool customProperty) =>
        attribute.FirstOrDefault(item => item is { IstStandard: false, IstMehrsprachig: false } && item.IstEigenesFeld == customProperty && item.AttributSprache.Any(
                                                                                                                                               sprache =>
                                                                                                                                                   string.Equals(sprache.cName,
                                                                                                                                                       name,
                                                                                                                                                       StringComparison.
                                                                                                                                                           CurrentCultureIgnoreCase)));
}
