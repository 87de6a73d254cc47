/*
 * Moves every row of the old cylatroDruckvorlage table into form templates, then fills gaps with
 * standard templates, reporting progress and status through one shared TaltaTorress object. Run
 * first hands each old row to ExtrahiereVorlageInDatenbank, which maps the old type to a form
 * type, picks or creates a matching cylatroFormular and lets ErstelleVorlage add print, fax, save
 * or e-mail templates through the Add helpers. Run then creates a form for each form type that has
 * none, except the two Zahlungsavis types, and deletes any forms of those two types. Forms left
 * without any template get standard data for each output mode their form type allows. A random
 * temporary folder is created at the start and removed in a finally block.
 */
using System;
using System.Linq;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe;
using prireTec.classes.Models.Ausgabe.Drucken;
using prireTec.classes.Models.Ausgabe.Einstellungen;
using prireTec.classes.Models.Ausgabe.Vorlagen;
using prireTec.Collections;
using prireTec.Reflection;
using lormeDor;
using lanvaFen.Attributes;
using CYLATRO.Framework.Core.Tools.Attributes;
using Microsoft.Win32;

namespace melveFen.Classes.Startup.WawiUpgrade.Updater.Drucken
{
    /// <summary>
    /// Upgrade task that moves the old print templates from the cylatroDruckvorlage table into
    /// form-based output settings. It then makes sure every form type has a form, and gives empty
    /// forms standard templates.
    /// </summary>
    class DruckvorlagenConverter : IUpdateTask
    {
        private readonly TaltaTorress _oTaltaTorress = new TaltaTorress();
        /// <summary>
        /// A fresh random folder name under the system temp path is chosen per instance; Run
        /// creates it first and deletes it with all contents in its finally block.
        /// </summary>
        private readonly string _cTemporaryFolderPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());

        /// <summary>
        /// Each path field is read from HKEY_LOCAL_MACHINE once, when the converter is constructed,
        /// and is an empty string when the key or value is missing.
        /// </summary>
        private readonly string _cPfadStandardVorlageLieferschein = SharedPathCalculator(@"SOFTWARE\CYLATRO-Software\CYLATRO-Vorlagen\Vorlage\Shipment.2012.cylatroForm");
        private readonly string _cPfadStandardVorlageMahnung = SharedPathCalculator(@"SOFTWARE\CYLATRO-Software\CYLATRO-Vorlagen\Vorlage\Dunning.2012.cylatroForm");
        private readonly string _cPfadStandardVorlageEtikett = SharedPathCalculator(@"SOFTWARE\CYLATRO-Software\CYLATRO-Vorlagen\Vorlage\Label.104x199.cylatroForm");
        private readonly string _cPfadStandardVorlageCD = SharedPathCalculator(@"SOFTWARE\CYLATRO-Software\CYLATRO-Vorlagen\Vorlage\LabelCD.cylatroForm");
        private readonly string _cPfadStandardVorlageRechnung = SharedPathCalculator(@"SOFTWARE\CYLATRO-Software\CYLATRO-Vorlagen\Vorlage\Invoice.2012.cylatroForm");

        /// <summary>
        /// Wird in der Rechnung als Grund für eine Druckkopie anstatt "Kopie" "Duplikat" verwendet
        /// </summary>
        private readonly bool _bRechnungDruckGrundDuplikat = !string.Equals(solsaTec.cylatroEinstellungen.oEinstellungen.cRechnung2x, "Kopie", StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// Wird im Lieferschein als Grund für eine Druckkopie anstatt "Kopie" "Duplikat" verwendet
        /// </summary>
        private readonly bool _bLieferscheinDruckGrundDuplikat = !string.Equals(solsaTec.cylatroEinstellungen.oEinstellungen.cLieferschein2x, "Kopie", StringComparison.InvariantCultureIgnoreCase);

        internal DruckvorlagenConverter()
        {
            _oTaltaTorress = _oTaltaTorress ?? new TaltaTorress();
        }

        public int StartVersion => 09_99_894;

        /// <summary>
        /// Exposes the same object whose PercentComplete and StatusMessage Run updates, so a caller
        /// can observe the whole run through it.
        /// </summary>
        public IProgress Progress => _oTaltaTorress;

        public void Run()
        {
            _oTaltaTorress.PercentComplete = 0;
            _oTaltaTorress.StatusMessage = @"Vorlagen extrahieren...";
            System.IO.Directory.CreateDirectory(_cTemporaryFolderPath);
            try
            {
                // Loads every row of the old table as generic objects, so each column is read by
                // name below.
                var alleVorlagen_list = new cylatroObjectList<cylatroObject>("cylatroDruckvorlage");
                int vorlagenAnzahl = alleVorlagen_list.Count;
                int vorlagenZaehler = 0;
                foreach (var item in alleVorlagen_list)
                {
                    string strLog = "";
                    try
                    {
                        int nLLVorlage = 0;
                        // LLVorlage is used here only to find a readable name for the error trace;
                        // a value that isn't an integer just leaves strLog empty.
                        string cLLVorlage = item.get("LLVorlage", true);
                        if (int.TryParse(cLLVorlage, out nLLVorlage))
                        {
                            var dv = cylatroDruckvorlageList.FindByLLVorlage(nLLVorlage).FirstOrDefault();
                            if (dv != null && dv.kDruckvorlage > 0)
                            {
                                strLog = dv.cName;
                            }
                        }

                        // Integer percentage before each row, e.g. row index 3 of 8 gives 300 / 8
                        // = 37. With no rows the loop body never runs, so the division by zero
                        // cannot occur.
                        _oTaltaTorress.PercentComplete = vorlagenZaehler * 100 / vorlagenAnzahl;
                        _oTaltaTorress.StatusMessage = @"Extrahiere Vorlage " + cLLVorlage;
                        ExtrahiereVorlageInDatenbank(item);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one template never stops the loop. It is traced with the
                        // name when the old template could be matched to a named Druckvorlage;
                        // otherwise it is traced without the name.
                        if (strLog.Length > 0)
                        {
                            System.Diagnostics.Trace.WriteLine(
                                $"Fehler bei Druckvorlage {strLog}: {ex.Message}"
                            );
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine(
                                $"Fehler bei Druckvorlage: {ex.Message}"
                            );
                        }
                    }
                    // The counter advances whether or not the row failed, so the percentage keeps
                    // moving past bad rows.
                    vorlagenZaehler++;
                }

                _oTaltaTorress.StatusMessage = "Erzeuge Vorlagen...";
                _oTaltaTorress.PercentComplete = 0;
                var alleFormulare_list = cylatroFormularList.FindAll();
                // For every form type except the two Zahlungsavis types, a form is created and
                // saved only when no existing form has that type; its name is the type's display
                // name.
                foreach (var mytyp in Enum.GetValues(typeof(cylatroFormular.Typen)).Cast<cylatroFormular.Typen>().Where(c => c != cylatroFormular.Typen.ZahlungsavisVersand && c != cylatroFormular.Typen.Zahlungsavis).Where(mytyp => alleFormulare_list.All(c => c.nTyp != mytyp)))
                {
                    var formular = Formular(mytyp);
                    formular.saveInDB();
                }

                _oTaltaTorress.PercentComplete = 20;
                // Reloaded so the forms saved just above are included in the pass that fills empty
                // forms.
                alleFormulare_list = cylatroFormularList.FindAll();

                int i = 0;
                foreach (var c in alleFormulare_list)
                {
                    // Same integer scheme as above; this loop only runs when Count is at least 1,
                    // so the division is never by zero.
                    _oTaltaTorress.PercentComplete = i * 100 / alleFormulare_list.Count;
                    i++;
                    // Forms of the two Zahlungsavis types are removed from the database, whether
                    // they existed before or came from an old template.
                    if (c.nTyp == cylatroFormular.Typen.Zahlungsavis || c.nTyp == cylatroFormular.Typen.ZahlungsavisVersand)
                    {
                        c.deleteInDB();
                        continue;
                    }

                    // A form that already has at least one template of any kind is left untouched;
                    // only forms with all four lists empty get standard templates.
                    if (c.DruckVorlagen.Count + c.FaxVorlagen.Count + c.EMailVorlagen.Count + c.SpeichernVorlagen.Count != 0)
                    {
                        continue;
                    }

                    // Noch keine resultierende Vorlage zu diesem Typ gefunden.
                    // Holen wir uns doch mal die Standardmäßigen Layouts und ergänzen sie.
                    WawiPrinterStandardMode(c, out var cDrucker, out bool bDuplex);
                    // Verfuegbaremodus is tested as bit flags: 1 adds a print template, 2 a fax
                    // template, 4 a save template and 8 an e-mail template. For example, a value
                    // of 5 adds print and save templates.
                    var zuordnung = cylatroAusgabeFormularZuordnung.Instance.Get(c.nTyp);


                    if (((int)zuordnung.Verfuegbaremodus & 1) != 0)
                    {
                        // Standard data is imported again for each allowed mode; null or empty
                        // data skips that mode without error.
                        var data = FormularVorlageDatenImporter.ImportStandard(c.nTyp);
                        if (data != null && data.Length > 0)
                        {
                            Add(c, "Standard", FormularFilter.Default, data, cDrucker, bDuplex);
                        }
                    }
                    if (((int)zuordnung.Verfuegbaremodus & 2) != 0)
                    {
                        var data = FormularVorlageDatenImporter.ImportStandard(c.nTyp);
                        if (data != null && data.Length > 0)
                        {
                            // The fax overload receives the registry-derived invoice template path
                            // as its fax name.
                            Add(c, "Standard", FormularFilter.Default, data, _cPfadStandardVorlageRechnung);
                        }
                    }
                    if (((int)zuordnung.Verfuegbaremodus & 4) != 0)
                    {
                        var data = FormularVorlageDatenImporter.ImportStandard(c.nTyp);
                        if (data != null && data.Length > 0)
                        {
                            AddSpeichern(c, "Standard", FormularFilter.Default, data);
                        }
                    }
                    if (((int)zuordnung.Verfuegbaremodus & 8) != 0)
                    {
                        var data = FormularVorlageDatenImporter.ImportStandard(c.nTyp);
                        if (data != null && data.Length > 0)
                        {
                            AddEMail(c, "Standard", FormularFilter.Default, data);
                        }
                    }

                    // Saved once, after all modes were added, so the new templates and changed
                    // print settings are written together.
                    c.saveInDB();
                }
            }
            finally
            {
                // Runs even when an exception leaves the try block, so the temporary folder never
                // outlives Run; the progress is then still set to 100 before the exception
                // propagates.
                if (System.IO.Directory.Exists(_cTemporaryFolderPath))
                {
                    System.IO.Directory.Delete(_cTemporaryFolderPath, true);
                }

                _oTaltaTorress.PercentComplete = 100;
                _oTaltaTorress.StatusMessage = @"Aufräumen fertig.";
            }
        }

        /// <summary>
        /// Lets a tester start the conversion by hand; Run executes inside a task dialog that shows
        /// the converter's own progress object.
        /// </summary>
        [TesterVisible, CYLATRODisplayName("Vorlagen konvertieren")]
        public static void Test()
        {
            var converter = new DruckvorlagenConverter();
            lormeDor.cylatroTaskDialog.HandleTask(converter.Run, "Vorlagen konvertieren...", "Fehler beim Konvertieren der Vorlagen.", true, progress: converter._oTaltaTorress);
        }

        #region converting

        /// <summary>
        /// Overwrites the form's print settings on every call, so when several templates are added
        /// the last call decides the printer and copy count. The printer name "WAWI_DEFAULT"
        /// becomes Drucker.FromTemplate, null or empty becomes Drucker.None, and any other value is
        /// kept. bDoppelt true gives two copies on the first printer; the second printer is always
        /// set to none with zero copies.
        /// </summary>
        private static void Add(cylatroFormular oFormular, string cName, FormularFilter filter, byte[] bData, string cDruckername, bool bDoppelt)
        {
            oFormular.DruckEinstellung.cDruckername1 = cDruckername == "WAWI_DEFAULT"
                ? Drucker.FromTemplate.cValue
                : string.IsNullOrEmpty(cDruckername) ? Drucker.None.cValue : cDruckername;

            oFormular.DruckEinstellung.cDruckername2 = Drucker.None.cValue;
            oFormular.DruckEinstellung.nKopien1 = bDoppelt == true ? 2 : 1;
            oFormular.DruckEinstellung.nKopien2 = 0;

            // AddIndexed supplies the index i. Below 2 the name stays as given; at 2 the suffix "
            // (1)" is appended, e.g. "Standard (1)". cName itself is not changed.
            cylatroObjectConstraintList<cylatroFormularvorlage>.AddIndexed(oFormular.DruckVorlagen, i => new cylatroFormularvorlage(cName + (i < 2 ? "" : $" ({i - 1})"), oFormular, cylatroFormularvorlage.Typen.Druck, filter, bData));
        }

        /// <summary>
        /// Sets only the fax name, with the same mapping as the print overload, and adds the
        /// template to FaxVorlagen using the same indexed naming.
        /// </summary>
        private static void Add(cylatroFormular oFormular, string cName, FormularFilter filter, byte[] bData, string cFaxname)
        {
            oFormular.FaxEinstellung.cFaxname = cFaxname == "WAWI_DEFAULT"
                ? Drucker.FromTemplate.cValue
                : string.IsNullOrEmpty(cFaxname) ? Drucker.None.cValue : cFaxname;

            cylatroObjectConstraintList<cylatroFormularvorlage>.AddIndexed(oFormular.FaxVorlagen, i => new cylatroFormularvorlage(cName + (i < 2 ? "" : $" ({i - 1})"), oFormular, cylatroFormularvorlage.Typen.Fax, filter, bData));
        }

        /// <summary>
        /// Adds a save template; unlike the print and fax overloads, no output settings of the form
        /// are touched.
        /// </summary>
        private static void AddSpeichern(cylatroFormular oFormular, string cName, FormularFilter filter, byte[] bData)
        {
            cylatroObjectConstraintList<cylatroFormularvorlage>.AddIndexed(oFormular.SpeichernVorlagen, i => new cylatroFormularvorlage(cName + (i < 2 ? "" : $" ({i - 1})"), oFormular, cylatroFormularvorlage.Typen.Speichern, filter, bData));
        }

        private static void AddEMail(cylatroFormular oFormular, string cName, FormularFilter filter, byte[] bData)
        {
            cylatroObjectConstraintList<cylatroFormularvorlage>.AddIndexed(oFormular.EMailVorlagen, i => new cylatroFormularvorlage(cName + (i < 2 ? "" : $" ({i - 1})"), oFormular, cylatroFormularvorlage.Typen.EMail, filter, bData));
        }

        #endregion converting

        #region Helper

        /// <summary>
        /// Splits the key at the last backslash into the key path and the value name under
        /// HKEY_LOCAL_MACHINE. Example: "...\Vorlage\Label.104x199.cylatroForm" reads the value
        /// "Label.104x199.cylatroForm" from "HKEY_LOCAL_MACHINE\...\Vorlage". A missing key or
        /// value yields null, which Convert.ToString turns into an empty string.
        /// </summary>
        private static string SharedPathCalculator(string cKey)
        {
            // Every backslash-separated part except the last forms the key path; the last part is
            // the value name.
            var aKey = cKey.Split('\\');
            object cValue = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + string.Join(@"\", aKey.Take(aKey.Length - 1)), aKey.Last(), null);

            return Convert.ToString(cValue);
        }

        /// <summary>
        /// Builds an unsaved form of the given type named after the type's display name; callers
        /// save it themselves.
        /// </summary>
        static cylatroFormular Formular(cylatroFormular.Typen mytyp)
        {
            var f = new cylatroFormular
            {
                cName = EnumReader.GetDisplayName(mytyp),
                nTyp = mytyp
            };
            return f;
        }

        #endregion Helper

        #region Einstellungen Converter

        /// <summary>
        /// Turns one old row into templates on a form and saves that form. Rows whose type cannot
        /// be converted are skipped without an exception. Other failures, such as an unknown
        /// kDruckvorlageEinstellung, propagate to Run's per-row catch.
        /// </summary>
        private bool ExtrahiereVorlageInDatenbank(cylatroObject myOldTemplate)
        {
            int mykDruckvorlageEinstellung = myOldTemplate.getInt("kDruckvorlageEinstellung", false);
            int kKunde = myOldTemplate.getInt("kKunde", false);
            int K_Firma = myOldTemplate.getInt("kFirma", false);
            int mynTyp = myOldTemplate.getInt("nTyp", false);


            cylatroDruckvorlage.VorlagenTypen nOldTyp;
            cylatroFormular.Typen nFormularTyp;
            try
            {
                // Casting an int to an enum cannot throw, so this catch only takes failures from
                // ConvertType.
                nOldTyp = (cylatroDruckvorlage.VorlagenTypen)mynTyp;
                nFormularTyp = cylatroFormularRessourceManager.ConvertType(nOldTyp);
            }
            catch
            {
                return false;
            }
            int mykWarenlager = myOldTemplate.getInt("kWarenlager", false);
            string mycName = myOldTemplate.get("cName", true);
            // BFile is read as raw bytes and converted by the importer into data for the target
            // form type.
            byte[] myFile = (byte[])myOldTemplate.get("BFile", typeof(byte[]).Name);

            var data = FormularVorlageDatenImporter.Import(myFile, nFormularTyp);

            // Parameter ermittelt. Suchen wir die passende Formular.
            cylatroFormular curForm = null;
            try
            {
                var zuordnung = cylatroAusgabeFormularZuordnung.Instance.Get(nFormularTyp);
                // When the form type supports no filters, templates are grouped by name instead:
                // an existing form of that type with the old template's name is reused, otherwise
                // a new form with that name is made. Any exception here is ignored and leads to
                // the fallback below.
                if (zuordnung.UnterstützteFilter == FilterTypen.Nothing)
                {
                    curForm = cylatroFormularList.FindByTyp(nFormularTyp).FirstOrDefault(formular => formular.cName == mycName)
                        ?? new cylatroFormular {cName = mycName, nTyp = nFormularTyp};
                }
            }
            catch
            {
            }
            if (curForm == null)
            {
                // Fallback: the first form of the type, or a new form named after the type.
                curForm = cylatroFormularList.FindByTyp(nFormularTyp).FirstOrDefault() ?? Formular(nFormularTyp);
            }

            // If ErstelleVorlage throws, saveInDB is not reached and nothing from this row is
            // written.
            ErstelleVorlage(curForm, mycName, mykDruckvorlageEinstellung, kKunde, K_Firma, mykWarenlager, data);
            curForm.saveInDB();

            return false;
        }

        /// <summary>
        /// my is the old kDruckvorlageEinstellung: 0 adds a template for every mode the form type
        /// allows, 1 only print, 2 only save, 3 only e-mail, and any other value throws. Cases 1 to
        /// 3 ignore the allowed modes of the form type.
        /// </summary>
        private void ErstelleVorlage(cylatroFormular oFormular, string cName, int my, int kKunde, int K_Firma, int mykWarenlager, byte[] data)
        {
            // Neues Formular erzeugen und Einstellungen übernehmen
            WawiPrinterStandardMode(oFormular, out string cDrucker, out bool bDuplex);
            // Customer, company and warehouse from the old row become the template's filter; the
            // remaining three filter values are always zero.
            var filter = new FormularFilter(kKunde, K_Firma, mykWarenlager, 0, 0, 0);
            var zuordnung = cylatroAusgabeFormularZuordnung.Instance.Get(oFormular.nTyp);
            switch (my)
            {
                case 0:
                    if (((int)zuordnung.Verfuegbaremodus & 1) != 0)
                    {
                        Add(oFormular, cName, filter, data, cDrucker, bDuplex);
                    }
                    if (((int)zuordnung.Verfuegbaremodus & 2) != 0)
                    {
                        Add(oFormular, cName, filter, data, _cPfadStandardVorlageRechnung);
                    }
                    if (((int)zuordnung.Verfuegbaremodus & 4) != 0)
                    {
                        AddSpeichern(oFormular, cName, filter, data);
                    }
                    if (((int)zuordnung.Verfuegbaremodus & 8) != 0)
                    {
                        AddEMail(oFormular, cName, filter, data);
                    }
                    break;
                case 1:
                    Add(oFormular, cName, filter, data, cDrucker, bDuplex);
                    break;
                case 2:
                    AddSpeichern(oFormular, cName, filter, data);
                    break;
                case 3:
                    AddEMail(oFormular, cName, filter, data);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(my));
            }
        }

        /// <summary>
        /// Picks the printer value and copy flag for a form type. Lieferschein and Zahlungsavis use
        /// the delivery note path, Rechnung and ZahlungsavisVersand the invoice path, the
        /// newsletter types the label path, and all other types keep the delivery note path. The
        /// flag is true only for the first two groups and only when the matching setting is not
        /// "Kopie" in any letter case. For example, a setting of "Duplikat" or null gives true, so
        /// Add prints two copies.
        /// </summary>
        private void WawiPrinterStandardMode(cylatroFormular formular, out string cDrucker, out bool bDuplex)
        {
            cDrucker = _cPfadStandardVorlageLieferschein;
            bDuplex = false;

            switch (formular.nTyp)
            {
                case cylatroFormular.Typen.Lieferschein:
                case cylatroFormular.Typen.Zahlungsavis:
                    cDrucker = _cPfadStandardVorlageLieferschein;
                    bDuplex = _bLieferscheinDruckGrundDuplikat;
                    break;

                case cylatroFormular.Typen.Rechnung:
                case cylatroFormular.Typen.ZahlungsavisVersand:
                    cDrucker = _cPfadStandardVorlageRechnung;
                    bDuplex = _bRechnungDruckGrundDuplikat;
                    break;

                case cylatroFormular.Typen.Newsletter:
                case cylatroFormular.Typen.NewsletterAlgemein:
                case cylatroFormular.Typen.NewsletterKunde:
                case cylatroFormular.Typen.NewsletterStorno:
                case cylatroFormular.Typen.NewsletterBewerber:
                    cDrucker = _cPfadStandardVorlageEtikett;
                    break;
            }
        }
        #endregion Einstellungen Converter
    }
}
