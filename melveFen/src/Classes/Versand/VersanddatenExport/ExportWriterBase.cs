/*
 * Writes a sequence of render data sets to text files through three templates: the file-name
 * template is rendered for every data set, the header once when a file is newly created, and the
 * body as one line per data set. Consecutive data sets with the same file name share one open
 * writer; a different name closes it and opens the next file. Filename_Helper resolves each
 * distinct name once, raising FileExists for existing files and caching the target path, or an
 * empty string for skip. Files are opened in append mode with ISO-8859-1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using prireTec.Templates;
using prireTec.Templates.Renderer;

namespace melveFen.Classes.Versand.VersanddatenExport
{
    using Worker;

    internal class ExportWriterBase
    {
        public readonly Template           tplFileName;
        public readonly Template           tplBody;
        public readonly Template           tplHeader;
        private readonly IRenderData       _renderer;

        /// <summary>
        /// Wird aufgerufen, wenn eine Datei schon existiert
        /// </summary>
        public event EventHandler<FileExistsEventArgs> FileExists;

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        protected virtual void OnProgressChanged(ProgressChangedEventArgs args)
        {
            var handler = ProgressChanged;
            if (handler != null) handler(this, args);
        }

        protected virtual void OnFileExists(FileExistsEventArgs args)
        {
            var handler = FileExists;
            if (handler != null) handler(this, args);
        }


        public ExportWriterBase(string cFilenameTemplate, string cBodyTemplate, string cHeaderTemplate)
        {

            // The file-name template is built even from an empty string, unlike body and header.
            tplFileName = new Template(cFilenameTemplate);
            // An empty body or header template leaves the field null; a null header or body is
            // skipped.
            tplBody = string.IsNullOrEmpty(cBodyTemplate) ? null : new Template(cBodyTemplate);
            tplHeader = string.IsNullOrEmpty(cHeaderTemplate) ? null : new Template(cHeaderTemplate);
        }


        /// <summary>
        /// Maps each rendered file name, case-insensitively in the current culture, to its resolved
        /// target; it lives as long as the writer, so a later Write call reuses earlier decisions
        /// without raising FileExists again.
        /// </summary>
        private readonly Dictionary<string, string> _dateivorschlag = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);

        public void Write(IEnumerable<IRenderData> oDatasets_list)
        {
            var cFilename  = string.Empty;
            StreamWriter oWriter = null;

            try
            {
                string  cZeileFilename;
                string  cZeileBody;
                string  cZeileHeader;
                int  n    = 0;
                // Count() enumerates the sequence once before the loop walks it again; with no
                // data sets the loop never runs, so the zero count is never divided by.
                int count = oDatasets_list.Count();
                
                foreach (IRenderData oRenderData in oDatasets_list )
                {
                    // Percent is taken before counting the current set: with four sets it reports
                    // 0, 25, 50 and 75, never 100.
                    OnProgressChanged(new ProgressChangedEventArgs((n * 100) / count, oRenderData));
                    n++;

                    string        cNewFileName;
                    if (tplFileName.Render(oRenderData, out cNewFileName))
                    {
                        cNewFileName = cNewFileName.Trim();
                    }
                    else
                    {
                        // A render error throws AggregateException with the template's errors; the
                        // finally block still closes the open file.
                        throw new AggregateException(tplFileName.Errors);
                    }

                    // Dateinamen muss sich geändert haben, um Datei neu zu öffnen
                    if (!string.Equals(cFilename, cNewFileName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // offene Datei schließen, da Dateiname geändert hat
                        if (oWriter != null)
                        {
                            oWriter.Close();
                            oWriter = null;
                        }

                        // An empty target means skip: the writer stays null and body lines for
                        // these data sets are dropped, but cFilename is still updated.
                        if (string.IsNullOrEmpty((cZeileFilename = Filename_Helper(cNewFileName))) == false)
                        {
                            // An existing file is appended to without a header; after an Overwrite
                            // decision the old file was deleted, so it takes the else branch and
                            // gets a header.
                            if (File.Exists(cZeileFilename))
                            {
                                oWriter    = Create_StreamWriter(cZeileFilename);
                            }
                            else
                            {
                                // Datei neu öffnen
                                oWriter    = Create_StreamWriter(cZeileFilename);
                                
                                if (tplHeader != null)
                                {
                                    // Header rendern
                                    if (tplHeader.Render(oRenderData, out cZeileHeader))
                                    {
                                        oWriter.WriteLine(cZeileHeader);
                                    }
                                    else
                                    {
                                        throw new AggregateException(tplHeader.Errors);
                                    }
                                }

                            }
                        }
                        
                        // neuen Dateinamen merken
                        cFilename = cNewFileName;
                    }


                    // Zeile in Datei schreiben
                    if (oWriter != null && tplBody != null)
                    {
                        if (tplBody.Render(oRenderData, out cZeileBody))
                        {
                            oWriter.WriteLine(cZeileBody);
                        }
                        else
                        {
                            throw new AggregateException(tplBody.Errors);
                        }
                    }
                }
            }
            finally
            {
                // offene Datei wieder schließen
                if (oWriter != null)
                {
                    oWriter.Close();
                }
            }
        }


        private string Filename_Helper(string cFilename)
        {
            if (_dateivorschlag.ContainsKey(cFilename) == false)
            {
                if (File.Exists(cFilename))
                {
                    FileExistsEventArgs args = new FileExistsEventArgs(cFilename);
                    OnFileExists(args);

                    // Append and Overwrite use args.FileName, which a handler may have changed;
                    // any other action throws NotImplementedException.
                    switch (args.Action)
                    {
                        case FileExistsEventArgs.Actions.Skip:
                            _dateivorschlag[cFilename] = string.Empty;
                            break;

                        case FileExistsEventArgs.Actions.Append:
                            _dateivorschlag[cFilename] = args.FileName;
                            break;

                        case FileExistsEventArgs.Actions.Overwrite:
                            _dateivorschlag[cFilename] = args.FileName;
                            File.Delete(args.FileName);
                            break;

                        default:
                            throw new NotImplementedException();
                    }
                }
                else
                {
                    _dateivorschlag[cFilename] = cFilename;
                }
            }

            return _dateivorschlag[cFilename];
        }


        private static StreamWriter Create_StreamWriter(string cFilename)
        {
            // Three attempts in all: the counter goes 3, 2, 1 with a 100 ms pause after each of
            // the first two failures, and the third failure rethrows the original exception.
            int nTryCounter= 3;

            while (true)
            {
                try
                {
                    // Opens in append mode, so writing to an existing file adds to its end.
                    return new StreamWriter(cFilename, true, Encoding.GetEncoding("iso-8859-1"));
                }
                catch (Exception)
                {
                     // Fehler kann z.B. sein, wenn Datei von anderem Prozess (Excel) belegt ist
                    nTryCounter--;
                    if (nTryCounter == 0) throw;

                    Thread.Sleep(100);
                    continue;
                }
            }
        }
    }
}
