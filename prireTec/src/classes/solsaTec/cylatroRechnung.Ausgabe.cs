using System;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroRechnung
    {
        /// <summary>Wann die Rechnung zuletzt gedruckt wurde.</summary>
        public DateTime dDruckdatum
        {
            get { return getDate("dDruckdatum"); }
            set { set("dDruckdatum", value); }
        }

        /// <summary>Der Auftrag (tBestellung) der Rechnung.</summary>
        public cylatroBestellung Auftrag => new cylatroBestellung(tBestellung_kBestellung);

        public cylatroKunde Kunde => new cylatroKunde(tKunde_kKunde);

        public cylatroFirma Firma => new cylatroFirma(kFirma);
    }
}
