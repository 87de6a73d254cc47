/*
 * Reads a list of server configurations from a JSON file under the machine-wide application data
 * folder. Load deserializes the whole file into a second instance and takes over its list only
 * when that list has entries. A missing file or invalid JSON makes Load return false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace melveFen.Forms.Einstellungen.Lager;

[JsonObject(MemberSerialization.OptOut)]
internal sealed class MobileAppServers
{
    /// <summary>
    /// Starts with a backslash because it is appended to the folder path by string concatenation,
    /// not by Path.Combine.
    /// </summary>
    private const string DirectoryName = "\\CYLATRO-Software\\WMS-Settings";
    private const string Filename = "WMSMobileServerList.json";

    public MobileAppServers()
    {
        SavePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + DirectoryName;
    }

    private string SavePath { get; }
    public List<ServerConfig> ServerConfigList { get; private set; } = new();

    public bool Load()
    {
        var filePath = Path.Combine(SavePath, Filename);

        if (!File.Exists(filePath))
        {
            return false;
        }

        try
        {
            string result;
            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var streamReader = new StreamReader(fs, Encoding.UTF8))
            {
                result = streamReader.ReadToEnd();
            }

            var temp = JsonConvert.DeserializeObject<MobileAppServers>(result);

            // A file with an empty or missing list leaves the current list unchanged, yet Load
            // still returns true.
            if (temp?.ServerConfigList?.Count > 0)
            {
                ServerConfigList = temp.ServerConfigList;
            }
        }
        catch (JsonException)
        {
            // Only JSON errors are caught here; I/O errors from opening or reading the file
            // propagate to the caller.
            return false;
        }

        return true;
    }
}
