/*
 * Adds the file-collision policy of an export template on top of ExportWriterBase, which does the
 * rendering and writing. The template supplies the filename, body and header templates to the
 * base, and its existing-file setting decides, in OnFileExists, whether an existing target is
 * overwritten, appended to, skipped or replaced by a free numbered name.
 */
using System;
using System.IO;
using melveFen.Classes.Templates.Renderer;
using melveFen.Classes.Versand.VersanddatenExport.Worker;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.VersanddatenExport
{
    class ExportWriter<T> : ExportWriterBase<T> where T : IRenderData
    {
        private readonly cylatroExportvorlage oVorlage;
        
        protected ExportWriter(BaseRenderer<T> oRenderer, 
                               cylatroExportvorlage oVorlage)

            : base(oRenderer, oVorlage.cFilenameTemplate, oVorlage.cBodyTemplate, oVorlage.cHeaderTemplate)
        {
            this.oVorlage = oVorlage;
        }

        protected override void OnFileExists(FileExistsEventArgs args)
        {
            // Overrides the base, so FileExists event handlers are not invoked for this writer.
            switch (oVorlage.nExistingFileAction)
            {
                case cylatroExportvorlage.ExistingFileActions.OverwriteFiles:
                    args.Action = FileExistsEventArgs.Actions.Overwrite;
                    break;

                case cylatroExportvorlage.ExistingFileActions.AppendFiles:
                    args.Action = FileExistsEventArgs.Actions.Append;
                    break;

                case cylatroExportvorlage.ExistingFileActions.SkipFiles:
                    args.Action = FileExistsEventArgs.Actions.Skip;
                    break;

                // Numbers are tried from 1 upward, keeping the directory and extension:
                // "out\a.csv" becomes "out\a(1).csv", then "out\a(2).csv", until a name not on
                // disk is found. That name is then written as new, with Overwrite.
                case cylatroExportvorlage.ExistingFileActions.AutoRenameFiles:
                    int nNr = 1;
                    while (true)
                    {
                        var cNewFilename = string.Format("{0}({1}){2}", 
                                                         Path.Combine(Path.GetDirectoryName(args.FileName) ?? string.Empty, Path.GetFileNameWithoutExtension(args.FileName) ?? string.Empty),
                                                         nNr,
                                                         Path.GetExtension(args.FileName));

                        if (!File.Exists(cNewFilename))
                        {
                            args.FileName = cNewFilename;
                            args.Action = FileExistsEventArgs.Actions.Overwrite;
                            return;
                        }

                        nNr++;
                    }

                default:
                    // Any export template setting not listed above throws.
                    throw new NotImplementedException();
            }
        }
    }
}
