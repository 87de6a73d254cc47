/*
 * Update task that replaces every form of the reminder type with one standard reminder form. The
 * new form carries three templates, a payment reminder and two dunning levels, for each output
 * mode its type supports. Run deletes the old forms, creates the form, imports two standard data
 * sets by name, builds one filter per level, adds the templates mode by mode and saves the form
 * last. The payment reminder uses its own data set, and both dunning levels share the second one.
 */
using System;
using melveFen.Classes.Ausgabe.Elemente;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe;
using prireTec.classes.Models.Ausgabe.Drucken;
using prireTec.classes.Models.Ausgabe.Vorlagen;
using prireTec.cylatroVersionHandling;
using lormeDor;
using JetBrains.Annotations;

namespace melveFen.Classes.Update.Tasks.Ausgabesystem
{
    [UsedImplicitly]
    internal class MahnungsvorlagenAnlegen : IUpdateTaskSilent
    {
        public VersionCYLATRO StartVersion
        {
            get { return new VersionCYLATRO(0, 9, 9979); }
        }

        public int Sort
        {
            get { return 0; }
        }

        /// <summary>
        /// Progress object handed out through Progress; Run never sets a percentage or message on
        /// it.
        /// </summary>
        private readonly TaltaTorress _progress = new TaltaTorress();
        public IProgress Progress { get { return _progress; } }

        public void Run()
        {
            // delete the reminder forms
            cylatroFormularList.DeleteByTyp(new[] { cylatroFormular.Typen.Mahnung });

            var template = VorlagenManager.CreateStandardFormular(cylatroFormular.Typen.Mahnung);
            // Empty output element of the new form's type, used only to read which output modes
            // that type supports.
            var element = AusgabeElementFactory.Empty(template.nTyp);
            var reminderData = FormularVorlageDatenImporter.Import("Zahlungserinnerung_Standard", template.nTyp);
            // Trace.Assert reports a failed check through the trace listeners but does not throw,
            // so Run continues with whatever the import returned.
            System.Diagnostics.Trace.Assert(reminderData != null && reminderData.Length > 0);
            var mahnungData = FormularVorlageDatenImporter.Import("Mahnung_Standard", template.nTyp);
            System.Diagnostics.Trace.Assert(mahnungData != null && mahnungData.Length > 0);

            // The three filters differ only in their label text; the first goes with the reminder
            // data, the other two with the shared dunning data.
            var reminderFilter = new FormularFilter(0, 0, 0, 0, 0, 0, "Mahnstufe 1");
            var mahnungFilter1 = new FormularFilter(0, 0, 0, 0, 0, 0, "Mahnstufe 2");
            var mahnungFilter2 = new FormularFilter(0, 0, 0, 0, 0, 0, "Mahnstufe 3");

            // Bit test on the mode flags: a mode whose bit is clear gets no templates, and each of
            // the four blocks is decided independently.
            if((element.UnterstützteModi & AusgabeModi.Print) != 0) {
                VorlagenManager.CreateDruckvorlage(template, "Zahlungserinnerung", reminderFilter, reminderData, Drucker.Standarddrucker.cValue, false);
                VorlagenManager.CreateDruckvorlage(template, "1. Mahnung", mahnungFilter1, mahnungData, Drucker.Standarddrucker.cValue, false);
                VorlagenManager.CreateDruckvorlage(template, "2. Mahnung", mahnungFilter2, mahnungData, Drucker.Standarddrucker.cValue, false);
            }

            if((element.UnterstützteModi & AusgabeModi.Fax) != 0) {
                VorlagenManager.CreateFaxvorlage(template, "Zahlungserinnerung", reminderFilter, reminderData, Drucker.StandardFaxdrucker.cValue);
                VorlagenManager.CreateFaxvorlage(template, "1. Mahnung", mahnungFilter1, mahnungData, Drucker.StandardFaxdrucker.cValue);
                VorlagenManager.CreateFaxvorlage(template, "2. Mahnung", mahnungFilter2, mahnungData, Drucker.StandardFaxdrucker.cValue);
            }

            if((element.UnterstützteModi & AusgabeModi.Pdf) != 0) {
                VorlagenManager.CreatePDFvorlage(template, "Zahlungserinnerung", reminderFilter, reminderData);
                VorlagenManager.CreatePDFvorlage(template, "1. Mahnung", mahnungFilter1, mahnungData);
                VorlagenManager.CreatePDFvorlage(template, "2. Mahnung", mahnungFilter2, mahnungData);
            }

            if((element.UnterstützteModi & AusgabeModi.Mail) != 0) {
                VorlagenManager.CreateMailvorlage(template, "Zahlungserinnerung", reminderFilter, reminderData);
                VorlagenManager.CreateMailvorlage(template, "1. Mahnung", mahnungFilter1, mahnungData);
                VorlagenManager.CreateMailvorlage(template, "2. Mahnung", mahnungFilter2, mahnungData);
            }

            // Saved once, after the templates for all supported modes have been created against
            // it.
            template.Save();
        }
    }
}
