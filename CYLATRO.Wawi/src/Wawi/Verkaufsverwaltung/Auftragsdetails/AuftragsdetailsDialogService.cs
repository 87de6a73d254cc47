// Stand-in (the window): the details dialog of a sales document (offer, order, subscription); the first commit does not hold
// this screen. Each opening shows a plain window titled with the dialog's name, the call and the document's key; a document
// taken from another (an order from an offer or a subscription, a copy) is made by the sales core first and then opened.
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Auftragsdetails
{
    public class AuftragsdetailsDialogService : IAuftragsdetailsDialogService
    {
        // Stand-in: a plain window.
        public void CreateAuftrag(KundeKey kundeKey, nint? ownerWindowHandle) => Fenster(nameof(CreateAuftrag), kundeKey?.kKunde ?? 0, ownerWindowHandle ?? 0);

        // Stand-in: a plain window.
        public void CreateAngebot(KundeKey kundeKey) => Fenster(nameof(CreateAngebot), kundeKey?.kKunde ?? 0, 0);

        // Stand-in: a plain window.
        public void CreateAbonnement() => Fenster(nameof(CreateAbonnement), 0, 0);

        public void CreateAbonnement(VerkaufAuftragKey auftragKey) => Bearbeiten(Auftragsdetails().CreateAndSaveKopie(auftragKey, Auftragstyp.Subscription), null);

        public void CreateAuftragFromAngebot(VerkaufAuftragKey angebotKey) => Bearbeiten(Auftragsdetails().CreateAndSaveAuftragFromAngebot(angebotKey, null), null);

        public void CreateAuftragFromAbonnement(VerkaufAuftragKey abonnementKey) =>
            Bearbeiten(Auftragsdetails().CreateAndSaveAuftraegForAbonnements(new[] { abonnementKey }).AngelegteAuftragKeys.FirstOrDefault(), null);

        public void DupliziereAngebot(VerkaufAuftragKey auftragKey, nint? ownerWindowHandle = null) => Bearbeiten(Auftragsdetails().CreateAndSaveKopie(auftragKey, Auftragstyp.Angebot), ownerWindowHandle);

        public void DupliziereAuftrag(VerkaufAuftragKey auftragKey, nint? ownerWindowHandle = null) => Bearbeiten(Auftragsdetails().CreateAndSaveKopie(auftragKey, Auftragstyp.Auftrag), ownerWindowHandle);

        public void DupliziereAbonnement(VerkaufAuftragKey auftragKey, nint? ownerWindowHandle = null) => Bearbeiten(Auftragsdetails().CreateAndSaveKopie(auftragKey, Auftragstyp.Subscription), ownerWindowHandle);

        // Stand-in: a plain window.
        public void EditModel(VerkaufAuftragKey auftragKey, nint ownerWindowHandle = 0, bool modal = false) => Fenster(nameof(EditModel), auftragKey.kAuftrag, ownerWindowHandle);

        // Stand-in: a plain window.
        public void EditModel(RechnungKey rechnungKey) => Fenster(nameof(EditModel) + " Rechnung", rechnungKey.kRechnung, 0);

        // Stand-in: a plain window.
        public void OpenModel(VerkaufAuftragKey auftragKey) => Fenster(nameof(OpenModel), auftragKey.kAuftrag, 0);

        /// <summary>The sales core's orders, which make the document taken from another (<see cref="IAuftragsdetailsService" />).</summary>
        private IAuftragsdetailsService Auftragsdetails() => this.GetDependencyResolver().GetInstance<IAuftragsdetailsService>();

        /// <summary>Opens the document made for editing; where none was made (the key names no such document), nothing opens.</summary>
        private void Bearbeiten(VerkaufAuftragKey auftragKey, nint? ownerWindowHandle)
        {
            if (auftragKey != null)
            {
                EditModel(auftragKey, ownerWindowHandle ?? 0);
            }
        }

        private static void Fenster(string cAufruf, int kSchluessel, nint ownerWindowHandle)
        {
            using (var fenster = new Form { Text = "Auftragsdetails: " + cAufruf + " " + kSchluessel, StartPosition = FormStartPosition.CenterParent })
            {
                fenster.ShowDialog(ownerWindowHandle == 0 ? null : NativeWindow.FromHandle(ownerWindowHandle));
            }
        }
    }
}
