using System;
using System.Linq;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using prireTec.classes.solsaTec.Verkauf;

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

        /// <summary>
        /// Der Empfänger der Rechnungsmail: die Mailadresse der Rechnungsadresse des Auftrags, wie die Ausgabe sie für eine
        /// Rechnung wählt; leer ohne.
        /// </summary>
        public string cMailEmpfaenger => cylatroAuftragadresseList.FindByAuftrag(tBestellung_kBestellung)
            .FirstOrDefault(oAdresse => oAdresse.Adresstyp == AdressTyp.Rechnungsadresse)?.cMail ?? string.Empty;
    }
}
