/*
 * Renders a sequence of datasets into one or more text files, where a filename template chooses
 * the file per dataset and a body template gives one line per dataset. A new file gets the
 * rendered header first. The first time a rendered name is already on disk, OnFileExists decides
 * among skip, append and overwrite, and GetTranslatedFilename remembers that decision for the life
 * of the writer. A later return to the same name reuses it instead of asking again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using melveFen.Classes.Templates.Renderer;
using melveFen.Classes.Versand.VersanddatenExport.Worker;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.VersanddatenExport
{
    class ExportWriterBase<T> where T : IRenderData
    {
        public event EventHandler<FileExistsEventArgs> FileExists;

        /// <summary>
        /// Raises FileExists; subclasses replace this to decide the action themselves.
        /// </summary>
        protected virtual void OnFileExists(FileExistsEventArgs args)
        {
            var handler = FileExists;

            if (handler != null)
            {
                handler(this, args);
            }
        }

        public readonly string cFilenameTemplate;
        public readonly string cBodyTemplate;
        public readonly string cHeaderTemplate;

        private readonly BaseRenderer<T> oRenderer;

        /// <summary>
        /// Maps each rendered filename to the path actually written, or to empty for skipped files.
        /// Keys ignore case, matching the name comparison in Write.
        /// </summary>
        private readonly Dictionary<string, string> cFilenameTranslations_dict = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);

        public ExportWriterBase(BaseRenderer<T> oRenderer,
                                string cFilenameTemplate,
                                string cBodyTemplate,
                                string cHeaderTemplate)
        {
            this.cFilenameTemplate = cFilenameTemplate;
            this.cBodyTemplate = cBodyTemplate;
            this.cHeaderTemplate = cHeaderTemplate;

            this.oRenderer = oRenderer;
        }


        public void Write(T[] oDatasets_arr)
        {
            // Starts empty, so a first dataset whose filename renders empty opens no file and its
            // line is dropped.
            string cFilename = string.Empty;
            StreamWriter oStreamWriter = null;
            
            try
            {
                for (int i = 0; i < oDatasets_arr.Length; i++)
                {
                    oRenderer.Dataset = oDatasets_arr[i];

                    var cCurrentFilename = oRenderer.Render(cFilenameTemplate).Trim();

                    // A writer stays open while consecutive datasets render the same name. With
                    // names A, B, A, file A is written and closed, then B, then A is reopened in
                    // append mode, because it now exists, and gets no second header.
                    if (!string.Equals(cFilename, cCurrentFilename, StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (oStreamWriter != null)
                        {
                            oStreamWriter.Close();
                            oStreamWriter = null;
                        }

                        var cTranslatedFilename = GetTranslatedFilename(cCurrentFilename);
                        // An empty translation means the file is skipped, so no writer is opened
                        // and the body lines for this name are not written.
                        if (!string.IsNullOrEmpty(cTranslatedFilename))
                        {
                            if (File.Exists(cTranslatedFilename))
                            {
                                oStreamWriter = new StreamWriter(cTranslatedFilename, true);
                            }
                            else
                            {
                                oStreamWriter = new StreamWriter(cTranslatedFilename);
                                
                                if (!string.IsNullOrEmpty(cHeaderTemplate))
                                {
                                    // The header is rendered with the current dataset, which is
                                    // the first dataset written to this file.
                                    oStreamWriter.WriteLine(oRenderer.Render(cHeaderTemplate));
                                }
                            }
                        }

                        cFilename = cCurrentFilename;
                    }

                    if (oStreamWriter != null)
                    {
                        var cOutput = oRenderer.Render(cBodyTemplate);

                        oStreamWriter.WriteLine(cOutput);
                    }
                }
            }
            finally
            {
                // The last open writer is closed even if rendering or writing throws.
                if (oStreamWriter != null)
                {
                    oStreamWriter.Close();
                }
            }
        }

        private string GetTranslatedFilename(string cFilename)
        {
            // The disk check and the FileExists decision happen only on the first request for a
            // name. Later requests return the stored result, so a file this writer created is
            // never treated as a pre-existing one.
            if (!cFilenameTranslations_dict.ContainsKey(cFilename))
            {
                if (File.Exists(cFilename))
                {
                    var args = new FileExistsEventArgs(cFilename);

                    OnFileExists(args);

                    switch (args.Action)
                    {
                        case FileExistsEventArgs.Actions.Skip:
                            cFilenameTranslations_dict[cFilename] = string.Empty;
                            break;
                        case FileExistsEventArgs.Actions.Append:
                            cFilenameTranslations_dict[cFilename] = args.FileName;
                            break;
                        case FileExistsEventArgs.Actions.Overwrite:
                            cFilenameTranslations_dict[cFilename] = args.FileName;
                            // The target is deleted so that Write creates it anew and writes the
                            // header.
                            File.Delete(args.FileName);
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                }
                else
                {
                    // A name not on disk maps to itself.
                    cFilenameTranslations_dict[cFilename] = cFilename;
                }
            }

            return cFilenameTranslations_dict[cFilename];
        }
    }
}
