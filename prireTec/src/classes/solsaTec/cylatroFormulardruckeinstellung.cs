using prireTec.classes.Models.Ausgabe.Drucken;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tFormularDruckeinstellung: auf welchen Druckern und wie oft ein Formular für einen Benutzer an
    /// einem Rechner gedruckt wird.
    /// </summary>
    public class cylatroFormulardruckeinstellung : cylatroObject
    {
        public cylatroFormulardruckeinstellung()
            : base("tFormularDruckeinstellung", "kFormular", "kBenutzer", "cRechnername")
        {
        }

        public int kFormular
        {
            get { return getInt("kFormular"); }
            set { set("kFormular", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public string cRechnername
        {
            get { return get("cRechnername", true); }
            set { set("cRechnername", value); }
        }

        /// <summary>Der erste Drucker (<see cref="Drucker.cValue"/>).</summary>
        public string cDruckername1
        {
            get { return get("cDruckername1", true); }
            set { set("cDruckername1", value); }
        }

        /// <summary>Der zweite Drucker (<see cref="Drucker.cValue"/>).</summary>
        public string cDruckername2
        {
            get { return get("cDruckername2", true); }
            set { set("cDruckername2", value); }
        }

        public int nKopien1
        {
            get { return getInt("nKopien1"); }
            set { set("nKopien1", value); }
        }

        public int nKopien2
        {
            get { return getInt("nKopien2"); }
            set { set("nKopien2", value); }
        }

        /// <summary>Das Formular der Einstellung.</summary>
        public cylatroFormular Formular
        {
            get
            {
                var oFormular = new cylatroFormular();
                oFormular.fillFromDB(kFormular);
                return oFormular;
            }
        }

        /// <summary>Die Einstellung des Formulars: sein erster Drucker.</summary>
        public string cFormularEinstellungen => cDruckername1;

        /// <summary>Der Drucker, auf dem das Formular tatsächlich gedruckt wird: beim Standarddrucker der des Systems.</summary>
        public string cAktiveEinstellung
        {
            get
            {
                if (cDruckername1 == Drucker.Standarddrucker.cValue)
                    return cNameStandarddrucker;
                return Drucker.VerfuegbareDruckerFuerSetup.FirstOrDefault(oDrucker => oDrucker.cValue == cDruckername1)?.cName ?? cDruckername1;
            }
        }

        /// <summary>Der Standarddrucker des Systems.</summary>
        public string cNameStandarddrucker => Drucker.NameStandarddrucker;

        /// <summary>Der Standardpapierschacht des Standarddruckers.</summary>
        public string cNameStandardpapierschacht => new System.Drawing.Printing.PrinterSettings().DefaultPageSettings.PaperSource?.SourceName ?? string.Empty;
    }
}
