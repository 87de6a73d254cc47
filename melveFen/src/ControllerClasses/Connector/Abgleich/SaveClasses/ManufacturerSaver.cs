/*
 * Matches incoming connector manufacturers against the manufacturer container loaded once from the
 * manufacturer service. A manufacturer matches on host key or on a case-insensitive name.
 * Unmatched ones are created with a unique name, homepage and per-language SEO texts. The
 * container is shared across the loop, so later items in the same batch can match manufacturers
 * created earlier, and everything is persisted in one save at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Hersteller;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;

public class ManufacturerSaver : EntitySaver
{
    private const string newManufacturer = "Neuer Hersteller";

    #region Properties

    public int Saved { get; set; }

    #endregion

    #region methods

    internal AckData Save(List<prireTec.classes.ConnectorClasses.Manufacturer> manufacturers)
    {
        var result = new AckData();
        var herstellerService = this.GetTypeFactory().CreateInstance<IHerstellerService>();

        var alleHersteller = herstellerService.GetHersteller();
        foreach (var manufacturer in manufacturers.Where(item => item is not null))
        {
            var newId = 0;
            // First hit wins, so a manufacturer can be matched by name even when its host id
            // points elsewhere.
            var herstellerInWawi = alleHersteller
                .FirstOrDefault(h => h.HerstellerKey.kHersteller == manufacturer.Id.HostId
                    || string.Equals(h.Name, manufacturer.Name, StringComparison.OrdinalIgnoreCase));
            if (herstellerInWawi == null)
            {
                var newHersteller = herstellerService.CreateNewHersteller(GetName(manufacturer.Name, alleHersteller));
                // Added before positioning so the move can find it, and so later iterations and
                // GetName see it.
                alleHersteller.AddHersteller(newHersteller);
                // Repositions by the incoming sort value only when the container uses a
                // non-default sort mode.
                if (alleHersteller.HerstellerSortMode != default(HerstellerSortMode))
                {
                    alleHersteller.MoveHerstellerToNewPosition(newHersteller.HerstellerKey, manufacturer.Sort);
                }
                newHersteller.HomepageUrl = manufacturer.UrlPath;
                SaveI18ns(manufacturer.I18ns, newHersteller);
                newId = newHersteller.HerstellerKey.kHersteller;
            }
            else
            {
                newId = herstellerInWawi.HerstellerKey.kHersteller;
            }

            OnEntitySaved?.Invoke(null, null);
            // Only items that arrived without a host id get the key written back and an
            // acknowledgement entry.
            if (manufacturer.Id.HostId == 0)
            {
                manufacturer.Id.HostId = newId;
                result.Add(manufacturer.EntityType, newId, manufacturer.Id.EndpointId);
            }
        }
        // One save for the whole batch; an exception inside the loop means nothing from this call
        // is persisted here.
        herstellerService.SaveHersteller(alleHersteller);
        return result;
    }

    /// <summary>
    /// Returns a name not yet in the container, compared case-insensitively. For example, "Acme"
    /// with "Acme" and "ACME #1" present yields "Acme #2". An empty name falls back to the default
    /// label first.
    /// </summary>
    private string GetName(string name, IHerstellerContainer alleHersteller)
    {
        var nr = 0;
        if (string.IsNullOrEmpty(name))
        {
            name = newManufacturer;
        }
        var z = name;
        while (alleHersteller.Any(item => string.Equals(item.Name, z, StringComparison.OrdinalIgnoreCase)))
        {
            z = $"{name} #{++nr}";
        }

        return z;
    }

    private void SaveI18ns(IEnumerable<ManufacturerI18n> i18Ns, IHersteller hersteller)
    {
        foreach (var i18n in i18Ns)
        {
            // Translations whose language key resolves to 0 or less are skipped.
            var languageKey = ConnectorSpecialValueGetter.Instance.GetLanguageKey(i18n.LanguageISO, i18Ns);
            if (languageKey > 0)
            {
                var herstellerSeo = hersteller.SeoTexte[new SpracheKey(languageKey)];
                herstellerSeo.Beschreibung = i18n.Description;
                herstellerSeo.Metabeschreibung = i18n.MetaDescription;
                herstellerSeo.Metakeywords = i18n.MetaKeywords;
                herstellerSeo.Metatitel = i18n.TitleTag;
            }
        }
    }
    #endregion
}
