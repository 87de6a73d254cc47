/*
 * Decides what happens when an export target file already exists: without an export template it
 * raises the base FileExists event, otherwise it maps the template's nExistingFileAction onto the
 * event arguments.
 */
using System;
using System.IO;
using prireTec.classes.solsaTec;
using melveFen.Classes.Versand.VersanddatenExport.Worker;

namespace melveFen.Classes.Versand.VersanddatenExport
{
    internal class ExportWriter : ExportWriterBase
    {
        private readonly cylatroExportvorlage _oExportvorlage;

        public ExportWriter(string cFilenameTemplate, string cBodyTemplate, string cHeaderTemplate) 
            : base(cFilenameTemplate, cBodyTemplate, cHeaderTemplate)
        {
        }


        /// <summary>
        /// With an export template the choice comes from its setting, and subscribers of FileExists
        /// are not called; a writer built from the template texts alone has none and asks them.
        /// </summary>
        protected override void OnFileExists(FileExistsEventArgs args)
        {
            if (_oExportvorlage == null)
            {
                base.OnFileExists(args);
                return;
            }

            // Overwrite, Append and Skip map one to one; any setting not listed throws
            // NotImplementedException.
            switch (_oExportvorlage.nExistingFileAction)
            {
                case cylatroExportvorlage.ExistingFileActions.Overwrite:
                    args.Action = FileExistsEventArgs.Actions.Overwrite;
                    break;

                case cylatroExportvorlage.ExistingFileActions.Append:
                    args.Action = FileExistsEventArgs.Actions.Append;
                    break;

                case cylatroExportvorlage.ExistingFileActions.Skip:
                    args.Action = FileExistsEventArgs.Actions.Skip;
                    break;

                case cylatroExportvorlage.ExistingFileActions.AutoIncrement:
                    // AutoIncrement inserts a counter before the extension and takes the first
                    // name that does not exist yet, e.g. for Export\liste.csv it tries
                    // Export\liste1.csv, then Export\liste2.csv, and so on.
                    int nCounter = 1;

                    while (true)
                    {
                        string cNeuerName = string.Format(@"{0}{1}{2}", 
                                                          Path.Combine(Path.GetDirectoryName(args.FileName)         ?? String.Empty,
                                                                       Path.GetFileNameWithoutExtension(args.FileName) ?? String.Empty),
                                                          nCounter,
                                                          Path.GetExtension(args.FileName));

                        if (File.Exists(cNeuerName) == false)
                        {
                            args.FileName = cNeuerName;
                            // The free name is reported as Overwrite, so the base class starts a
                            // new file under that name and writes the header.
                            args.Action   = FileExistsEventArgs.Actions.Overwrite;
                            break;
                        }

                        nCounter++;
                    }
                    break;

                default:
                    throw new NotImplementedException();
            }
        }
    }
}
