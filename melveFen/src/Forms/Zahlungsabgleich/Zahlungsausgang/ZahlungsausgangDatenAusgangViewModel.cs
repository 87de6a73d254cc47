/*
 * Builds the return-transfer data for one incoming payment: the constructor stores the given
 * detail, adds further unbooked outgoing records for the same incoming transaction, and then loads
 * recipient accounts for every detail. Initialization has to run before account loading, so that
 * the added details also get their accounts. The amount is the sum of all details.
 */
using melveFen.Forms.Zahlungsabgleich.Forms;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Models.Zahlungsausgang;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang
{
    internal sealed class ZahlungsausgangDatenAusgangViewModel : ZahlungsausgangDaten
    {
        public override ZahlungsausgangTyp ZahlungsausgangTyp => ZahlungsausgangTyp.Rueckueberweisung;
        public override IList<ZahlungsausgangDetailViewModel> ZahlungsausgangDetailViewModels => zahlungsausgangDetailViewModels;

        /// <summary>
        /// The constructor always adds one detail, so the sum covers at least that item.
        /// </summary>
        protected override decimal Betrag => ZahlungsausgangDetailViewModels.Sum(item => item.Betrag);

        private readonly IList<ZahlungsausgangDetailViewModel> zahlungsausgangDetailViewModels;
        
        public ZahlungsausgangDatenAusgangViewModel(ZahlungsausgangDetailViewModel viewModel)
        {
            zahlungsausgangDetailViewModels = new List<ZahlungsausgangDetailViewModel>();

            // The passed detail must be in the list first, because InitializeZahlungsausgaenge
            // reads it through First().
            ZahlungsausgangDetailViewModels.Add(viewModel);
            InitializeZahlungsausgaenge();
            LadeEmpfaengerKonten();
        }

        protected override void LadeEmpfaengerKonten()
        {
            foreach (var zahlungsausgangDetailViewModel in ZahlungsausgangDetailViewModels)
            {
                LadeEmpfaengerKontenByKunde(zahlungsausgangDetailViewModel.KundeId);
                LadeEmpfaengerKontoBySourceKonto(zahlungsausgangDetailViewModel);
            }
        }

        protected override void InitializeZahlungsausgaenge()
        {
            var zahlungsausgangDetailViewModel = ZahlungsausgangDetailViewModels.First();
            // Keeps only records with kBuchungsbenutzer 0 and a positive kZahlungEingang, and
            // skips the record whose outgoing id matches the first detail's. For example, records
            // with outgoing ids 5 and 7 and a first detail with id 5 add only 7.
            foreach (var item in cylatroZahlungsabgleichausgangList.FindByZahlungsabgleichUmsatzEingang(zahlungsausgangDetailViewModel.ZahlungsabgleichUmsatzEingangId).Where(item => item.kBuchungsbenutzer == 0 && item.kZahlungEingang > 0 && !(item.kZahlungsabgleichAusgang == zahlungsausgangDetailViewModel.ZahlungsabgleichAusgangId)).ToList())
            {
                ZahlungsausgangDetailViewModels.AddNew(new ZahlungsausgangDetailViewModel(item));
            }
        }

        private void LadeEmpfaengerKontoBySourceKonto(ZahlungsausgangDetailViewModel detailViewModel)
        {
            var eingang = cylatroZahlungsabgleichumsatzList.FindByZahlungsabgleichUmsatz(detailViewModel.ZahlungsabgleichUmsatzEingangId).FirstOrDefault();
            // With no matching transaction, no account is added from the source.
            if (eingang is null)
                return;

            var empfaenger = new Empfaenger(eingang);
            var modul = new cylatroZahlungsabgleichmodul(empfaenger.InstanceId).GetZahlungsabgleichModul();
            // PayPal wins: when the module has a visible PayPal account, the FinTS check is
            // skipped, so a recipient lands in at most one of the two lists.
            if (modul.Konten.Any(item => item.Visible && item.Modul.Modultyp.Equals(ZahlungsabgleichModultyp.PayPal)))
            {
                PayPal.AddNew(empfaenger);
                return;
            }
            if (modul.Konten.Any(item => item.Visible && item.Modul.Modultyp.Equals(ZahlungsabgleichModultyp.FinTS)))
                Hbci.AddNew(empfaenger);
        }
    }
}
