using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;

namespace prireTec.classes.Models.Ausgabe.Drucken
{
    /// <summary>
    /// Ein Drucker, den eine Formulareinstellung nennt: ein installierter Drucker mit seinem Namen oder eine der Wahlen,
    /// die keinen nennen (der Standarddrucker des Systems, der Drucker aus der Vorlage, kein Drucker).
    /// </summary>
    public class Drucker
    {
        /// <summary>Der Standarddrucker des Systems.</summary>
        public static readonly Drucker Standarddrucker = new Drucker("<Standarddrucker>", "Standarddrucker");

        /// <summary>Der Drucker, den die Vorlage nennt.</summary>
        public static readonly Drucker FromTemplate = new Drucker("<AusVorlage>", "Drucker aus Vorlage");

        /// <summary>Kein Drucker.</summary>
        public static readonly Drucker None = new Drucker(string.Empty, "Kein Drucker");

        public Drucker(string cValue, string cName)
        {
            this.cValue = cValue;
            this.cName = cName;
        }

        /// <summary>Was die Einstellung speichert: der Name des Druckers oder das Zeichen einer Wahl.</summary>
        public string cValue { get; }

        /// <summary>Was der Benutzer sieht.</summary>
        public string cName { get; }

        /// <summary>Die Wahlen ohne Drucker, dann die installierten Drucker dieses Rechners.</summary>
        public static IEnumerable<Drucker> VerfuegbareDruckerFuerSetup
        {
            get
            {
                return new[] { Standarddrucker, FromTemplate, None }
                    .Concat(PrinterSettings.InstalledPrinters.Cast<string>().Select(cDrucker => new Drucker(cDrucker, cDrucker)));
            }
        }

        /// <summary>Die installierten Drucker dieses Rechners (die Druckerwahl des WMS).</summary>
        public static IEnumerable<Drucker> InstallierteDrucker
        {
            get { return PrinterSettings.InstalledPrinters.Cast<string>().Select(cDrucker => new Drucker(cDrucker, cDrucker)); }
        }

        /// <summary>Der Name des Standarddruckers des Systems; leer ohne einen.</summary>
        public static string NameStandarddrucker
        {
            get { return new PrinterSettings().PrinterName ?? string.Empty; }
        }
    }
}
