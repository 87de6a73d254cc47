/*
 * Wraps one injected dbKonfigitem record object. LoadKonfigitem selects a row by key, the typed
 * setters and getters read and write its columns, and SaveKonfigitem writes it back. Every call
 * works on that one shared object, so a load or a set has to come before a save for the save to
 * carry those values.
 */
using prireTec.classes.solsaTecOLD;

namespace melveFen.Forms.KonfigurationsGruppen.Services;

internal class KonfigitemDataService(dbKonfigitem dboKonfigitem) : IKonfigitemDataService
{
    private readonly dbKonfigitem _dboKonfigitem = dboKonfigitem;

    public void LoadKonfigitem(int kKonfigitem) => _dboKonfigitem.select("kKonfigitem", kKonfigitem);

    public int SaveKonfigitem(bool isUpdate)
    {
        if (isUpdate)
        {
            _dboKonfigitem.update(false);
            // The result of update is not used; the returned key is read from the record already
            // held, as loaded earlier.
            return _dboKonfigitem.getInt("kKonfigitem");
        }
        // For a new row, whatever insert(true) returns is handed back as the saved key.
        return _dboKonfigitem.insert(true);
    }

    public void SetBooleanValue(string columnName, bool value) => _dboKonfigitem.set(columnName, value);
    public void SetIntegerValue(string columnName, int value) => _dboKonfigitem.set(columnName, value);
    public void SetDoubleValue(string columnName, double value) => _dboKonfigitem.set(columnName, value);
    public int GetIntegerValue(string columnName) => _dboKonfigitem.getInt(columnName);
    public double GetDoubleValue(string columnName) => _dboKonfigitem.getDouble(columnName);
    public bool GetBooleanValue(string columnName) => _dboKonfigitem.getBool(columnName);
}
