/*
 * Fills email templates that have no body, and provides static helpers for building templates. For
 * each Formular, MailvorlagenConverter builds an unsaved template from the standard data for that
 * form type. It then copies that template's HTML body, plain body and subject into every email
 * template whose bodies are both empty. VorlagenManager adds print, fax, PDF and email templates
 * to a Formular and builds standard Formulare; its per-mode methods only change the Formular in
 * memory, so the caller saves it afterwards.
 */
using System;
using System.Diagnostics;
using System.Linq;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Classes.Update.Modules;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe;
using prireTec.classes.Models.Ausgabe.Drucken;
using prireTec.classes.Models.Ausgabe.EMail;
using prireTec.classes.Models.Ausgabe.Vorlagen;
using prireTec.cylatroVersionHandling;
using JetBrains.Annotations;
using CYLATRO.Domain.Base.Collections;
using lormeDor;
using lanvaFen.Reflection;

namespace melveFen.Classes.Update.Tasks.Ausgabesystem
{
    [UsedImplicitly]
    internal class MailvorlagenConverter : IUpdateTaskSilent
    {
        #region Properties

        public VersionCYLATRO StartVersion => new VersionCYLATRO("0.9.9911");
        public int Sort => 0;

        #endregion

        #region Methods

        public void Run()
        {
            foreach (var formular in cylatroFormularList.FindAll().Cast<cylatroFormular>())
            {
                try
                {
                    // Standard data is fetched per Formular; a null or empty result skips that
                    // Formular and leaves its email templates untouched.
                    byte[] daten = FormularVorlageDatenImporter.ImportStandard(formular.nTyp);
                    if (daten != null && daten.Length > 0)
                    {
                        // Serves only as the source of the email text to copy; it is never saved.
                        var vorlage = new cylatroFormularvorlage("Dummy", formular,
                            cylatroFormularvorlage.Typen.EMail, FormularFilter.Default, daten);
                        foreach (cylatroFormularvorlage testVorlage in formular.EMailVorlagen)
                        {
                            Convert(testVorlage, vorlage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure for one Formular is traced with its type and type name, and the
                    // loop continues with the next Formular.
                    Trace.WriteLine(
                        $"Fehler beim Ermitteln der Standardvorlage für Formulartyp {formular.nTyp} ({cylatroFormularRessourceManager.GetVorlagenTypName(formular.nTyp)}): {ex.Message}");
                }
            }
        }

        [TesterVisible]
        public static void Test()
        {
            new MailvorlagenConverter().Run();
        }

        /// <summary>
        /// Copies only when both bodies are empty, and then replaces the subject as well, so a
        /// template with any body text keeps its own subject. Every template passed in is saved,
        /// changed or not.
        /// </summary>
        private void Convert(cylatroFormularvorlage vorlage, cylatroFormularvorlage standardVorlage)
        {
            var oMail = vorlage.Daten.EMailDaten;
            if (string.IsNullOrEmpty(oMail.BodyHtml) && string.IsNullOrEmpty(oMail.BodyPlain))
            {
                oMail.BodyHtml = standardVorlage.Daten.EMailDaten.BodyHtml;
                oMail.BodyPlain = standardVorlage.Daten.EMailDaten.BodyPlain;
                oMail.Subject = standardVorlage.Daten.EMailDaten.Subject;
            }

            vorlage.Save();
        }

        private readonly TaltaTorress _progress = new TaltaTorress();

        public IProgress Progress => _progress;

        #endregion
    }
    /// <summary>
    /// Only CreateVorlage saves the Formular; the other methods leave saving to the caller.
    /// </summary>
    internal static class VorlagenManager
    {
        #region Methods
        /// <summary>
        /// Adds a "Standardvorlage" with the default filter for each output mode the form type
        /// supports, importing the standard data once per mode. A mode whose standard data is null
        /// or empty is skipped, and the Formular is saved even if no template was added.
        /// </summary>
        public static void CreateVorlage(cylatroFormular oFormular)
        {
            var element = AusgabeElementFactory.Empty(oFormular.nTyp);
            if (element.UnterstützteModi.HasFlag(AusgabeModus.Drucken))
            {
                var daten = FormularVorlageDatenImporter.ImportStandard(oFormular.nTyp);
                if (daten != null && daten.Length > 0)
                    CreateDruckvorlage(oFormular, "Standardvorlage", FormularFilter.Default, daten,
                        Drucker.Standarddrucker.cValue, false);
            }
            if (element.UnterstützteModi.HasFlag(AusgabeModus.Fax))
            {
                var daten = FormularVorlageDatenImporter.ImportStandard(oFormular.nTyp);
                if (daten != null && daten.Length > 0)
                    CreateFaxvorlage(oFormular, "Standardvorlage", FormularFilter.Default, daten, Drucker.StandardFaxdrucker.cValue);
            }
            if (element.UnterstützteModi.HasFlag(AusgabeModus.PDF))
            {
                var daten = FormularVorlageDatenImporter.ImportStandard(oFormular.nTyp);
                if (daten != null && daten.Length > 0)
                    CreatePDFvorlage(oFormular, "Standardvorlage", FormularFilter.Default, daten);
            }
            if (element.UnterstützteModi.HasFlag(AusgabeModus.Email))
            {
                var daten = FormularVorlageDatenImporter.ImportStandard(oFormular.nTyp);
                if (daten != null && daten.Length > 0)
                    CreateMailvorlage(oFormular, "Standardvorlage", FormularFilter.Default, daten);
            }
            oFormular.Save();
        }

        public static void CreateDruckvorlage(cylatroFormular oFormular, string cName, FormularFilter filter, byte[] bData, string cDrucker, bool bDoppelt)
        {
            // The literal "Drucker aus Vorlage nutzen" maps to the FromTemplate value and a null
            // or empty name maps to None; any other name is stored as given. The fax setting below
            // follows the same rule.
            oFormular.DruckEinstellung.cDruckername1 = cDrucker == "Drucker aus Vorlage nutzen"
                                                            ? Drucker.FromTemplate.cValue
                                                            : (string.IsNullOrEmpty(cDrucker)
                                                                    ? Drucker.None.cValue
                                                                    : cDrucker);
            // Only the first printer slot is used: the second gets None and zero copies, while the
            // first prints two copies when bDoppelt is set.
            oFormular.DruckEinstellung.cDruckername2 = Drucker.None.cValue;
            oFormular.DruckEinstellung.nKopien1 = bDoppelt ? 2 : 1;
            oFormular.DruckEinstellung.nKopien2 = 0;
            // For index i below 2 the plain name is used, otherwise a numbered suffix, e.g. i = 3
            // yields "Name #2". cName itself is not changed.
            ConstraintListBase<cylatroFormularvorlage>.AddIndexed(oFormular.DruckVorlagen, i => new cylatroFormularvorlage(i < 2 ? cName : $"{cName} #{i - 1}", oFormular, cylatroFormularvorlage.Typen.Drucker, filter, bData));
        }

        public static void CreateFaxvorlage(cylatroFormular oFormular, string cName, FormularFilter filter, byte[] bData, string cDrucker)
        {
            oFormular.FaxEinstellung.cFaxname = cDrucker == "Drucker aus Vorlage nutzen"
                                                       ? Drucker.FromTemplate.cValue
                                                       : (string.IsNullOrEmpty(cDrucker)
                                                              ? Drucker.None.cValue
                                                              : cDrucker);
            // Same naming rule as the print templates, applied to the fax list.
            ConstraintListBase<cylatroFormularvorlage>.AddIndexed(oFormular.FaxVorlagen, i => new cylatroFormularvorlage(i < 2 ? cName : $"{cName} #{i - 1}", oFormular, cylatroFormularvorlage.Typen.Fax, filter, bData));
        }

        public static void CreatePDFvorlage(cylatroFormular oFormular, string cName, FormularFilter filter, byte[] bData)
        {
            ConstraintListBase<cylatroFormularvorlage>.AddIndexed(oFormular.SpeichernVorlagen, i => new cylatroFormularvorlage(i < 2 ? cName : $"{cName} #{i - 1}", oFormular, cylatroFormularvorlage.Typen.Pdf, filter, bData));
        }

        public static void CreateMailvorlage(cylatroFormular oFormular, string cName, FormularFilter filter, byte[] bData)
        {
            ConstraintListBase<cylatroFormularvorlage>.AddIndexed(oFormular.EMailVorlagen, i => new cylatroFormularvorlage(i < 2 ? cName : $"{cName} #{i - 1}", oFormular, cylatroFormularvorlage.Typen.EMail, filter, bData));
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Returns an unsaved Formular named after the type's display name and marked as standard;
        /// it has no templates until a caller adds them.
        /// </summary>
        public static cylatroFormular CreateStandardFormular(cylatroFormular.Typen eFormularTyp)
        {
            cylatroFormular oFormular = new cylatroFormular
            {
                cName = EnumReader.GetDisplayName(eFormularTyp),
                nTyp = eFormularTyp,
                nStandard = 1
            };
            return oFormular;
        }

        #endregion
    }
}
