/*
 * Creates default output templates for forms that have none, using printer names read from the
 * current user's registry and two duplicate-print settings. NichtVorhandeneVorlagenErzeugen walks
 * the form list and deletes the two incoming-goods processing form types. For every other form
 * with no print, fax, email or save template, it asks an empty output element which modes the
 * form's type supports. It then imports the standard template data, creates one template per
 * supported mode and saves the form. GetDruckerOptionen picks the printer and the duplicate flag
 * by form type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Update.Tasks.Ausgabesystem;
using prireTec.classes.solsaTec;
using Microsoft.Win32;
using prireTec.classes.Models.Ausgabe;
using prireTec.classes.Models.Ausgabe.Helper;
using prireTec.classes.Models.Ausgabe.Vorlagen;
using melveFen.Classes.Ausgabe.Elemente;
using prireTec.classes.Models.Ausgabe.Katalog;
using lormeDor;

namespace melveFen.Classes.Update.Modules
{
    public class DruckVorlagenManager
    {
        /// <summary>
        /// Built once by the static initializer, so the registry values and duplicate settings
        /// below are read a single time and later changes are not seen by this instance.
        /// </summary>
        public static DruckVorlagenManager Instance = new DruckVorlagenManager();

        /// <summary>
        /// A missing registry key or value gives an empty string, because ReadCylatroRegistry
        /// passes null through Convert.ToString.
        /// </summary>
        public readonly string cStandarddrucker;
        public readonly string cRechnungsdrucker;
        public readonly string cEtikettdrucker;
        public readonly string cLieferscheindrucker;
        public readonly string cFaxdrucker;

        /// <summary>
        /// True unless the matching setting equals "N" in any letter case, so a null or any other
        /// value also gives true.
        /// </summary>
        public readonly bool bRechnungDoppelt;
        public readonly bool bLieferscheinDoppelt;

        private DruckVorlagenManager()
        {
            cStandarddrucker = ReadCylatroRegistry("Printer");
            cRechnungsdrucker = ReadCylatroRegistry("Rechnungsdrucker");
            cEtikettdrucker = ReadCylatroRegistry("Etikettendrucker");
            cLieferscheindrucker = ReadCylatroRegistry("Lieferscheindrucker");
            cFaxdrucker = ReadCylatroRegistry("Fax");

            bRechnungDoppelt = !string.Equals(prireTec.classes.solsaTec.cylatroEinstellungen.oEinstellungen.cRechnung2x, "N",
                                                        StringComparison.InvariantCultureIgnoreCase);

            bLieferscheinDoppelt = !string.Equals(prireTec.classes.solsaTec.cylatroEinstellungen.oEinstellungen.cLieferschein2x, "N",
                                                        StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// If a progress object is given, it is set before each form from the count already
        /// handled. For example, 4 forms give 0, 25, 50 and 75, and 100 is never set here. An empty
        /// list skips the loop, so there is no division by zero.
        /// </summary>
        public void NichtVorhandeneVorlagenErzeugen(List<cylatroFormular> formulare, TaltaTorress progress)
        {
            int currentIndex = 0;
            foreach (var formular in formulare)
            {
                if(progress != null)
                    progress.PercentComplete = currentIndex * 100 / formulare.Count;
                currentIndex++;

                //Formulare ohne PDF Vorlagen löschen
                if (formular.nTyp == cylatroFormular.Typen.Verarbeitung_WarenEingangslieferschein
                    || formular.nTyp == cylatroFormular.Typen.Verarbeitung_WarenEingangsRechnung)
                {
                    // Forms of these two types are deleted whether or not they have templates, and
                    // nothing else is done for them.
                    formular.Delete();
                    continue;
                }

                //fehlende Vorlagen erzeugen
                if (formular.DruckVorlagen.Count + formular.FaxVorlagen.Count + formular.EMailVorlagen.Count + formular.SpeichernVorlagen.Count == 0)
                {
                    string drucker;
                    bool bDoppelt;
                    GetDruckerOptionen(formular, out drucker, out bDoppelt);

                    // The empty element of the form's type only serves to report which output
                    // modes that type supports.
                    var element = AusgabeElementFactory.Empty(formular.nTyp);

                    //FormularVorlage aus dem Import erstellen, falls vorhanden
                    if ((element.UnterstützteModi & AusgabeModi.Druck) == AusgabeModi.Druck)
                    {
                        // Each supported mode imports the standard data again. A null or empty
                        // import creates no template for that mode.
                        var vorlage = FormularVorlageDatenImporter.ImportStandard(formular.nTyp);

                        if (vorlage != null && vorlage.Length > 0)
                            VorlagenManager.CreateDruckvorlage(formular, "Standardvorlage", FormularFilter.Default, vorlage,
                                                                  drucker, bDoppelt);
                    }

                    // Fax templates always use the fax printer from the registry, not the
                    // type-specific printer chosen above, and carry no duplicate flag.
                    if ((element.UnterstützteModi & AusgabeModi.Fax) == AusgabeModi.Fax)
                    {
                        var vorlage = FormularVorlageDatenImporter.ImportStandard(formular.nTyp);

                        if (vorlage != null && vorlage.Length > 0)
                            VorlagenManager.CreateFaxvorlage(formular, "Standardvorlage", FormularFilter.Default, vorlage,
                                                             cFaxdrucker);
                    }

                    if ((element.UnterstützteModi & AusgabeModi.PDF) == AusgabeModi.PDF)
                    {
                        var vorlage = FormularVorlageDatenImporter.ImportStandard(formular.nTyp);

                        if (vorlage != null && vorlage.Length > 0)
                            VorlagenManager.CreatePDFvorlage(formular, "Standardvorlage", FormularFilter.Default, vorlage);
                    }

                    if ((element.UnterstützteModi & AusgabeModi.Mail) == AusgabeModi.Mail)
                    {
                        var vorlage = FormularVorlageDatenImporter.ImportStandard(formular.nTyp);

                        if (vorlage != null && vorlage.Length > 0)
                            VorlagenManager.CreateMailvorlage(formular, "Standardvorlage", FormularFilter.Default, vorlage);
                    }

                    // Saved even when no mode produced a template.
                    formular.Save();
                }
            }
        }

        /// <summary>
        /// Splits the key at backslashes: the last part is the value name and the rest becomes the
        /// subkey path under the fixed HKEY_CURRENT_USER key. "Printer" reads the value Printer
        /// directly under that key, while "A\B" would read value B under subkey A.
        /// </summary>
        private static string ReadCylatroRegistry(string cKey)
        {
            string[] registryEntries = cKey.Split('\\');
            var entry = Registry.GetValue(
                @"HKEY_CURRENT_USER\Software\cylatro-software\eazyBusiness\"
                + string.Join(@"\", registryEntries.Take(registryEntries.Length - 1)),
                registryEntries.Last(), null);

            return Convert.ToString(entry);
        }

        /// <summary>
        /// Starts from the standard printer without duplicate printing. Invoice and delivery note
        /// types take their own printer and duplicate flag, and the label types take only the label
        /// printer.
        /// </summary>
        private void GetDruckerOptionen(cylatroFormular oFormular, out string cDrucker, out bool bDoppelt)
        {
            cDrucker = cStandarddrucker;
            bDoppelt = false;

            switch (oFormular.nTyp)
            {
                //Rechnung
                case cylatroFormular.Typen.Rechnung:
                case cylatroFormular.Typen.Verarbeitung_WarenEingangsRechnung:
                    cDrucker = cRechnungsdrucker;
                    bDoppelt = bRechnungDoppelt;
                    break;

                //Lieferschein
                case cylatroFormular.Typen.Lieferschein:
                case cylatroFormular.Typen.Verarbeitung_WarenEingangslieferschein:
                    cDrucker = cLieferscheindrucker;
                    bDoppelt = bLieferscheinDoppelt;
                    break;

                //Etiketten
                case cylatroFormular.Typen.PaketLabel:
                case cylatroFormular.Typen.Labelmuster:
                case cylatroFormular.Typen.ArtikelEtikett:
                case cylatroFormular.Typen.Versandetikett:
                case cylatroFormular.Typen.Lagerplatzetikett:
                    cDrucker = cEtikettdrucker;
                    break;
            }
        }
    }
}
