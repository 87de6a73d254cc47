/*
 * Persists scale settings. SaveSettings writes a ScaleProperties object, LoadSettings returns one,
 * and FilePath exposes where they are stored.
 */
#region Using Directives

using melveFen.Forms.Einstellungen.Waage.Properties;

#endregion

namespace melveFen.Forms.Einstellungen.Waage.SaveLoad;

public interface ISaveLoad
{
    void SaveSettings(ScaleProperties scaleProperties);
    ScaleProperties LoadSettings();
    string FilePath { get; }
}
