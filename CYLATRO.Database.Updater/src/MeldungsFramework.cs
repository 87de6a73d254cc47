/*
 * Gathers one update message for a mandant: its name, its HTML body and the paths of any files
 * written alongside it. MandantUpdateMeldung hands these out together as a DTO. The HTML is set
 * either directly or by filling a fixed page template with a headline, the message and optional
 * table rows. GetStorageStream creates a subfolder under one desktop folder per process, named by
 * the type's start-up timestamp, and records each file path it hands out.
 */
namespace CYLATRO.Database.Updater;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Database.Update.Abstraction.Models;
using CYLATRO.Framework.Core.Tools;

public class MeldungsFramework : IMeldungsFramework
{
    /// <summary>
    /// Static, so every instance in one process writes below the same root folder.
    /// </summary>
    private static readonly DateTime TimeStamp = DateTime.Now;
    /// <summary>
    /// Grows by one path on each GetStorageStream call and is handed to every UpdateMeldung built
    /// by MandantUpdateMeldung.
    /// </summary>
    private readonly IList<string> _filePaths;
    private readonly string _mandant;
    private string? _folderPath;
    private string? _messageHtml;
    private string? _messageName;

    public MeldungsFramework( string mandant )
    {
        _mandant = mandant;
        _filePaths = new List<string>();
    }

    /// <summary>
    /// Builds a new DTO on each read; if read before either Set method has run, the name and HTML
    /// are still null.
    /// </summary>
    public MandantUpdateMeldungDto MandantUpdateMeldung
        => new( _mandant, _messageName!, new UpdateMeldung( _messageHtml!, _filePaths ) );

    public void SetMessageHtml( string name, string message )
    {
        _messageName = name;
        _messageHtml = message;
    }

    public void SetMessageWithStandardHtmlTemplate( string name, string headline, string message,
        string tableContent = "" )
    {
        // tableContent is inserted unchanged inside the table element, so callers pass row markup;
        // an empty or null value drops the table.
        var tableView = !string.IsNullOrEmpty( tableContent ) ?
            string.Format( CultureInfo.InvariantCulture, "<table style='width:100%' class='table table-striped'>{0}</table>", tableContent )
            : string.Empty;

        // A null, empty or whitespace-only headline leaves out the h2 element.
        var headlineView = !string.IsNullOrWhiteSpace( headline )
            ? string.Format( CultureInfo.InvariantCulture, "<h2>{0}</h2>", headline )
            : string.Empty;

        _messageName = name;

        // The slots are {0} headline, {1} message and {2} table. Because the message is an
        // argument and not part of the format string, braces inside it need no escaping.
        _messageHtml = string.Format( CultureInfo.InvariantCulture, @"
<!DOCTYPE html>
    <html lang='en'>
      <head>
        <meta charset='utf-8'>
        <meta http-equiv='X-UA-Compatible' content='IE=edge'>
        <meta name='viewport' content='width=device-width, initial-scale=1'>
    
        <!-- Latest compiled and minified CSS -->
        <link rel='stylesheet' href='https://maxcdn.bootstrapcdn.com/bootstrap/3.3.7/css/bootstrap.min.css' integrity='sha384-BVYiiSIFeK1dGmJRAkycuHAHRg32OmUcww7on3RYdg4Va+PmSTsz/K68vbdEjh4u' crossorigin='anonymous'>
        <!-- Optional theme -->
        <link rel='stylesheet' href='https://maxcdn.bootstrapcdn.com/bootstrap/3.3.7/css/bootstrap-theme.min.css' integrity='sha384-rHyoN1iRsVXV4nD0JutlnGaslCJuC7uwjduW9SVrLvRYooPp2bWYgmgJQIXwl/Sp' crossorigin='anonymous'>
        <!-- jQuery (necessary for Bootstrap's JavaScript plugins) -->
        <script src='https://ajax.googleapis.com/ajax/libs/jquery/1.12.4/jquery.min.js'></script>
        <!-- Include all compiled plugins (below), or include individual files as needed -->
        <script src='https://maxcdn.bootstrapcdn.com/bootstrap/3.3.7/js/bootstrap.min.js' integrity='sha384-Tc5IQib027qvyjSMfHjOMaLkfuWVxZxUPnCJA7l2mCWNIpG9mGCD8wGNIcPD7Txa' crossorigin='anonymous'></script>
    </head>
    <body>
        <div class='container'>
            {0}
        <blockquote>
            {1}
            </br>
            </br>
        </blockquote>
        {2}
        </div>
    </body>
</html>", headlineView, message, tableView );
    }

    public Stream GetStorageStream( string filename, string foldername )
    {
        Trace.Assert( !string.IsNullOrWhiteSpace( filename ) && !string.IsNullOrWhiteSpace( foldername ) );
        // Recomputes _folderPath on every call, so each file lands in the folder named by its own
        // call.
        CreateFolder( foldername );
        // The stored folder path is the one created, with invalid path characters stripped.
        var filePath = Path.Combine( _folderPath!, PathHelper.StripInvalidFileNameChars( filename ) );
        _filePaths.Add( filePath );

        // The caller owns the returned stream and closes the file by disposing it.
        return new StreamWriter( filePath ).BaseStream;
    }

    /// <summary>
    /// A new file in the folder of this update's messages itself (the folder ".", as in
    /// <see cref="GetStorageStream(string, string)"/>).
    /// </summary>
    public Stream GetStorageStream( string filename ) => GetStorageStream( filename, "." );

    private void CreateFolder( string folderName )
    {
        try
        {
            // For the folder name "." this yields Desktop\CYLATRO-Wawi-Update_yyyyMMdd_HHmmss\.,
            // which is the root folder itself; for "Logs" it is the Logs subfolder beneath it.
            _folderPath = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Desktop ),
                string.Format( CultureInfo.InvariantCulture, "CYLATRO-Wawi-Update_{0:yyyyMMdd_HHmmss}", TimeStamp ), PathHelper.StripInvalidPathChars( folderName ) );

            PathHelper.ErstelleVerzeichnis( _folderPath );
        }
        catch
        {
            throw;
        }
    }
}
