/*
 * Holds the editable state behind a form for paying an incoming invoice: the invoice, the payment,
 * the paying account, the recipient's bank details, the payment reference and an internal comment.
 * Each property reads and writes through the base class's Get and Set, so changes can be observed.
 * Setting the account list also selects an account, and setting the recipient's account data fills
 * the holder, IBAN and BIC fields. The amount text is not refreshed on its own, so callers must
 * run UpdateBetragDisplayString after changing Zahlung or WaehrungIso.
 */
using CYLATRO.Domain.Base;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using System.Collections.Generic;
using System.Linq;

#nullable enable

namespace melveFen.Forms.Beschaffung.Eingangsrechnung.Ausgangszahlung
{
    internal class EingangsrechnungAusgangszahlungDataSource : NotificationObject, ICanSaveToDatabase
    {
        private IList<IZahlungsabgleichZahlungsausgangKonto>? _zahlungsabgleichKonten;

        private cylatroKontodaten? _empfaengerKontodaten;

        private string? _inhaber;

        private string? _iban;

        private string? _bic;

        private string? _verwendungszweck;

        private string? _hinweis;

        private IZahlungsabgleichZahlungsausgangKonto? _zahlungsabgleichKonto;

        private string? _betragDisplayString;

        private cylatroEingangsrechnung? _eingangsrechnung;

        private cylatroZahlung? _zahlung;

        private string? _waehrungIso;

        /// <summary>
        /// Negates the payment amount and formats it with two decimals in the current culture,
        /// followed by the currency code. For example, a Betrag of -12.5 with "EUR" gives "12.50
        /// EUR".
        /// </summary>
        public void UpdateBetragDisplayString() => BetragDisplayString = string.Format("{0:N2} {1}", -Betrag, WaehrungIso);

        public cylatroEingangsrechnung? Eingangsrechnung
        {
            get => Get(_eingangsrechnung);
            set => Set(ref _eingangsrechnung, value);
        }

        public cylatroZahlung? Zahlung
        {
            get => Get(_zahlung);
            set => Set(ref _zahlung, value);
        }

        /// <summary>
        /// Read from the current invoice on each access rather than stored, so it follows whatever
        /// Eingangsrechnung is set to.
        /// </summary>
        public cylatroLieferant? Lieferant => Get(Eingangsrechnung.Lieferant);

        public decimal Betrag => Get(Zahlung.Betrag);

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

        public IList<IZahlungsabgleichZahlungsausgangKonto>? ZahlungsabgleichKonten
        {
            get => Get(_zahlungsabgleichKonten);
            set
            {
                // Only when the list actually changes, the first account is preselected. An empty
                // or null list clears the selection.
                if (Set(ref _zahlungsabgleichKonten, value))
                    ZahlungsabgleichKonto = _zahlungsabgleichKonten?.FirstOrDefault();
            }
        }

        public IZahlungsabgleichZahlungsausgangKonto? ZahlungsabgleichKonto
        {
            get => Get(_zahlungsabgleichKonto);
            set => Set(ref _zahlungsabgleichKonto, value);
        }

        public cylatroKontodaten? EmpfaengerKontodaten
        {
            get => Get(_empfaengerKontodaten);
            set
            {
                // The bank fields are copied only when the value changes. Later edits to Inhaber,
                // Iban or Bic are not written back to this object.
                if (!Set(ref _empfaengerKontodaten, value))
                    return;

                Inhaber = _empfaengerKontodaten!.cInhaber;
                Iban = _empfaengerKontodaten!.cIBAN;
                Bic = _empfaengerKontodaten!.cBIC;
            }
        }

        public string? Inhaber
        {
            get => Get(_inhaber);
            set => Set(ref _inhaber, value);
        }

        public string? Iban
        {
            get => Get(_iban);
            set => Set(ref _iban, value);
        }

        public string? Bic
        {
            get => Get(_bic);
            set => Set(ref _bic, value);
        }

        public string? Verwendungszweck
        {
            get => Get(_verwendungszweck);
            set => Set(ref _verwendungszweck, value);
        }

        /// <summary>
        /// Backed by the _hinweis field.
        /// </summary>
        public string? InternerKommentar
        {
            get => Get(_hinweis);
            set => Set(ref _hinweis, value);
        }
        public void SyncToDatabase()
        {

        }
    }
}
