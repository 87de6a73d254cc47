/*
 * Writes the exceptions collected per mandant during an update run into text files inside one
 * folder on the user's desktop. The folder is created when the single lazily built instance is
 * constructed. Log then writes one file per UpdateInfo, named by mandant and the current minute.
 * Each exception's message, plus its inner exception text if present, is separated from the next
 * by a blank line.
 */
namespace CYLATRO.Database.Updater;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYLATRO.Database.Update.Abstraction.Models;

public class ErrorLogger
{
    /// <summary>
    /// Set once when the type is initialised, so the folder name carries the process start second
    /// rather than the time of logging.
    /// </summary>
    private static readonly DateTime ZeitStempel = DateTime.Now;
    private static ErrorLogger? _instance;

    public string? LogPath { get; private set; }
    public string Folder
    {
        // Yields only the last path segment, i.e. the WawiUpdateErrorLog_ folder name; empty while
        // LogPath is unset.
        get => !string.IsNullOrWhiteSpace( LogPath ) ? new DirectoryInfo( LogPath ).Name : string.Empty;
    }

    private ErrorLogger()
    {
        TryCreateLogFolder();
    }

    public static ErrorLogger GetErrorLogger()
    {
        return _instance ??= new ErrorLogger();
    }

    public void Log( IList<UpdateInfo> updateInfos )
    {
        try
        {
            foreach( var message in updateInfos )
            {
                // File.WriteAllText replaces an existing file, so a second entry for the same
                // mandant in the same minute overwrites the first.
                var cPath = Path.Combine( LogPath!, $"{message.Mandant}_{DateTime.Now:yyyyMMdd_HHmm}{".log"}" );

                File.WriteAllText(
                    cPath,
                    string.Join( $"{Environment.NewLine}{Environment.NewLine}",
                        message.Exceptions.Select( GetErrorMessage ) ) );
            }
        }
        catch
        {
            throw;
        }
    }

    private string GetErrorMessage( Exception ex )
    {
        // The inner exception goes through string.Join's object overload, so its ToString text
        // (type, message, stack trace) follows on a new line.
        return ex.InnerException != null
            ? string.Join( Environment.NewLine, ex.Message, ex.InnerException )
            : ex.Message;
    }

    private void TryCreateLogFolder()
    {
        try
        {
            LogPath = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Desktop ),
                $"WawiUpdateErrorLog_{ZeitStempel:yyyyMMdd_HHmmss}" );

            if( !Directory.Exists( LogPath ) )
            {
                Directory.CreateDirectory( LogPath );
            }
        }
        catch
        {
            throw;
        }
    }
}
