using System;
using System.IO;
using NUnit.Framework;

/// <summary>
/// The program keeps its template cache (CYLATRO/Vorlagencache, a file per template and change) and its log in the user's
/// local application data, which Mono takes from XDG_DATA_HOME, and its logging configuration
/// (cylatro-software/LoggingConfiguration.xml) in the application data, from XDG_CONFIG_HOME: the run gives them a folder
/// of its own and removes it afterwards, so that no run leaves files in the profile. The print templates' project files
/// (cylatroLlvorlage.Path, CYLATRO/LLVorlagen in the temp folder) are removed after the run too. Linked into
/// QuadeDor.Tests and WMS.Tests.
/// </summary>
[SetUpFixture]
public class Anwendungsdaten
{
    private string _vorher;
    private string _konfigurationVorher;
    private string _ordner;

    [OneTimeSetUp]
    public void Umleiten()
    {
        _vorher = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        _ordner = Path.Combine(Path.GetTempPath(), "cylatro-tests-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", _ordner);
        _konfigurationVorher = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(_ordner, "config"));
    }

    [OneTimeTearDown]
    public void Aufraeumen()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", _vorher);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _konfigurationVorher);
        if (Directory.Exists(_ordner))
            Directory.Delete(_ordner, true);
        string vorlagen = Path.Combine(Path.GetTempPath(), "CYLATRO", "LLVorlagen");
        if (Directory.Exists(vorlagen))
            Directory.Delete(vorlagen, true);
        if (Directory.Exists(Path.GetDirectoryName(vorlagen)) && Directory.GetFileSystemEntries(Path.GetDirectoryName(vorlagen)).Length == 0)
            Directory.Delete(Path.GetDirectoryName(vorlagen));
    }
}
