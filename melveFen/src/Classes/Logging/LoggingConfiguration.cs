/*
 * Writes the logging configuration supplied by LoggingDaten to an XML file in the user's
 * application data folder, then loads it into log4net and keeps watching it for changes. A sidecar
 * .chksum file holds the hash of the last written content, so NeedsUpdate can tell a locally
 * edited file from an outdated one. Failures are traced, not thrown.
 */
using System.IO;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using CYLATRO.Framework.Core.ErrorHandling.Helpers;
using mellaRel;
using CYLATRO.Framework.Core.Tools;
using lanvaFen;

namespace melveFen.Classes.Logging;

public static class LoggingConfiguration
{
    static FileInfo ConfigurationFile => new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "cylatro-software", "LoggingConfiguration.xml"));

    public static void Configure()
    {
        try
        {
            var file = ConfigurationFile;
            try
            {
                // If this fails, the failure is traced and the steps below still run.
                Directory.CreateDirectory(file.DirectoryName!);
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine($"Fehler beim Anlegen der Logging-Konfiguration unter {file.FullName}: {err.Message}");
            }

            var loggingProperties = LoggingDaten.GetConfiguration();
            var loggingPropertiesCheckSum = BuildChkSum(loggingProperties);
            if (NeedsUpdate(file, loggingPropertiesCheckSum))
            {
                try
                {
                    File.WriteAllText(file.FullName, loggingProperties);
                    File.WriteAllText($"{file.FullName}.chksum", loggingPropertiesCheckSum);
                }
                catch (Exception err)
                {
                    System.Diagnostics.Trace.WriteLine($"Fehler beim Speichern der Logging-Konfiguration unter {file.FullName}: {err.Message}");
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine($"Logging-Konfiguration unter {file.FullName} wurde verändert und wird nicht aktualisiert.");   
            }
        
            log4net.Config.XmlConfigurator.ConfigureAndWatch(file);
            ((Hierarchy) log4net.LogManager.GetRepository()).Root.AddAppender(new ListAppender<string>(LogBuffer.Instance, (Func<LoggingEvent, string>)(evt => $"{evt.TimeStamp:s} {evt.Level} - {evt.RenderedMessage}")));
        }
        catch(Exception e )
        {
            System.Diagnostics.Trace.WriteLine($"Fehler bei der Initialisierung des Logging-Systems: {e}");
        }
    }

    static bool NeedsUpdate(FileInfo file, string freshChkSum)
    {
        try
        {
            if (!file.Exists) return true;
            // If the .chksum file is missing, this throws and the catch returns true, so the file
            // is rewritten.
            var chkSum = File.ReadAllText($"{file.FullName}.chksum");
            var cylatroChkSum = BuildChkSum(File.ReadAllText(file.FullName));
            // A stored hash that differs from the file's current hash means the file was edited
            // after it was written, so it is kept.
            if (!string.Equals(chkSum, cylatroChkSum)) return false;
            // When both hashes match, the file is rewritten only if the fresh content hashes
            // differently.
            return !string.Equals(freshChkSum, cylatroChkSum);
        }
        catch (Exception e)
        {
            System.Diagnostics.Trace.WriteLine(string.Format("Fehler beim Prüfen der Logging-Konfiguration unter {1}: {0}", e.Message, file.FullName));
            return true;
        }
    }

    static string BuildChkSum(string content)
        => HashFactory.GetHash(content);
}
