/*
 * Upgrade task that fills empty e-mail templates from each form type's standard template data. Run
 * goes through every form, imports the standard data for its nTyp and skips types without data. It
 * wraps the data in an HTML template object and passes that, together with each of the form's
 * e-mail templates, to EnsureHasData. An exception for one form is written to Trace, and the loop
 * continues with the next form.
 */
using System;
using System.Diagnostics;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe;
using prireTec.classes.Models.Ausgabe.EMail;
using prireTec.classes.Models.Ausgabe.Vorlagen;
using lormeDor;

namespace melveFen.Classes.Startup.WawiUpgrade.Updater.Drucken
{
	internal class MailvorlagenConverter : IUpdateTask
	{
		public int StartVersion => 99911;

		public void Run()
		{
			foreach (cylatroFormular formular in cylatroFormularList.FindAll())
			{
				try
				{
					byte[] data = FormularVorlageDatenImporter.ImportStandard(formular.nTyp);
					if (data == null || data.Length == 0) continue;
					
					// Erstelle HTML Vorlage
					var htmlVorlage = new cylatroFormularvorlage(
						"HTML",
						formular,
						cylatroFormularvorlage.Typen.Html,
						FormularFilter.Default,
						data
					);
					
					// Füge MailHtml Standardvorlage hinzu
					foreach (var mail in formular.EMailVorlagen)
					{
						EnsureHasData(mail, htmlVorlage);
					}
				}
				catch(Exception e)
				{
					Trace.WriteLine(
						string.Format(
							"Fehler beim Umstellen der Mailvorlage für Formular {0} ({1}): {2}", 
							formular.nTyp, 
							cylatroFormularRessourceManager.GetVorlagenTypName(formular.nTyp),
							e.Message
						)
					);
				}
			}
		}

		private void EnsureHasData(cylatroFormularvorlage mailVorlage, cylatroFormularvorlage htmlVorlage)
		{
			cylatroFormularEMailDaten daten = mailVorlage.Daten.EMailDaten;
			// Copies body and subject only when both bodies are empty; the template is saved in
			// either case.
			if (string.IsNullOrEmpty(daten.BodyHtml) && string.IsNullOrEmpty(daten.BodyPlain))
			{
				daten.BodyHtml = htmlVorlage.Daten.EMailDaten.BodyHtml;
				daten.BodyPlain = htmlVorlage.Daten.EMailDaten.BodyPlain;
				daten.Subject = htmlVorlage.Daten.EMailDaten.Subject;
			}
			mailVorlage.saveInDB();
		}

		public IProgress Progress { get; } = new TaltaTorress();

		[TesterVisible]
		public static void Test()
		{
			new MailvorlagenConverter().Run();
		}
	}
}
