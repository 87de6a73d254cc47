/*
 * Fills in missing mail defaults on each mailing template of the template sets that have any. An
 * empty sender (or the mandant e-mail placeholder), an empty recipient and an empty subject each
 * get a placeholder built from the design object's default-parameter attributes. Each template is
 * handled inside its own try block, so a failure only adds its set and template name to an error
 * list, and the loop continues. After the loop the data source is synced once. If anything failed,
 * a single HTML message lists the affected templates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using prireTec;
using melveFen.Classes.Update.Interface;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using prireTec.Attributes;
using lanvaFen.Attributes;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class AusgabeSettingsKorrektur : IPostVersionedUpdateTask
    {
        public int Sort => 2;
        public Version StartVersion { get; } = new Version(1, 4, 21, 0);

        public void Run(
            IUpdateProgress updateProgress,
            IMeldungsFramework meldungsFramework
            )
        {
            var db = new DatabaseConnection(DB.ConnectionFactory(), true);
            using var vorlagenDataSource = new VorlagenverwaltungDataSource(db);
            
            var errorlist = new Dictionary<string, List<string>>();
            
            foreach (var item in vorlagenDataSource.Vorlagensets
                         .Where(item => item.VorlagenMailen != null)
                         .SelectMany(item => item.VorlagenMailen))
            {
                try
                {
                    // Maps each default parameter to its attribute's Fullname, read from the type
                    // of a dummy design object. A duplicate parameter makes ToDictionary throw,
                    // which sends this template to the error list.
                    var attributes = AttributesHelper.GetCustomAttributes<AusgabeDefaultParameterAttribute>(
                            item.Vorlage.Vorlagensettyp.AusgabeElementFactory.GetDummyDesignObjekt(db).GetType(), true)
                        .ToDictionary(key => key.AusgabeStandardParameter, value => value.Fullname);

                    if (string.IsNullOrWhiteSpace(item.Vorlage.Mailen.From) || item.Vorlage.Mailen.From.Equals("$$MANDANT_EMAIL$$"))
                    {
                        item.Vorlage.Mailen.From = ParseAttribute(attributes, AusgabeStandardParameter.UnserMandantSender);
                    }
                    if (string.IsNullOrWhiteSpace(item.Vorlage.Mailen.To))
                    {
                        item.Vorlage.Mailen.To = ParseAttribute(attributes, AusgabeStandardParameter.Kundenemail);
                    }
                    if (string.IsNullOrWhiteSpace(item.Vorlage.Mailen.Template.Subject))
                    {
                        item.Vorlage.Mailen.Template.Subject =
                            ParseAttribute(attributes, AusgabeStandardParameter.Betreff);
                    }

                    vorlagenDataSource.CreateOrUpdateVorlage(item.Vorlage);
                }
                catch (Exception)
                {
                    // Groups failed template names by set name and creates the list on a set's
                    // first failure.
                    if (errorlist.TryGetValue(item.Vorlagenset.Name, out var vorlagenNamen))
                    {
                        vorlagenNamen.Add(item.Name);
                    }
                    else
                    {
                        errorlist[item.Vorlagenset.Name] = new List<string>() { item.Name };
                    }
                }
            }

            // Runs even when some templates failed, so the successful updates are still synced.
            vorlagenDataSource.SyncToDatabase();

            if (errorlist.Any())
            {
                // Example: set "A" with failed templates "x" and "y" gives Vorlageset:
                // A<br>Vorlagen: "x""y". Several sets are joined with <br>.
                string GetErrorMessage(Dictionary<string, List<string>> errors)
                {
                    return string.Join("<br>",
                        errors.Select(item =>
                            $"Vorlageset: {item.Key}<br>" +
                            $"Vorlagen: {string.Join("",item.Value.Select(name => $"\"{name}\""))}"));
                }

                meldungsFramework.SetMessageWithStandardHtmlTemplate("Anpassung der Ausgabe-Vorlagen",
                    String.Empty,
                    $"Bei folgenden Ausgabe-Vorlagen konnte die Von- oder An-E-Mail-Adresse nicht auf gew&uuml;nschte<br>" +
                    $"Standard-Werte angepasst werden - diese Anpasung bitte ggf. manuell vornehmen.<br><br>" +
                    "{0}",
                    GetErrorMessage(errorlist));
            }
        }

        private static string ParseAttribute(
            Dictionary<AusgabeStandardParameter, string> attributes,
            AusgabeStandardParameter replacementParameter)
        {
            // Wraps a found Fullname in angle brackets, so F becomes "<F>". A null dictionary
            // returns the empty string. A missing key makes TryGetValue reset returnValue to null,
            // so null is returned.
            var returnValue = string.Empty;
            if (attributes != null && attributes.TryGetValue(replacementParameter, out returnValue))
            {
                returnValue = $"<{returnValue}>";
            }

            return returnValue;
        }
    }
}
