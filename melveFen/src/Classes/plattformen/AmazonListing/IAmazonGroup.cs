using System.Collections.Generic;
using System.Data;
using prireTec.classes.Interfaces;


namespace melveFen.Classes.plattformen.AmazonListing {
    /// <summary>
    /// DataHaling
    /// Alles was die konkrete Amazongruppe betrifft, wie Vorlage, GroupKey, Name, usw.
    /// 
    /// </summary>
    public interface IAmazonGroup {
        /// <summary>
        /// Keys and names of the article the group belongs to.
        /// </summary>
        int ArtikelKey { get; set; }
        string ArtikelNumber { get; set; }
        string ArtikelName { get; set; }
        int UserKey { get; set; }
        /// <summary>
        /// Template table of the group; read-only here and filled by LoadVorlage.
        /// </summary>
        DataTable Vorlage { get; }
        int GroupKey { get; set; }
        int ItemKey { get; set; }
        string Name { get; set; }
        int PlattformKey { get; set; }
        /// <summary>
        /// Language key is read-only, unlike the other keys.
        /// </summary>
        int SpracheKey { get; }
        /// <summary>
        /// Looks up an item of the template by its id.
        /// </summary>
        AmazonItem GetItemWithId(string id);
        /// <summary>
        /// Valid values of the variation theme item as key/value pairs.
        /// </summary>
        List<KeyValuePair<string, string>> GetGueltigeWerteOfVariationTheme();
        void SetArtikelForAmazonToThis(ArtikelForAmazon artikel);
        /// <summary>
        /// Liefert die Daten für das Amazongroup Objekt aus der Datenbank
        /// </summary>
        void SetDataFromjtlPf_amazon_group(ICylatroPfAmazonGroup amazonGroup);
        /// <summary>
        /// Sets initial values before the template is loaded or edited.
        /// </summary>
        void SetIntialValues(InitialAmazonGroupValues initialValues);
        /// <summary>
        /// LoadVorlage and SaveVorlage move the template between this group and its store.
        /// </summary>
        void LoadVorlage();
        void SaveVorlage();
        /// <summary>
        /// Applies validation rules to the items, so it needs items already present from the
        /// template.
        /// </summary>
        void SetValidationBehaviourOfItems();
    }
}
