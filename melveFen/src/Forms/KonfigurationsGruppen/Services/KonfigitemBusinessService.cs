/*
 * Loads, saves and validates one configuration item by delegating to five injected services.
 * LoadKonfigitem reads a record through the data service and copies its fields into a
 * KonfigitemData. SaveKonfigitem writes the fields back and stores the record. It then rebuilds
 * the item's language texts, its prices and the group's shop links, each by deleting the old
 * entries and adding the new ones. The data service keeps the current record between calls, so
 * values are read only after LoadKonfigitem and saved only after the Set calls.
 */
using melveFen.Classes.Tools;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Forms.KonfigurationsGruppen.Services;

internal class KonfigitemBusinessService : IKonfigitemBusinessService {
    private readonly IKonfigitemDataService _dataService;
    private readonly IKonfigitemSpracheService _spracheService;
    private readonly IKonfigitemPreisService _preisService;
    private readonly IKonfigshopService _shopService;
    private readonly IKonfigitemValidator _validator;

    public KonfigitemBusinessService(
        IKonfigitemDataService dataService,
        IKonfigitemSpracheService spracheService,
        IKonfigitemPreisService preisService,
        IKonfigshopService shopService,
        IKonfigitemValidator validator) {
        _dataService = dataService;
        _spracheService = spracheService;
        _preisService = preisService;
        _shopService = shopService;
        _validator = validator;
    }

    /// <summary>
    /// kKonfiggruppe, LangItems and PriceItems are not filled here; they keep their defaults of 0
    /// and empty collections.
    /// </summary>
    public KonfigitemData LoadKonfigitem(int kKonfigitem) {
        _dataService.LoadKonfigitem(kKonfigitem);

        return new KonfigitemData {
            kKonfigitem = kKonfigitem,
            kArtikel = _dataService.GetIntegerValue("kArtikel"),
            bSelektiert = _dataService.GetBooleanValue("bSelektiert"),
            bEmpfohlen = _dataService.GetBooleanValue("bEmpfohlen"),
            bName = _dataService.GetBooleanValue("bName"),
            bPreis = _dataService.GetBooleanValue("bPreis"),
            bRabatt = _dataService.GetBooleanValue("bRabatt"),
            bZuschlag = _dataService.GetBooleanValue("bZuschlag"),
            bIgnoreMultiplier = _dataService.GetBooleanValue("bIgnoreMultiplier"),
            fMin = _dataService.GetDoubleValue("fMin"),
            fMax = _dataService.GetDoubleValue("fMax"),
            fInitial = _dataService.GetDoubleValue("fInitial"),
            nSort = _dataService.GetIntegerValue("nSort"),
            fStandardpreis = _dataService.GetDoubleValue("fStandardpreis")
        };
    }

    public int SaveKonfigitem(KonfigitemData data, bool isUpdate) {
        _dataService.SetIntegerValue("kKonfiggruppe", data.kKonfiggruppe);
        _dataService.SetIntegerValue("kArtikel", data.kArtikel);
        // nPosTyp is derived: 1 when there is no article (kArtikel is 0 or negative), otherwise 0.
        _dataService.SetIntegerValue("nPosTyp", data.kArtikel <= 0 ? 1 : 0);
        _dataService.SetBooleanValue("bSelektiert", data.bSelektiert);
        _dataService.SetBooleanValue("bEmpfohlen", data.bEmpfohlen);
        _dataService.SetBooleanValue("bName", data.bName);
        _dataService.SetBooleanValue("bPreis", data.bPreis);
        _dataService.SetBooleanValue("bRabatt", data.bRabatt);
        _dataService.SetBooleanValue("bZuschlag", data.bZuschlag);
        _dataService.SetBooleanValue("bIgnoreMultiplier", data.bIgnoreMultiplier);
        _dataService.SetDoubleValue("fMin", data.fMin);
        _dataService.SetDoubleValue("fMax", data.fMax);
        _dataService.SetDoubleValue("fInitial", data.fInitial);
        _dataService.SetIntegerValue("nSort", data.nSort);
        _dataService.SetDoubleValue("fStandardpreis", data.fStandardpreis);

        // Every dependent write below uses the id returned here rather than data.kKonfigitem.
        int kKonfigitem = _dataService.SaveKonfigitem(isUpdate);

        _spracheService.DeleteAllLanguageItems(kKonfigitem);

        // Texts are saved when kArtikel is 0, or when it is positive and bName is false. With
        // kArtikel 5 and bName true, the item has no texts after the delete above; a negative
        // kArtikel also saves none.
        if ((!data.bName && data.kArtikel > 0) || data.kArtikel == 0) {
            _spracheService.SaveLanguageItems(kKonfigitem, data.LangItems);
        }

        _preisService.DeleteAllPrices(kKonfigitem);
        _preisService.SavePrices(kKonfigitem, data.PriceItems, data.bPreis);

        // Shop links are keyed by the group, so saving one item rebuilds the links of its whole
        // group.
        _shopService.DeleteAllShopLinks(data.kKonfiggruppe);
        _shopService.SaveShopLinks(data.kKonfiggruppe);

        return kKonfigitem;
    }

    /// <summary>
    /// Only the language texts are checked, against the standard language and bName; the numeric
    /// fields go to no validator.
    /// </summary>
    public bool ValidateKonfigitem(KonfigitemData data, int standardLanguageId) {
        return _validator.Validate(data.LangItems, standardLanguageId, data.bName);
    }
}
