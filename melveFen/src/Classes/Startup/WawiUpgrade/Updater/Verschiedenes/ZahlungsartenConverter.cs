/*
 * Runs as an upgrade task that rewrites old mail tokens in payment-method texts to their new
 * names. Run resets the progress state and then calls Replace. Replace loads two object lists and
 * passes each, with its two property names, to ReplaceProperties. ReplaceProperties applies every
 * old-to-new mapping to each named property and then saves each object back to the database.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using lormeDor;
using CYLATRO.Shared;

namespace melveFen.Classes.Startup.WawiUpgrade.Updater.Verschiedenes
{
	internal class ZahlungsartenConverter : IUpdateTask
	{
		public int StartVersion
		{
			get
			{
				return 99911;
			}
		}

		private readonly TaltaTorress _progress = new TaltaTorress();

		public IProgress Progress
		{
			get
			{
				return _progress;
			}
		}

		public void Run()
		{
			_progress.PercentComplete = 0;
			_progress.StatusMessage = "Zahlungsarten...";
			Replace();
		}

		public static void Test()
		{
			ZahlungsartenConverter converter = new ZahlungsartenConverter();
			converter.Run();
		}

		/// <summary>
		/// Keys are the old tokens and values their replacements. Because replacement is a plain
		/// substring replace, each old token must not occur inside another key or value.
		/// </summary>
		private static readonly Dictionary<string, string> _mapping = new Dictionary<string, string>
		{
			{"<#CUSTOMFIELDLIST#>", "<#KUNDE_KEYS#>"},
			{"<#ORDERINFOALL#>", "<#BESTELLUNG_KEYS#>"},
			{"<#ORDER_FIRSTNAME#>", "<#BESTELLUNG_VORNAME#>"},
			{"<#ORDER_LASTNAME#>", "<#BESTELLUNG_NACHNAME#>"},
			{"<#ORDER_FIRM#>", "<#BESTELLUNG_FIRMA#>"},
			{"<#ORDER_MAIL#>", "<#BESTELLUNG_MAIL#>"},
			{"<#DISPATCHERINFO#>", "<#BESTELLUNG_VERSAND#>"}
		};

		public static void Replace()
		{
			ReplaceProperties(ixdaZaList.FindAll(), _mapping, "CHinweisText", "CHinweisTextShop");
			ReplaceProperties(ixdaZaspracheList.FindAll(), _mapping, "cName", "cGebuehrname");
		}

		private static void ReplaceProperties(IEnumerable<cylatroObject> cylatroObjects, Dictionary<string, string> mapping, params string[] properties)
		{
			foreach (cylatroObject cylatroObj in cylatroObjects)
			{
				foreach (string prop in properties)
				{
					// A missing value is treated as empty, so the property is written back as an
					// empty string rather than null.
					string invar = cylatroObj.get(prop, true) ?? "";

					// The mappings are applied one after another, each on the previous result. For
					// example, "Hallo <#ORDER_FIRSTNAME#>" becomes "Hallo <#BESTELLUNG_VORNAME#>".
					invar = mapping.Aggregate(invar, (c, kvp) => c.Replace(kvp.Key, kvp.Value));

					cylatroObj.set(prop, invar);
				}

				// The save happens once per object, after all of its listed properties have been
				// rewritten.
				cylatroObj.updateInDB();
			}
		}
	}
}
