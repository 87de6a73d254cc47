/*
 * Holds the state for paying an incoming invoice: the invoice, the payment, the chosen source
 * account and the recipient's bank details, all read and written through NotificationObject's Get
 * and Set. Setting ZahlungsabgleichKonten selects its first entry as ZahlungsabgleichKonto.
 * Setting EmpfaengerKontodaten copies owner, IBAN and BIC into properties of their own, which can
 * then be edited separately. Eingangsrechnung and Zahlung must be assigned before Lieferant,
 * Betrag or UpdateBetragDisplayString are used, because those read through them.
 * BetragDisplayString is not kept current by itself, so UpdateBetragDisplayString has to be called
 * once Zahlung and WaehrungIso are set.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Domain.Base;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Helper;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using lanvaFen;

namespace melveFen.Forms.Einkauf.Eingangsrechnung.Ausgangszahlung
{
    internal class EingangsrechnungAusgangszahlungDataSource : NotificationObject,
                                                                ICanSaveToDatabase
    {
        private IList<IZahlungsabgleichKonto> _zahlungsabgleichKonten;
        private cylatroKontodaten _empfaengerKontodaten;
        private string _inhaber;
        private string _iban;
        private string _bic;
        private string _verwendungszweck;
        private string _internerKommentar;
        private IZahlungsabgleichKonto _zahlungsabgleichKonto;
        private string _betragDisplayString;
        private cylatroEingangsrechnung _eingangsrechnung;
        private cylatroZahlung _zahlung;
        private string _waehrungIso;

        public cylatroEingangsrechnung Eingangsrechnung
        {
            get => Get(_eingangsrechnung);
            set => Set(ref _eingangsrechnung, value);
        }

        public cylatroZahlung Zahlung
        {
            get => Get(_zahlung);
            set => Set(ref _zahlung, value);
        }

        public cylatroLieferant Lieferant
        {
            // Reads through Eingangsrechnung, so a null invoice fails here rather than returning
            // null.
            get => Get(Eingangsrechnung.Lieferant);
        }

        public decimal Betrag
        {
            // Reads through Zahlung, so a null payment fails here rather than returning zero.
            get => Get(Zahlung.Betrag);
        }

        public string WaehrungIso
        {
            get => Get(_waehrungIso);
            set => Set(ref _waehrungIso, value);
        }

        public string BetragDisplayString
        {
            get => Get(_betragDisplayString);
            set => Set(ref _betragDisplayString, value);
        }

		public void UpdateBetragDisplayString()
		{
			// Negates the amount and formats it with two decimals under the current culture; for
			// example, Betrag 1234.5 with "EUR" gives "-1,234.50 EUR" in an English culture, and
			// Betrag -20 gives "20.00 EUR".
			BetragDisplayString = $"{-Betrag:N2} {WaehrungIso}";
		}

        public IList<IZahlungsabgleichKonto> ZahlungsabgleichKonten
        {
            get => Get(_zahlungsabgleichKonten);

            set
            {
                // The first account is picked only when Set returns true; an empty list sets
                // ZahlungsabgleichKonto to null.
                if (Set(ref _zahlungsabgleichKonten, value))
                    ZahlungsabgleichKonto = _zahlungsabgleichKonten.FirstOrDefault();
            }
        }

        public IZahlungsabgleichKonto ZahlungsabgleichKonto
        {
            get => Get(_zahlungsabgleichKonto);
            set => Set(ref _zahlungsabgleichKonto, value);
        }

        public cylatroKontodaten EmpfaengerKontodaten
        {
            get => Get(_empfaengerKontodaten);

            set
            {
                if (!Set(ref _empfaengerKontodaten, value))
                    return;

                // These are copies, so later edits to Inhaber, Iban or Bic do not change
                // EmpfaengerKontodaten.
                Inhaber = _empfaengerKontodaten.cInhaber;
                Iban = _empfaengerKontodaten.cIBAN;
                Bic = _empfaengerKontodaten.cBIC;
            }
        }

        public string Inhaber
        {
            get => Get(_inhaber);
            set => Set(ref _inhaber, value);
        }

        public string Iban
        {
            get => Get(_iban);
            set => Set(ref _iban, value);
        }

        public string Bic
        {
            get => Get(_bic);
            set => Set(ref _bic, value);
        }

        public string Verwendungszweck
        {
            get => Get(_verwendungszweck); 
            set => Set(ref _verwendungszweck, value);
        }

        public string InternerKommentar
        {
            get => Get(_internerKommentar);
            set => Set(ref _internerKommentar, value);
        }

        // ReSharper disable once UnusedMember.Global
        public void SyncToDatabase()
        {
        }
    }
}
