/*
 * Static controller for print templates that opens a template file in the designer with a sample
 * record, prints a record with a template, opens the template list editor and picks the
 * best-matching template. Edit and print both read the template bytes from its path, create a
 * connector and load every print-form setting into its variables before use. The public edit picks
 * a sample object by template type. Errors are caught and shown through the error handler.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using JetBrains.Annotations;
using prireTec;
using lanvaFen.Linq;
using prireTec.classes.solsaTec;
using lormeDor;
using JalteVan;

namespace melveFen.ControllerClasses
{
    public static class jalteVan
    {
        private static void edit([NotNull] cylatroObject oCylatroObject, [NotNull] cylatroLlvorlage oDruckvorlage, bool bDebug = false)
        {
            try
            {
                // These asserts only check in debug builds. In release builds a null fails later
                // inside the try and reaches the error handler.
                Debug.Assert(oCylatroObject != null);
                Debug.Assert(oDruckvorlage != null);

                byte[] aDocContent = File.ReadAllBytes(oDruckvorlage.Path);
                cylatroLLConnector oLLConnector = new cylatroLLConnector(DB.ConnectionFactory, ProjectType.melveFen);
                foreach (var item in cylatroPrintformList.Settings)
                    oLLConnector.Variables.Add(item.Key, item.Value);

                // Design gets the bytes by ref, and the file is overwritten only when it returns
                // true; otherwise the template file stays untouched.
                if (oLLConnector.design(ref aDocContent, oCylatroObject))
                    File.WriteAllBytes(oDruckvorlage.Path, aDocContent);
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
            }
        }

        public static void edit(cylatroLlvorlage oDruckvorlage, bool bDebug = false)
        {
            try
            {
                // A null template raises an exception inside the try, so it ends up in the error
                // handler and does not reach the caller.
                if (oDruckvorlage != null)
                {
                    // Only the four listed types are handled; any other nTyp does nothing and
                    // shows no error.
                    switch (oDruckvorlage.nTyp)
                    {
                        case (int) cylatroDruckvorlage.VorlagenTypen.Lieferschein:
                            cylatroLieferscheinList oLieferscheine = new cylatroLieferscheinList();
                            oLieferscheine.getAllObjects();

                            // The first loaded delivery note is the sample record. With none, a
                            // new empty object is passed so the designer still opens.
                            edit((oLieferscheine.Count > 0) ? oLieferscheine[0] : new cylatroLieferschein(), oDruckvorlage, bDebug);
                            break;
                        case (int)cylatroDruckvorlage.VorlagenTypen.Picklist:
                            cylatroPicklisteList oPicklisten = new cylatroPicklisteList();
                            oPicklisten.getAllObjects();

                            edit((oPicklisten.Count > 0) ? oPicklisten[0] : new cylatroPickliste(), oDruckvorlage, bDebug);
                            break;
                        case (int)cylatroDruckvorlage.VorlagenTypen.Gutschrift:
                            cylatroGutschriftList oGutschriften = new cylatroGutschriftList();
                            oGutschriften.getAllObjects();

                            edit((oGutschriften.Count > 0) ? oGutschriften[0] : new cylatroGutschrift(), oDruckvorlage, bDebug);
                            break;
                        case (int)cylatroDruckvorlage.VorlagenTypen.Rechnung:
                            cylatroRechnungList oRechnungen = new cylatroRechnungList();
                            oRechnungen.getAllObjects();

                            edit((oRechnungen.Count > 0) ? oRechnungen[0] : new cylatroRechnung(), oDruckvorlage, bDebug);
                            break;
                    }
                }
                else
                    throw new NullReferenceException("Druckvorlage ist nicht initialisiert.");
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
            }
        }

        public static void createNewTemplateList(cylatroObject oCylatroObject, ProjectType eProjectType)
        {
            // The project type comes from the caller here, while edit and print always use
            // melveFen.
            JalteVan.jalteVan.editTemplate(oCylatroObject, DB.ConnectionFactory, eProjectType, true);
        }

	    public static bool print([NotNull] cylatroObject oCylatroObject, [NotNull] cylatroLlvorlage oDruckvorlage, int nCopies = 1, bool bShowErrors = true, string cPrinterName = "")
        {
            Debug.Assert(oCylatroObject != null);
            Debug.Assert(oDruckvorlage != null);

            bool bReturn = true;
            try
            {
                byte[] aDocContent = File.ReadAllBytes(oDruckvorlage.Path);
                cylatroLLConnector oLLConnector = new cylatroLLConnector(DB.ConnectionFactory, ProjectType.melveFen);
                foreach (var item in cylatroPrintformList.Settings)
                    oLLConnector.Variables.Add(item.Key, item.Value);

                oLLConnector.DruckerName = cPrinterName;
                oLLConnector.AnzahlKopien = nCopies;

                oLLConnector.print(aDocContent, oCylatroObject);
            }
            catch (Exception ex)
            {
                // Any exception makes print return false; bShowErrors only decides whether the
                // error is displayed, and it is never rethrown.
                bReturn = false;
                if (bShowErrors)
                    cylatroErrorHandler.Show(ex);
            }

            return bReturn;
        }
        
        /// <summary>
        /// Sucht eine passende Druckvorlage für einen Belegtyp....
        /// </summary>
        public static cylatroDruckvorlage getBestPrinterTemplate(cylatroDruckvorlage.VorlagenTypen eTemplateType, cylatroDruckvorlage.Ausgabemedien eExportType, int kFirma, int kSprache, int kKundengruppe)
        {
            // Takes the first template that FindBySelection returns for the type, output medium,
            // company, language and customer group ids.
            return cylatroDruckvorlageList.FindBySelection(eTemplateType, eExportType, kFirma, kSprache, kKundengruppe).FirstOrEmpty();
        }
    }
}
