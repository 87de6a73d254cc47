/*
 * Stores pictures received from a shop connector and links each one to its owner: a product,
 * category, manufacturer, characteristic or characteristic value. Save can first remove this
 * shop's product picture links. It then downloads each image that has no host id yet, builds a
 * Bild from the bytes and stores it if needed. SaveForType then adds a link row for the current
 * shop, and Save reports that row's id in the returned AckData. Four link tables are loaded once
 * and kept in memory. Every insert or delete here updates them, so later duplicate checks and sort
 * numbers in the same run see earlier changes. Manufacturer links are read from the database each
 * time instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Bilder;
using lanvaFen.Image;
using CYLATRO.Shared.Extensions;
using IBild = prireTec.classes.Models.Bilder.IBild;
using Image = prireTec.classes.ConnectorClasses.AdditionalClasses.Image;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;

public class ImageSaver : EntitySaver
{
    /// <summary>
    /// Loaded in full when the saver is constructed. These lists serve every duplicate lookup and
    /// nNr calculation in this class, so every row inserted or removed here is mirrored into them.
    /// </summary>
    private readonly jallaZabildplattformList _artikelbilder = jallaZabildplattformList.FindAll();
    private readonly cylatroKategoriebildplattformList _kategoriebilder = cylatroKategoriebildplattformList.FindAll();

    private readonly cylatroMerkmalbildplattformList _merkmalbilder = cylatroMerkmalbildplattformList.FindAll();

    private readonly cylatroMerkmalwertbildplattformList _merkmalwertbilder = cylatroMerkmalwertbildplattformList.FindAll();

    /// <summary>
    /// Returns one acknowledgement per newly linked image, pairing the new link row id with the
    /// image's endpoint id under EntityType.Media. Images that are skipped get only a warning;
    /// exceptions is only initialised to an empty list.
    /// </summary>
    public AckData Save(List<Image> images, out List<Exception> exceptions)
    {
        var result = new AckData();
        exceptions = new List<Exception>();

        // Deleting only runs when the shop's first configuration entry has
        // nBilderBeiImportLoeschen set.
        if (_shop.Konfiguration.FirstOrEmpty().nBilderBeiImportLoeschen)
        {
            // Only product images are considered here. Distinct ensures each product's old links
            // are deleted once before any of its new images are linked below.
            var artikelsWithImages = images
                .Where(item => item.EntityType == EntityType.ProductImage)
                .Select(item => item.ForeignKey.HostId)
                .Distinct();

            foreach (var artikelId in artikelsWithImages)
            {
                // This reads the database rather than the cache and keeps only rows of the current
                // shop, so rows of other shops stay untouched, including the kShop 0 standard
                // rows.
                var artikelImages = jallaZabildplattformList.FindByArtikel(artikelId)
                    .Where(item => item.kShop == _shop.kShop);
                foreach (var artikelImage in artikelImages)
                {
                    var image = new Artikelbild(artikelImage);
                    image.Delete();
                    // Dropping the row from the cache stops SaveProductImage from treating a
                    // deleted link as a duplicate, and keeps deleted rows out of its nNr
                    // calculation.
                    _artikelbilder.Remove(_artikelbilder.FirstOrDefault(item =>
                        item.kArtikelbildPlattform == artikelImage.kArtikelbildPlattform));
                }
            }
        }

        // Only images without a host id are processed. They are taken in ascending Sort order, so
        // lower requested positions claim their nNr first: sorts 3, 1, 2 are handled as 1, 2, 3.
        var imagesWithoutId = images.Where(item => item.Id.HostId == 0).OrderBy(item => item.Sort);
        foreach (var image in imagesWithoutId)
        {
            // exception keeps the message of a failed URL download so it can be appended to the
            // fallback's error description at the end.
            var exception = "";
            var imageDescription = "";
            byte[] bytes;
            try
            {
                // If this call throws, GetImageDataFromSource is tried instead. Its out
                // description decides the branch below: an empty description means the bytes are
                // used, otherwise a loading error is reported. A successful URL download leaves
                // the description empty.
                bytes = ImageHelper.GetImageDataFromURL(image.RemoteUrl, true);
            }
            catch (Exception e)
            {
                exception = e.Message;
                bytes = ImageHelper.GetImageDataFromSource(image.RemoteUrl, out imageDescription, false);
            }
            if (string.IsNullOrEmpty(imageDescription))
            {
                // Only images whose owner has a positive host id are stored. Otherwise a warning
                // is written, naming the owner when GetElementName can resolve one.
                if (image.ForeignKey.HostId > 0)
                {
                    // Null or empty data is skipped without a warning.
                    if (bytes != null && bytes.Any())
                    {
                        Bild dBImage;
                        try
                        {
                            // If the Bild constructor throws, an ExternalException is reported as
                            // an invalid image and any other exception as an undefined one. In
                            // both cases the loop moves to the next image and nothing is stored
                            // for it.
                            dBImage = new Bild(bytes, image.Filename);
                        }
                        catch (System.Runtime.InteropServices.ExternalException e)
                        {
                            Warn($"Invalid Image ({image.GetImageType()}-Bild): {e.Message} ");
                            continue;
                        }
                        catch (Exception e)
                        {
                            Warn($"Undefined Image ({image.GetImageType()}-Bild): {e.Message} ");
                            continue;
                        }

                        // The picture must be stored before linking, because every link row
                        // written below takes InterneBildNummer as its kBild.
                        if (dBImage.InterneBildNummer <= 0)
                            dBImage.Save();

                        if (image.Id.HostId == 0)
                        {
                            // SaveForType returns the id of the link row, new or reused. It
                            // returns 0 for a relation type it does not handle, and that 0 is
                            // still acknowledged.
                            var hostId = SaveForType(dBImage, image);
                            result.Add(EntityType.Media, hostId, image.Id.EndpointId);
                        }

                        if (image.Id.HostId > 0)
                        {
                            // Points the existing link row given by the image's host id at this
                            // picture.
                            UpdateForType(dBImage, image);
                        }

                        // Raised once per stored image, with null sender and arguments.
                        OnEntitySaved.Invoke(null, null);
                    }
                }
                else
                {
                    var elementName = GetElementName(image);
                    if (string.IsNullOrEmpty(elementName))
                    {
                        Warn($"Image '{image.Id.EndpointId}' - Empty foreign key ({image.GetImageType()}-Bild ohne Besitzer)");
                    }
                    else
                    {
                        Warn($"Image '{image.Id.EndpointId}' - Empty foreign key ({image.GetImageType()}-Bild von '{elementName}' ohne Zuweisung)");
                    }
                }
            }
            else
            {
                // The fallback's description and the URL download's exception message are reported
                // together, on separate lines.
                imageDescription += Environment.NewLine + exception;
                var elementName = GetElementName(image);
                if (string.IsNullOrEmpty(elementName))
                {
                    Warn($"Image '{image.Id.EndpointId}' - Fehler beim Laden des {image.GetImageType()}-Bildes: {imageDescription}");
                }
                else
                {
                    Warn($"Image '{image.Id.EndpointId}' - Fehler beim Laden des {image.GetImageType()}-Bildes von '{elementName}': {imageDescription}");
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Builds an owner label for warning texts: the name for categories, manufacturers and
    /// characteristics, and the article number for products. Returns an empty string when the
    /// foreign key is missing or not positive, and for any other relation type, such as
    /// SpecificsWithValue.
    /// </summary>
    private string GetElementName(Image image)
    {
        var elementName = "";
        if (image.ForeignKey != null && image.ForeignKey.HostId > 0)
        {
            switch (image.RelationType)
            {
                case ImageRelationType.Category:
                    elementName = new cylatroKategorie(image.ForeignKey.HostId).cName;
                    break;

                case ImageRelationType.Manufacturer:
                    elementName = new cylatroHersteller(image.ForeignKey.HostId).cName;
                    break;

                case ImageRelationType.Product:
                    elementName = new jallaZa(image.ForeignKey.HostId).cArtNr;
                    break;

                case ImageRelationType.Specifics:
                    elementName = new cylatroMerkmal(image.ForeignKey.HostId).cName;
                    break;
            }
        }

        return elementName;
    }

    /// <summary>
    /// Dispatches on the relation type and returns the shop link row id. For categories, products,
    /// characteristics and characteristic values it also ensures a kShop 0, kPlattform 1 standard
    /// row for the same picture and owner. Manufacturers get no standard row.
    /// </summary>
    private int SaveForType(IBild bild, Image image)
    {
        var imageId = 0;
        switch (image.RelationType)
        {
            case ImageRelationType.Category:
                imageId = SaveCategoryImage(bild, image);
                CheckCategoryStandardImage(bild.InterneBildNummer, image.ForeignKey.HostId);
                break;

            case ImageRelationType.Product:
                imageId = SaveProductImage(bild, image);
                CheckProductStandardImage(bild.InterneBildNummer, image.ForeignKey.HostId);
                break;

            case ImageRelationType.Manufacturer:
                imageId = SaveManufacturerImage(bild, image);
                break;

            case ImageRelationType.Specifics:
                imageId = SaveSpecificImage(bild, image);
                CheckSpecificStandardImage(bild.InterneBildNummer, image.ForeignKey.HostId);
                break;

            case ImageRelationType.SpecificsWithValue:
                imageId = SaveSpecificValueImage(bild, image);
                CheckSpecificValueStandardImage(bild.InterneBildNummer, image.ForeignKey.HostId);
                break;
        }

        return imageId;
    }

    /// <summary>
    /// Dispatches to the matching Update method using the image's host id as the link row id. Each
    /// of those methods falls back to creating a new row when that id does not load.
    /// </summary>
    private void UpdateForType(IBild bild, Image image)
    {
        switch (image.RelationType)
        {
            case ImageRelationType.Category:
                UpdateCategoryImage(bild, image.Id.HostId, image);
                break;

            case ImageRelationType.Product:
                UpdateProductImage(bild, image.Id.HostId, image);
                break;

            case ImageRelationType.Manufacturer:
                UpdateManufacturerImage(bild, image.Id.HostId, image);
                break;

            case ImageRelationType.Specifics:
                UpdateSpecificImage(bild, image.Id.HostId, image);
                break;

            case ImageRelationType.SpecificsWithValue:
                UpdateSpecificValueImage(bild, image.Id.HostId, image);
                break;
        }
    }

    /// <summary>
    /// Reuses an existing row with the same category, picture and shop, so repeated calls do not
    /// add duplicates. A new row gets nNr one above the highest nNr of this category in this shop:
    /// existing 1 and 3 give 4.
    /// </summary>
    private int SaveCategoryImage(IBild bild, Image image)
    {
        var kategorieId = image.ForeignKey.HostId;
        var kKategoriebildPlattform = _kategoriebilder.FirstOrDefault(item =>
            item.kKategorie == kategorieId && item.kBild == bild.InterneBildNummer && item.kShop == _shop.kShop);
        if (kKategoriebildPlattform == null)
        {
            kKategoriebildPlattform = new cylatroKategoriebildplattform
            {
                kBild = bild.InterneBildNummer,
                kShop = _shop.kShop,
                kPlattform = 2,
                kKategorie = kategorieId,
                nSync = false,
                nNr = _kategoriebilder
                    .Where(item => item.kKategorie == kategorieId && item.kShop == _shop.kShop)
                    .MaxOrDefault(item => item.nNr) + 1
            };
            // insertInDB returns the new key. Storing it before caching means both the returned id
            // and later cache lookups see it.
            kKategoriebildPlattform.kKategoriebildPlattform = kKategoriebildPlattform.insertInDB();
            _kategoriebilder.Add(kKategoriebildPlattform);
        }

        return kKategoriebildPlattform.kKategoriebildPlattform;
    }

    /// <summary>
    /// Reuses an existing row with the same product, picture and shop. Alt texts are written only
    /// when a new row is inserted.
    /// </summary>
    private int SaveProductImage(IBild bild, Image image)
    {
        var kArtikel = image.ForeignKey.HostId;

        var kArtikelbildPlattform = _artikelbilder.FirstOrDefault(item =>
            item.kArtikel == kArtikel && item.kBild == bild.InterneBildNummer && item.kShop == _shop.kShop);
        if (kArtikelbildPlattform == null)
        {
            kArtikelbildPlattform = new jallaZabildplattform
            {
                kBild = bild.InterneBildNummer,
                kShop = _shop.kShop,
                kPlattform = 2,
                kArtikel = kArtikel,
                Sync = false,
                cBildname = image.Name
            };

            // A Sort of 0 is treated as position 1, and the image itself is changed to match.
            if (image.Sort == 0)
                image.Sort = 1;

            // The requested position is used if no link of this product in this shop holds it.
            // Otherwise the row gets the highest nNr plus one, raised further while that number is
            // taken. Example: existing 1, 2 and 5 with request 2 gives 6, while request 3 gives 3.
            if (_artikelbilder.Where(item => item.kArtikel == kArtikel && item.kShop == _shop.kShop)
                .Any(artikelbild => artikelbild.nNr == image.Sort))
            {
                var sort = _artikelbilder
                               .Where(item => item.kArtikel == kArtikel && item.kShop == _shop.kShop)
                               .MaxOrDefault(item => item.nNr)
                           + 1;

                while (_artikelbilder.Where(item => item.kArtikel == kArtikel && item.kShop == _shop.kShop)
                    .Any(artikelbild => artikelbild.nNr == sort))
                    sort = sort + 1;

                kArtikelbildPlattform.nNr = sort;
            }
            else
            {
                kArtikelbildPlattform.nNr = image.Sort;
            }

            // The key returned by the insert is needed both for caching and as the owner of the
            // alt text rows below.
            kArtikelbildPlattform.kArtikelbildPlattform = kArtikelbildPlattform.insertInDB();
            _artikelbilder.Add(kArtikelbildPlattform);

            foreach (var i18N in image.I18ns)
            {
                // Each translation is mapped from its ISO code to a language key. A key of 0 or
                // less produces a warning instead of an alt text.
                var kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18N.LanguageISO, image.I18ns);
                if (kSprache > 0)
                {
                    // Takes the existing alt text row of this language for the link, or the empty
                    // one FirstOrEmpty supplies when none exists, then fills and saves it.
                    var alternativText = jallaZabildplattformseoList.FindByArtikelbildPlattform(kArtikelbildPlattform.kArtikelbildPlattform)
                        .FirstOrEmpty(item => item.kSprache == kSprache);
                    alternativText.cAlternativtext = i18N.AltText;
                    alternativText.kSprache = kSprache;
                    alternativText.kArtikelbildPlattform = kArtikelbildPlattform.kArtikelbildPlattform;
                    alternativText.Save();
                }
                else
                {
                    Warn($"ImageSaver: Keine Sprache für ISO-Code {i18N.LanguageISO} zu Bild {image.Id?.EndpointId} gefunden.");
                }
            }
        }
        else if (image.Id.HostId == kArtikelbildPlattform.kArtikelbildPlattform)
        {
            // Reached when the row already existed and carries the image's own host id. An
            // existing row with any other id is returned without a message.
            Warn($"Der Shop hat unerwartet ein Bild zum Artikel '{kArtikelbildPlattform.Artikel.cArtNr}' nochmals gesendet. Das Bild wird übersprungen.");
        }

        return kArtikelbildPlattform.kArtikelbildPlattform;
    }

    /// <summary>
    /// Manufacturer links are looked up in the database on every call, with no cache. An existing
    /// row for the same picture and shop is handed to UpdateManufacturerImage by its own id.
    /// </summary>
    private int SaveManufacturerImage(IBild bild, Image image)
    {
        var herstellerId = image.ForeignKey.HostId;
        var kHerstellerBildPlattform = cylatroHerstellerbildplattformList.FindByHersteller(herstellerId)
            .FirstOrDefault(item => item.kBild == bild.InterneBildNummer && item.kShop == _shop.kShop);

        if (kHerstellerBildPlattform == null)
        {
            kHerstellerBildPlattform = new cylatroHerstellerbildplattform
            {
                kBild = bild.InterneBildNummer,
                kShop = _shop.kShop,
                kPlattform = 2,
                kHersteller = herstellerId,
                Upload = false
            };

            // The key returned by insertInDB becomes the row id this method returns.
            kHerstellerBildPlattform.kHerstellerBildPlattform = kHerstellerBildPlattform.insertInDB();
        }
        else
        {
            UpdateManufacturerImage(bild, kHerstellerBildPlattform.kHerstellerBildPlattform, image);
        }

        return kHerstellerBildPlattform.kHerstellerBildPlattform;
    }

    /// <summary>
    /// Works like SaveSpecificValueImage but is keyed by characteristic. Rows are written with Save
    /// rather than insertInDB, and the id returned is kMerkmalBildPlattform as it stands after
    /// Save.
    /// </summary>
    private int SaveSpecificImage(IBild bild, Image image)
    {
        var kMerkmal = image.ForeignKey.HostId;

        var kMerkmalBildPlattform = _merkmalbilder.Where(item => item.kMerkmal == kMerkmal)
            .FirstOrDefault(item => item.kBild == bild.InterneBildNummer && item.kShop == _shop.kShop);
        if (kMerkmalBildPlattform == null)
        {
            kMerkmalBildPlattform = new cylatroMerkmalbildplattform
            {
                kBild = bild.InterneBildNummer,
                kShop = _shop.kShop,
                kPlattform = 2,
                kMerkmal = kMerkmal,
                Upload = false
            };

            kMerkmalBildPlattform.Save();
            _merkmalbilder.Add(kMerkmalBildPlattform);
        }
        else
        {
            // UpdateSpecificImage only calls back into this method when the given id fails to
            // load, and here the id comes from a row just found.
            UpdateSpecificImage(bild, kMerkmalBildPlattform.kMerkmalBildPlattform, image);
        }

        return kMerkmalBildPlattform.kMerkmalBildPlattform;
    }

    /// <summary>
    /// Finds or creates the shop link for a characteristic value and picture. A new row is cached
    /// so later images in the same run reuse it.
    /// </summary>
    private int SaveSpecificValueImage(IBild bild, Image image)
    {
        var kMerkmalwert = image.ForeignKey.HostId;

        var kMerkmalwertBildPlattform = _merkmalwertbilder.Where(item => item.kMerkmalwert == kMerkmalwert)
            .FirstOrDefault(item => item.kBild == bild.InterneBildNummer && item.kShop == _shop.kShop);
        if (kMerkmalwertBildPlattform == null)
        {
            kMerkmalwertBildPlattform = new cylatroMerkmalwertbildplattform
            {
                kBild = bild.InterneBildNummer,
                kShop = _shop.kShop,
                kPlattform = 2,
                kMerkmalwert = kMerkmalwert,
                Upload = false
            };

            kMerkmalwertBildPlattform.Save();
            _merkmalwertbilder.Add(kMerkmalwertBildPlattform);
        }
        else
        {
            UpdateSpecificValueImage(bild, kMerkmalwertBildPlattform.kMerkmalwertBildPlattform, image);
        }

        return kMerkmalwertBildPlattform.kMerkmalwertBildPlattform;
    }

    /// <summary>
    /// Loads the link row by id, and a positive key means it was found. The standard row check uses
    /// the category stored in that row, not the image's foreign key. If the row is not found, a new
    /// link is created instead.
    /// </summary>
    private void UpdateCategoryImage(IBild bild, int kBildPlattform, Image image)
    {
        var kategoriebild = new cylatroKategoriebildplattform(kBildPlattform);
        if (kategoriebild.kKategoriebildPlattform > 0)
        {
            kategoriebild.kBild = bild.InterneBildNummer;
            kategoriebild.Save();
            CheckCategoryStandardImage(bild.InterneBildNummer, kategoriebild.kKategorie);
        }
        else
            SaveCategoryImage(bild, image);
    }

    /// <summary>
    /// Loads the link row by id and rewrites its picture. The standard row is checked against the
    /// product stored in the loaded row. If the id does not load, the image is linked as a new
    /// product picture instead.
    /// </summary>
    private void UpdateProductImage(IBild bild, int kBildPlattform, Image image)
    {
        var artikelbild = new jallaZabildplattform(kBildPlattform);
        if (artikelbild.kArtikelbildPlattform > 0)
        {
            artikelbild.kBild = bild.InterneBildNummer;
            artikelbild.Save();
            CheckProductStandardImage(bild.InterneBildNummer, artikelbild.kArtikel);
        }
        else
            SaveProductImage(bild, image);
    }

    /// <summary>
    /// Unlike the other Update methods, this one writes with updateInDB and ensures no standard
    /// row.
    /// </summary>
    private void UpdateManufacturerImage(IBild bild, int kBildPlattform, Image image)
    {
        var herstellerBild = new cylatroHerstellerbildplattform(kBildPlattform);
        if (herstellerBild.kHerstellerBildPlattform > 0)
        {
            herstellerBild.kBild = bild.InterneBildNummer;
            herstellerBild.updateInDB();
        }
        else
            SaveManufacturerImage(bild, image);
    }

    /// <summary>
    /// Rewrites the picture of a characteristic link found by id and ensures its standard row. If
    /// the id does not load, a new link is created.
    /// </summary>
    private void UpdateSpecificImage(IBild bild, int kBildPlattform, Image image)
    {
        var merkmalBild = new cylatroMerkmalbildplattform(kBildPlattform);
        if (merkmalBild.kMerkmalBildPlattform > 0)
        {
            merkmalBild.kBild = bild.InterneBildNummer;
            merkmalBild.Save();
            CheckSpecificStandardImage(bild.InterneBildNummer, merkmalBild.kMerkmal);
        }
        else
            SaveSpecificImage(bild, image);
    }

    /// <summary>
    /// The characteristic value used for the standard row check is taken from the loaded row.
    /// </summary>
    private void UpdateSpecificValueImage(IBild bild, int kBildPlattform, Image image)
    {
        var merkmalwertBild = new cylatroMerkmalwertbildplattform(kBildPlattform);
        if (merkmalwertBild.kMerkmalwertBildPlattform > 0)
        {
            merkmalwertBild.kBild = bild.InterneBildNummer;
            merkmalwertBild.Save();
            CheckSpecificValueStandardImage(bild.InterneBildNummer, merkmalwertBild.kMerkmalwert);
        }
        else
            SaveSpecificValueImage(bild, image);
    }

    /// <summary>
    /// Adds a kShop 0, kPlattform 1 row for this category and picture if the cache has none. Its
    /// nNr is one above the highest nNr among this category's standard rows: existing 1 and 2 give
    /// 3.
    /// </summary>
    private void CheckCategoryStandardImage(int kBild, int kKategorie)
    {
        if (!_kategoriebilder.Any(item => item.kKategorie == kKategorie && item.kBild == kBild && item.kShop == 0 && item.kPlattform == 1))
        {
            var newKategoriebild = new cylatroKategoriebildplattform
            {
                kBild = kBild,
                kKategorie = kKategorie,
                kPlattform = 1,
                kShop = 0,
                nNr = _kategoriebilder.Where(item => item.kKategorie == kKategorie && item.kShop == 0 && item.kPlattform == 1)
                    .MaxOrDefault(item => item.nNr) + 1,
                nInet = 0
            };

            newKategoriebild.Save();
            _kategoriebilder.Add(newKategoriebild);
        }
    }

    /// <summary>
    /// Same as the category check, for product standard rows. The new row is cached, so a second
    /// image of the same product in this run gets the next nNr.
    /// </summary>
    private void CheckProductStandardImage(int kBild, int kArtikel)
    {
        if (!_artikelbilder.Any(item => item.kArtikel == kArtikel && item.kBild == kBild && item.kShop == 0 && item.kPlattform == 1))
        {
            var newArtikelbild = new jallaZabildplattform
            {
                kBild = kBild,
                kArtikel = kArtikel,
                kPlattform = 1,
                kShop = 0,
                nNr = _artikelbilder.Where(item => item.kArtikel == kArtikel && item.kShop == 0 && item.kPlattform == 1)
                    .MaxOrDefault(item => item.nNr) + 1,
                nInet = 0
            };

            newArtikelbild.Save();
            _artikelbilder.Add(newArtikelbild);
        }
    }

    /// <summary>
    /// Ensures a standard row for the characteristic and picture. Unlike the category and product
    /// checks, no nNr is set here.
    /// </summary>
    private void CheckSpecificStandardImage(int kBild, int kMerkmal)
    {
        if (!_merkmalbilder.Any(item => item.kMerkmal == kMerkmal && item.kBild == kBild && item.kShop == 0 && item.kPlattform == 1))
        {
            var newMerkmalbild = new cylatroMerkmalbildplattform
            {
                kBild = kBild,
                kMerkmal = kMerkmal,
                kPlattform = 1,
                kShop = 0,
                nInet = 0
            };

            newMerkmalbild.Save();
            _merkmalbilder.Add(newMerkmalbild);
        }
    }

    /// <summary>
    /// Ensures a kShop 0, kPlattform 1 row for the characteristic value and picture, without an
    /// nNr. The row is cached so repeated images add it only once.
    /// </summary>
    private void CheckSpecificValueStandardImage(int kBild, int kMerkmalwert)
    {
        if (!_merkmalwertbilder.Any(item => item.kMerkmalwert == kMerkmalwert && item.kBild == kBild && item.kShop == 0 && item.kPlattform == 1))
        {
            var newMerkmalwertbild = new cylatroMerkmalwertbildplattform
            {
                kBild = kBild,
                kMerkmalwert = kMerkmalwert,
                kPlattform = 1,
                kShop = 0,
                nInet = 0
            };

            newMerkmalwertbild.Save();
            _merkmalwertbilder.Add(newMerkmalwertbild);
        }
    }
}
