/*
 * Lets the user manage Versanddaten export templates in a dialog: create, delete, export one to an
 * XML file, import one from an XML file, and open the user variable management. Export serializes
 * the template with ctrlExportvorlage.ToXml. Import reads the file with DTD processing prohibited
 * and no resolver, converts it with ctrlExportvorlage.Import and adds the result to the data
 * source. In both paths an IOException becomes cylatroFileIOException, and an XmlException on
 * import becomes InvalidFileFormatException. Whatever is thrown inside the try blocks is shown
 * with cylatroErrorHandler.Show instead of reaching the caller.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using melveFen.Classes.Database;
using melveFen.Classes.Exceptions;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using melveFen.Classes.Templates.Renderer;
using talteNor.Actions;
using lormeDor;
using lormeDor.Exceptions;

namespace melveFen.Classes.Einstellungen.ImportExport
{
    public class VersanddatenExportVorlagenVerwaltungController : BaseVerwaltungController<cylatroExportvorlage>
    {
        [DisplayName("Versanddaten-Export Vorlagen")]
        [TesterVisible]
        public static void Run()
        {
            VersanddatenExportVorlagenVerwaltungController oContoller = new VersanddatenExportVorlagenVerwaltungController();
            oContoller.Show();
        }


        private void Show()
        {
            using (VorlagenVerwaltung oDialog = new VorlagenVerwaltung())
            {
                oDialog.ActionAdd.Run           += BtnNeu_OnClick;
                oDialog.ActionDelete.Run        += OnDefaultDelete;
                oDialog.ActionExport.Run        += BtnExport_OnClick;
                oDialog.ActionImport.Run        += BtnImport_OnClick;
                oDialog.ActionBearbeiteVariablen.Run += BtnBearbeiteVariablen_OnClick;
                oDialog.Renderer                = VersanddatenExportRenderer.CreateDummy();
                oDialog.DataSource              = oDataSource;

                ShowDialog(oDialog);
            }
        }

        private void BtnBearbeiteVariablen_OnClick(object sender, cylatroActionRunEventArgs<cylatroExportvorlage> actionRunEventArgs)
        {
            NutzerVariablenVerwaltungController.Run();
        }



        private void BtnImport_OnClick(object sender, cylatroActionRunEventArgs<cylatroExportvorlage> args)
        {
            // ImportTemplate returns null after a cancelled dialog or a shown error, so nothing is
            // added in those cases.
            cylatroExportvorlage oNewItem = ImportTemplate();
            if (oNewItem != null)
            {
                oDataSource.Add(oNewItem);
            }
        }

        private void BtnExport_OnClick(object sender, cylatroActionRunEventArgs<cylatroExportvorlage> args)
        {
            // Only the first selected template is exported; the action relies on at least one item
            // being selected.
            ExportTemplate(args.SelectedItems[0]);
        }


        private static void ExportTemplate(cylatroExportvorlage oVorlage)
        {
            // Suggests the desktop and a file named after the template, e.g. a template named
            // Standard gives Standard.xml.
            SaveFileDialog dialog = new SaveFileDialog
                                        {
                                            InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                                            FileName         = oVorlage.cName + ".xml",
                                            DefaultExt       = ".xml",
                                            Filter           = @"XML (.xml)|*.xml",
                                            Title            = @"Auswählen einer Datei, um die Exportvorlage zu speichern.",
                                        };
            if (dialog.ShowDialog() != DialogResult.Cancel)
            {
                try
                {
                    // The inner try only translates IOException into cylatroFileIOException; that
                    // and every other exception then land in the outer catch and are shown, not
                    // rethrown.
                    try
                    {
                        ctrlExportvorlage.ToXml(oVorlage).Save(dialog.FileName);
                    }
                    catch (IOException e)
                    {
                        throw new cylatroFileIOException(e);
                    }
                }
                catch (Exception e)
                {
                    cylatroErrorHandler.Show(e);
                }
            }
        }

        private static cylatroExportvorlage ImportTemplate()
        {
            OpenFileDialog dialog = new OpenFileDialog
                                        {
                                            DefaultExt = ".xml",
                                            Filter = @"XML (.xml)|*.xml",
                                            Title = @"Auswählen einer Datei, welche die zu importierende Exportvorlage enthält.",
                                            InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
                                        };

            if (dialog.ShowDialog() != DialogResult.Cancel)
            {
                try
                {
                    try
                    {
                        // With DTDs prohibited, a file containing a DOCTYPE raises XmlException,
                        // which is reported as InvalidFileFormatException; the null resolver means
                        // no external resources are loaded.
                        XmlReaderSettings oSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                        using (XmlReader oReader = XmlReader.Create(dialog.FileName, oSettings))
                        {
                            // Returning inside the using block still disposes the reader before
                            // the value reaches the caller.
                            return ctrlExportvorlage.Import(XDocument.Load(oReader));
                        }
                    }
                    catch (IOException e)
                    {
                        throw new cylatroFileIOException(e);
                    }
                    catch (System.Xml.XmlException e)
                    {
                        throw new InvalidFileFormatException(e);
                    }
                }
                catch (Exception e)
                {
                    cylatroErrorHandler.Show(e);
                }
            }

            // Reached when the dialog was cancelled or an error was shown.
            return null;
        }

        private void BtnNeu_OnClick(object sender, cylatroActionRunEventArgs<cylatroExportvorlage> args)
        {
            // New templates are always created with type Versanddaten, matching this dialog.
            AddNew(() => cylatroExportvorlage.CreateNew(cylatroExportvorlage.ExportVorlagenTyp.Versanddaten));
        }
    }
}
