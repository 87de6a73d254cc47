/*
 * Opens the multi-article shopping list dialog, pre-filled from selected orders or offers. Each
 * public method checks a user right, and if it is missing shows a rights error and returns false.
 * Otherwise it pushes the ids into ArtikelEinkaufslisteAddMultiArtikel as one semicolon-separated
 * string, using a Push method chosen per method, then shows the dialog modally and disposes it.
 * FehlbestandSetzen is the shared private path for the order and offer variants, which differ only
 * in the right they require.
 */
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Beschaffung;
using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;

namespace melveFen.Forms.Verkaufsverwaltung.Service
{
    public class EinkaufslisteActionService : ServiceBase
    {
        public EinkaufslisteActionService(ILoggingFacade logger, IDialogMessageFacade dialogMessage)
            : base(logger, dialogMessage)
        {
            ServiceName = nameof(EinkaufslisteActionService);
        }

        /// <summary>
        /// Returns false for an empty list before the right is checked. Returns true once the
        /// dialog has been shown, whatever the user did in it.
        /// </summary>
        public bool FehlBestandWarenLagerSetzen(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(FehlbestandSetzen));
            var idListe = auftragsIds.ToList();
            if (!idListe.Any())
            {
                return false;
            }

            if (Rechte.Instance.CheckRecht(BenutzerRecht.EinkaufslisteHinzufuegen))
            {
                using (var artikelEinkaufslisteAdd = new ArtikelEinkaufslisteAddMultiArtikel())
                {
                    // The ids are joined with a trailing separator, so 3 and 7 become "3;7;". The
                    // other methods build the string the same way and differ only in the Push
                    // call.
                    artikelEinkaufslisteAdd.PushUmlagerung($"{string.Join(";", idListe)};");
                    artikelEinkaufslisteAdd.ShowDialog();
                }

                return true;
            }

            DialogMessage.ShowRightsError(BenutzerRecht.EinkaufslisteHinzufuegen);

            return false;
        }

        /// <summary>
        /// Does no rights check of its own, so callers must check first. Because the empty check
        /// happens here, after the caller's rights check, an empty list without the right still
        /// shows the rights error.
        /// </summary>
        private bool FehlbestandSetzen(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(FehlbestandSetzen));
            var idListe = auftragsIds.ToList();
            if (!idListe.Any())
            {
                return false;
            }

            using (var artikelEinkaufslisteAdd = new ArtikelEinkaufslisteAddMultiArtikel())
            {
                artikelEinkaufslisteAdd.PushBestellung($"{string.Join(";", idListe)};");
                artikelEinkaufslisteAdd.ShowDialog();

                return true;
            }
        }

        public bool FehlbestandSetzenAuftrag(IEnumerable<int> auftragsIds)
        {
            if (Rechte.Instance.CheckRecht(BenutzerRecht.EinkaufslisteHinzufuegen))
            {
                return FehlbestandSetzen(auftragsIds);
            }

            DialogMessage.ShowRightsError(BenutzerRecht.EinkaufslisteHinzufuegen);

            return false;
        }

        public bool FehlbestandSetzenAngebot(IEnumerable<int> angebotIds)
        {
            // Offers need the separate AngeboteEinkaufslisteHinzufuegen right but go through the
            // same PushBestellung path as orders.
            if (Rechte.Instance.CheckRecht(BenutzerRecht.AngeboteEinkaufslisteHinzufuegen))
            {
                return FehlbestandSetzen(angebotIds);
            }
            DialogMessage.ShowRightsError(BenutzerRecht.AngeboteEinkaufslisteHinzufuegen);

            return false;
        }

        /// <summary>
        /// Same flow as FehlBestandWarenLagerSetzen, except that the ids are pushed with
        /// PushBestellungKomplett.
        /// </summary>
        public bool GesamteAuftragsmengeSetzen(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(GesamteAuftragsmengeSetzen));
            var idListe = auftragsIds.ToList();
            if (!idListe.Any())
            {
                return false;
            }

            if (Rechte.Instance.CheckRecht(BenutzerRecht.EinkaufslisteHinzufuegen))
            {
                using (var artikelEinkaufslisteAdd = new ArtikelEinkaufslisteAddMultiArtikel())
                {
                    artikelEinkaufslisteAdd.PushBestellungKomplett($"{string.Join(";", idListe)};");
                    artikelEinkaufslisteAdd.ShowDialog();

                    return true;
                }
            }

            DialogMessage.ShowRightsError(BenutzerRecht.EinkaufslisteHinzufuegen);

            return false;
        }

        /// <summary>
        /// Same flow again, with the ids pushed through PushOffeneAuftragsmenge.
        /// </summary>
        public bool OffeneAuftragsmengeSetzen(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(OffeneAuftragsmengeSetzen));
            var idListe = auftragsIds.ToList();
            if (!idListe.Any())
            {
                return false;
            }

            if (Rechte.Instance.CheckRecht(BenutzerRecht.EinkaufslisteHinzufuegen))
            {
                using (var artikelEinkaufslisteAdd = new ArtikelEinkaufslisteAddMultiArtikel())
                {
                    artikelEinkaufslisteAdd.PushOffeneAuftragsmenge($"{string.Join(";", idListe)};");
                    artikelEinkaufslisteAdd.ShowDialog();

                    return true;
                }
            }

            DialogMessage.ShowRightsError(BenutzerRecht.EinkaufslisteHinzufuegen);

            return false;
        }
    }
}
