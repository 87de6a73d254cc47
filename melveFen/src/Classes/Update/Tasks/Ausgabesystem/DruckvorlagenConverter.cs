/*
 * Migrates stored print templates from the old table layout into Formular objects with per-mode
 * templates, then makes sure every form type has a Formular and its missing templates. Run loads
 * the old rows with the SQL query and passes each to ConvertVorlage, which finds the target
 * Formular and hands off to CreateVorlage. CreateVorlage picks the output modes, takes printer
 * settings from GetDruckerOptionen and delegates the work to VorlagenManager. A failure on one row
 * is traced and skipped, so the remaining rows still convert. Progress and status text go to the
 * shared progress object, and the temporary directory is created at the start and removed in the
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Classes.Update.Modules;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe;
using prireTec.classes.Models.Ausgabe.Vorlagen;
using prireTec.cylatroVersionHandling;
using JetBrains.Annotations;
using lormeDor;
using lanvaFen.Attributes;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Classes.Update.Tasks.Ausgabesystem
{
    [UsedImplicitly]
    internal class DruckvorlagenConverter : IUpdateTaskSilent
    {
        #region Fields

        /// <summary>
        /// Joins each old print template with its LL template row, leaving out rows whose nTyp is
        /// one of the four listed values; ConvertVorlage then reads the selected columns by name.
        /// </summary>
        private const string SQL = "SELECT * FROM [tDruckvorlage] JOIN [tLLVorlage] ON [tLLVorlage].[kLLVorlage] = [tDruckvorlage].[kLLVorlage] WHERE [tLLVorlage].[nTyp] NOT IN (0x1001, 0x1002, 0x1003, 0x1004)";

        private readonly string cTempDirectory;
        private readonly TaltaTorress progress = new TaltaTorress();

        #endregion

        #region Constructors

        internal DruckvorlagenConverter()
        {
            // A randomly named folder under the system temp path, so each instance gets its own
            // directory; Run creates it and deletes it recursively when finished.
            cTempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            progress = progress ?? new TaltaTorress();
        }

        #endregion

        #region Properties

        public VersionCYLATRO StartVersion
        {
            get { return new VersionCYLATRO("0.9.9894"); }
        }

        public int Sort
        {
            get { return 0; }
        }

        public IProgress Progress
        {
            get { return progress; }
        }

        #endregion

        #region Methods

        public void Run()
        {
            progress.PercentComplete = 0;
            progress.StatusMessage = "Initialisierung";
            Directory.CreateDirectory(cTempDirectory);

            try
            {
                // All matching rows are loaded at once, so vorlagenAnzahl is fixed before the
                // loop; with no rows the loop body never runs, so the percentage below never
                // divides by zero.
                var vorlagen = new cylatroObjectList<cylatroObject>(SQL);
                var vorlagenAnzahl = vorlagen.Count;
                var vorlagenCounter = 0;
                foreach (cylatroObject oAlteDruckvorlage in vorlagen)
                {
                    // Stays empty unless the lookup below finds a saved template, in which case
                    // the error message names it; otherwise the generic message is used.
                    var name = "";
                    try
                    {
                        int llVorlageId = 0;
                        string llVorlage = oAlteDruckvorlage.GetStringOrDefault("kLLVorlage", null);
                        // kLLVorlage is read as a string and parsed; if parsing fails, only the
                        // name lookup is skipped and the row is still converted.
                        if (int.TryParse(llVorlage, out llVorlageId))
                        {
                            var druckvorlage = cylatroDruckvorlageList.FindByLLVorlage(llVorlageId).FirstOrDefault();
                            if (druckvorlage != null && druckvorlage.kDruckvorlage > 0)
                                name = druckvorlage.cName;
                        }
                        // Integer percentage of rows already handled, e.g. the fourth of 8 rows
                        // (counter 3) gives 300 / 8 = 37.
                        progress.PercentComplete = vorlagenCounter*100/vorlagenAnzahl;
                        progress.StatusMessage = "Konvertiere Vorlage: #" + llVorlage;
                        ConvertVorlage(oAlteDruckvorlage);
                    }
                    catch (Exception e)
                    {
                        // Any exception from one row, including from CreateVorlage or Save, is
                        // only traced, so the loop moves on to the next row.
                        if (name.Length > 0)
                            System.Diagnostics.Trace.WriteLine(string.Format("Fehler bei der Konvertierung der Vorlage {0}: {1}", name, e.Message));
                        else
                            System.Diagnostics.Trace.WriteLine(string.Format("Fehler bei der Konvertierung einer Vorlage: {0}", e.Message));
                    }

                    vorlagenCounter++;
                }

                // Second phase: progress restarts at 0 while the missing forms are created.
                progress.StatusMessage = "Fehlende Vorlagen werden angelegt";
                progress.PercentComplete = 0;
                var oAlleFormulare_list = cylatroFormularList.FindAll().ToList();
                
                // True when no existing Formular has the given type.
                Func<cylatroFormular.Typen, bool> c = mytyp => oAlleFormulare_list.All(formular => formular.nTyp != mytyp);
                // Every form type except Gutschrift and Retourenschein that has no Formular yet
                // gets a new standard Formular; it is saved here because CreateStandardFormular
                // only builds it in memory.
                foreach (var eTyp in Enum.GetValues(typeof(cylatroFormular.Typen)).Cast<cylatroFormular.Typen>().Where(typ => typ != cylatroFormular.Typen.Gutschrift && typ != cylatroFormular.Typen.Retourenschein).Where(c))
                {
                    var oFormular = VorlagenManager.CreateStandardFormular(eTyp);
                    oFormular.Save();
                }

                // Reloaded so the forms just saved are included in what
                // NichtVorhandeneVorlagenErzeugen receives.
                oAlleFormulare_list = cylatroFormularList.FindAll().ToList();
                progress.PercentComplete = 20;

                DruckVorlagenManager.Instance.NichtVorhandeneVorlagenErzeugen(oAlleFormulare_list, progress);
            }
            finally
            {
                // Runs even when loading or the second phase throws, so the temp folder is removed
                // and progress ends at 100 with the completed status.
                if (Directory.Exists(cTempDirectory))
                    Directory.Delete(cTempDirectory, true);
                progress.PercentComplete = 100;
                progress.StatusMessage = "Abgeschlossen";
            }
        }

        [TesterVisible]
        [CYLATRODisplayName("Vorlagen konvertieren")]
        public static void Test()
        {
            var c = new DruckvorlagenConverter();
            // Runs the conversion through the task dialog, which gets the converter's own progress
            // object so the status updates from Run are shown.
            cylatroTaskDialog.HandleTask(c.Run, "Druckvorlagen werden konvertiert", "Die vorhandenen Druckvorlagen werden in das neue Format konvertiert", true, null, c.progress);
        }

        /// <summary>
        /// Turns one old row into templates on a Formular of the matching type. Missing numeric
        /// columns default to -1 and become the filter values. If the old form type cannot be
        /// converted, the row is skipped by returning false; Run ignores the return value.
        /// </summary>
        private bool ConvertVorlage(cylatroObject oAlteDruckvorlage)
        {
            int firmaId = oAlteDruckvorlage.GetInt32OrDefault("kFirma", -1);
            int spracheId = oAlteDruckvorlage.GetInt32OrDefault("kSprache", -1);
            int kundenGruppe = oAlteDruckvorlage.GetInt32OrDefault("kKundenGruppe", -1);
            var oFormularTyp = (cylatroDruckvorlage.VorlagenTypen)oAlteDruckvorlage.GetInt32OrDefault("kFormType", -1);

            cylatroFormular.Typen oTyp;
            try
            {
                oTyp = cylatroFormularRessourceManager.ConvertType(oFormularTyp);
            }
            catch (Exception)
            {
                return false;
            }
            
            int ausgabeModus = oAlteDruckvorlage.GetInt32OrDefault("nAusgabe", -1);
            string name = oAlteDruckvorlage.GetStringOrDefault("cName", null);
            // A missing bData column yields an empty array instead of null before the data goes to
            // the importer.
            var data = (byte[])oAlteDruckvorlage.GetValueOrDefault("bData", new byte[0]);

            byte[] neueDaten = FormularVorlageDatenImporter.Import(data, oTyp);
            cylatroFormular target = null;
            try
            {
                // Only when the output element supports filters is a Formular looked up by name,
                // so old templates with different names end up on separate Formulare; if no name
                // matches, a new Formular is created with the old name.
                var oAusgabeElement = AusgabeElementFactory.Empty(oTyp);
                if (oAusgabeElement.UnterstützeFilter == AusgabeElementFilterStatus.Ja)
                {
                    var oTempFormular =
                        cylatroFormularList.FindByTyp(oTyp).FirstOrDefault(formular => formular.cName == name);
                    if (oTempFormular == null)
                    {
                        oTempFormular = new cylatroFormular()
                        {
                            cName = name,
                            nTyp = oTyp
                        };
                    }

                    target = oTempFormular;
                }
            }
            catch
            {
            }

            // Reached with target null when the element has no filter support or the lookup above
            // threw; the first Formular of the type is used, or a new standard one, which the Save
            // below persists.
            if (target == null)
                target = cylatroFormularList.FindByTyp(oTyp).FirstOrDefault() ?? VorlagenManager.CreateStandardFormular(oTyp);
            // Every converted template gets a filter for all dunning levels, together with the
            // company, language and customer group read from the row.
            this.CreateVorlage(target, name, ausgabeModus, firmaId, spracheId, kundenGruppe, cylatroMahnstufe.AlleMahnstufen.cName, neueDaten);
            target.Save();
            return false;
        }

        /// <summary>
        /// Adds templates for the output given by nAusgabe: 0 adds one for each mode the element
        /// type supports, 1 print only, 2 PDF only, 3 email only. Any other value throws, and Run
        /// traces the row as failed.
        /// </summary>
        private void CreateVorlage(cylatroFormular oFormular, string cName, int nAusgabe, int kFirma, int kSprache, int kKundenGruppe, string cMahnstufeName, byte[] bData)
        {
            bool doppelt;
            string drucker;
            this.GetDruckerOptionen(oFormular, out drucker, out doppelt);
            // The three zero arguments leave those filter fields at 0; only company, language,
            // customer group and dunning level name come from the caller.
            FormularFilter filter = new FormularFilter(kFirma, kSprache, kKundenGruppe, 0, 0, 0, cMahnstufeName);
            var element = AusgabeElementFactory.Empty(oFormular.nTyp);
            switch (nAusgabe)
            {
                case 0:
                    if (element.UnterstützteModi.HasFlag(AusgabeModus.Drucken))
                    {
                        VorlagenManager.CreateDruckvorlage(oFormular, cName, filter, bData, drucker, doppelt);
                    }
                    if (element.UnterstützteModi.HasFlag(AusgabeModus.Fax))
                    {
                        // Fax templates always use the manager's fax printer, not the printer
                        // chosen by form type.
                        VorlagenManager.CreateFaxvorlage(oFormular, cName, filter, bData, DruckVorlagenManager.Instance.cFaxdrucker);
                    }
                    if (element.UnterstützteModi.HasFlag(AusgabeModus.PDF))
                    {
                        VorlagenManager.CreatePDFvorlage(oFormular, cName, filter, bData);
                    }
                    if (element.UnterstützteModi.HasFlag(AusgabeModus.Email))
                    {
                        VorlagenManager.CreateMailvorlage(oFormular, cName, filter, bData);
                    }
                    break;
                case 1:
                    VorlagenManager.CreateDruckvorlage(oFormular, cName, filter, bData, drucker, doppelt);
                    break;
                case 2:
                    VorlagenManager.CreatePDFvorlage(oFormular, cName, filter, bData);
                    break;
                case 3:
                    VorlagenManager.CreateMailvorlage(oFormular, cName, filter, bData);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("nAusgabe");
            }
        }

        /// <summary>
        /// Starts from the standard printer with single copies and overrides by form type. Invoices
        /// and credit notes use the invoice printer and its double-print flag, and delivery and
        /// return slips use the delivery slip printer and its flag. Label types use the label
        /// printer with single copies, and every other type keeps the defaults.
        /// </summary>
        private void GetDruckerOptionen(cylatroFormular oFormular, out string cDrucker, out bool bDoppelt)
        {
            cDrucker = DruckVorlagenManager.Instance.cStandarddrucker;
            bDoppelt = false;
            switch (oFormular.nTyp)
            {
                case cylatroFormular.Typen.Rechnung:
                case cylatroFormular.Typen.Gutschrift:
                    cDrucker = DruckVorlagenManager.Instance.cRechnungsdrucker;
                    bDoppelt = DruckVorlagenManager.Instance.bRechnungDoppelt;
                    break;
                case cylatroFormular.Typen.Lieferschein:
                case cylatroFormular.Typen.Retourenschein:
                    cDrucker = DruckVorlagenManager.Instance.cLieferscheindrucker;
                    bDoppelt = DruckVorlagenManager.Instance.bLieferscheinDoppelt;
                    break;

                case cylatroFormular.Typen.Adressetikett:
                case cylatroFormular.Typen.Lagerbarcode:
                case cylatroFormular.Typen.Versandetikett:
                case cylatroFormular.Typen.Wareneingangsetikett:
                case cylatroFormular.Typen.Warenetikett:
                    cDrucker = DruckVorlagenManager.Instance.cEtikettdrucker;
                    break;
            }
        }

        #endregion
    }
}
