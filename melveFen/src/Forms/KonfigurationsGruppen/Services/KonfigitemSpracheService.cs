/*
 * Loads and saves name and description per language for a config item through one shared
 * dbKonfigitemsprache object. Loading fills each LangItem in place from a select on item key plus
 * language key. Saving sets the same columns and inserts one row per language, so replacing rows
 * pairs it with DeleteAllLanguageItems first.
 */
using prireTec.classes.solsaTecOLD;

namespace melveFen.Forms.KonfigurationsGruppen.Services;

internal class KonfigitemSpracheService(dbKonfigitemsprache dboKonfigitemsprache) : IKonfigitemSpracheService
{
    private readonly dbKonfigitemsprache _dboKonfigitemsprache = dboKonfigitemsprache;

    public void LoadLanguageItems(int kKonfigitem, List<LangItem> langItems)
    {
        foreach (var langItem in langItems)
        {
            _dboKonfigitemsprache.set("kKonfigitem", kKonfigitem);
            _dboKonfigitemsprache.set("kSprache", langItem.kSprache);
            // The two key values set just above are what this two-column select matches on.
            _dboKonfigitemsprache.select2PK("kKonfigitem", "kSprache");
            // The LangItem is changed in place, so the caller's list holds the loaded texts
            // afterwards.
            langItem.cName = _dboKonfigitemsprache.get("cName");
            langItem.cBeschreibung = _dboKonfigitemsprache.get("cBeschreibung");
        }
    }

    public void SaveLanguageItems(int kKonfigitem, List<LangItem> langItems)
    {
        foreach (var langItem in langItems)
        {
            _dboKonfigitemsprache.set("kKonfigitem", kKonfigitem);
            _dboKonfigitemsprache.set("kSprache", langItem.kSprache);
            _dboKonfigitemsprache.set("cName", langItem.cName);
            _dboKonfigitemsprache.set("cBeschreibung", langItem.cBeschreibung);
            // The shared object is reused, so every column of the row is set again on each pass
            // before the insert.
            _dboKonfigitemsprache.insert(false);
        }
    }

    public void DeleteAllLanguageItems(int kKonfigitem)
    {
        _dboKonfigitemsprache.deleteAll(kKonfigitem);
    }
}
