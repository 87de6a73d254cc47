using System.Linq;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using prireTec.classes.solsaTec.Verkauf;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroBestellung
    {
        /// <summary>Die Faxnummer der Rechnungsadresse des Auftrags (der Dropshipping-Dialog faxt die Rechnung dorthin); leer ohne.</summary>
        public string FaxNummer => Rechnungsadresse?.cFax ?? string.Empty;

        /// <summary>Die Mailadresse der Rechnungsadresse des Auftrags (der Empfänger der Rechnungsmail); leer ohne.</summary>
        public string cMailEmpfaenger => Rechnungsadresse?.cMail ?? string.Empty;

        private cylatroAuftragadresse Rechnungsadresse => cylatroAuftragadresseList.FindByAuftrag(kBestellung)
            .FirstOrDefault(oAdresse => oAdresse.Adresstyp == AdressTyp.Rechnungsadresse);
    }
}
