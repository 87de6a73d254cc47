// Written: the scale's settings file; the first commit holds only ISaveLoad.
using System;
using System.IO;
using melveFen.Forms.Einstellungen.Waage.Properties;
using Newtonsoft.Json;

namespace melveFen.Forms.Einstellungen.Waage.SaveLoad;

/// <summary>
/// Keeps the scale's settings of this computer's user in a JSON file beside the WMS's settings (the folder that
/// <c>MobileAppServers</c> names, in the user's application data).
/// </summary>
public class ScaleSaveLoad : ISaveLoad
{
    public string FilePath { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CYLATRO-Software", "WMS-Settings", "ScaleSettings.json");

    public void SaveSettings(ScaleProperties scaleProperties)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
        File.WriteAllText(FilePath, JsonConvert.SerializeObject(scaleProperties, Formatting.Indented));
    }

    /// <summary>The saved settings; without a file the defaults.</summary>
    public ScaleProperties LoadSettings()
    {
        return File.Exists(FilePath) ? JsonConvert.DeserializeObject<ScaleProperties>(File.ReadAllText(FilePath)) ?? new ScaleProperties() : new ScaleProperties();
    }
}
