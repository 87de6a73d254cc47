/*
 * Builds the outgoing-payment data for refunding a cancelled order. It gathers the order's
 * positive, module-assigned payments that are tied to neither an invoice nor a credit note, and
 * creates one pending outgoing match for each payment not yet paid out. The private constructor
 * validates first and fills the shared payment list. The public constructors then load recipient
 * accounts and build the detail view models from that list, so validation must run before
 * initialization. An invalid order raises InvalidZahlungsausgangException during construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Linq;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang
{
    /// <summary>
    /// Stellt Daten für einen Zahlungsausgang einer Bestellung dar.
    /// </summary>
    internal sealed class ZahlungsausgangDatenBestellung : ZahlungsausgangDaten
    {
        /// <summary>
        /// Filled only by InitializeZahlungsausgaenge, with one entry per payment still to be
        /// refunded, and exposed through ZahlungsausgangDetailViewModels.
        /// </summary>
        private readonly List<ZahlungsausgangDetailViewModel> _zahlungsausgangDetailViewModels;
        private readonly ZahlungsausgangTyp _zahlungsausgangTyp;

        /// <summary>
        /// Sum of the payments that received a detail view model; it starts at zero and is only
        /// added to during initialization.
        /// </summary>
        private decimal _betrag;
        /// <summary>
        /// Qualifying incoming payments, set by ValidateBestellung and later narrowed in place by
        /// InitializeZahlungsausgaenge to those with no outgoing match.
        /// </summary>
        private IList<cylatroZahlung> _zahlungen;
        /// <summary>
        /// Outgoing matches already recorded for those payments, read for the remaining-amount
        /// check in ValidateBestellung.
        /// </summary>
        private IList<cylatroZahlungsabgleichausgang> _zahlungsabgleichausgaenge;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ZahlungsausgangDatenBestellung"/>-Klasse.
        /// </summary>
        /// <param name="bestellung">Die Grundlage für den Zahlungsausgang</param>
        /// <param name="zahlungsausgangTyp">Zahlungsausgangstyp</param>
        public ZahlungsausgangDatenBestellung(cylatroAuftrag bestellung, ZahlungsausgangTyp zahlungsausgangTyp)
            : this(bestellung)
        {
            _zahlungsausgangTyp = zahlungsausgangTyp;
            // Runs after the chained constructor, so Bestellung is already set and validated
            // before accounts are looked up by order and customer.
            LadeEmpfaengerKonten();
            InitializeZahlungsausgaenge();
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ZahlungsausgangDatenBestellung"/>-Klasse.
        /// </summary>
        /// <param name="bestellung">Die Grundlage für den Zahlungsausgang</param>
        /// <param name="zahlungsabgleichumsatz">Der Abgleich-Umsatz für den Zahlungsausgang</param>
        /// <param name="zahlungsausgangTyp">Zahlungsausgangstyp</param>
        public ZahlungsausgangDatenBestellung(cylatroAuftrag bestellung, cylatroZahlungsabgleichumsatz zahlungsabgleichumsatz, ZahlungsausgangTyp zahlungsausgangTyp)
            : this(bestellung)
        {
            _zahlungsausgangTyp = zahlungsausgangTyp;
            LadeEmpfaengerKonten();
            // Adds accounts from the given turnover on top of those already found by order and
            // customer.
            LadeEmpfaengerKontenByUmsatz(zahlungsabgleichumsatz);
            InitializeZahlungsausgaenge();
        }

        private ZahlungsausgangDatenBestellung(cylatroAuftrag bestellung)
        {
            _zahlungsausgangDetailViewModels = new List<ZahlungsausgangDetailViewModel>();
            Bestellung = bestellung;
            // Throws before the public constructor bodies run, so no accounts are loaded and no
            // view models are built for an invalid order.
            ValidateBestellung();
        }

        /// <summary>
        /// Gibt die Bestellung wider.
        /// </summary>
        /// <value>Die Bestellung.</value>
        public cylatroAuftrag Bestellung { get; private set; }

        /// <summary>
        /// Gibt den Zahlungsausgangstyp wider.
        /// </summary>
        /// <value>Zahlungsausgangstyp.</value>
        public override ZahlungsausgangTyp ZahlungsausgangTyp => _zahlungsausgangTyp;

        /// <summary>
        /// Gibt alle Zahlungsausgang DetailViewModels für einen Zahlungsausgang wider.
        /// </summary>
        /// <value>Die Zahlungsausgang DetailViewModels.</value>
        public override IList<ZahlungsausgangDetailViewModel> ZahlungsausgangDetailViewModels => _zahlungsausgangDetailViewModels;

        /// <summary>
        /// Gibt den Betrag der Zahlungsausgänge wider.
        /// </summary>
        /// <value>Betrag für zu tätigenden Zahlungsausgang.</value>
        protected override decimal Betrag => _betrag;

        /// <summary>
        /// Lädt die Empfaengerkonten anhand der zu erkennenden Kontodaten der Zahlung
        /// </summary>
        protected override void LadeEmpfaengerKonten()
        {
            LadeEmpfaengerKontenByBestellung(Bestellung.kAuftrag);
            // A missing customer key becomes 0 through GetValueOrDefault.
            LadeEmpfaengerKontenByKunde(Bestellung.kKunde.GetValueOrDefault());
        }

        /// <summary>
        /// Initialisiert die Ausgangszahlungen anhand der Zahlung der Bestellung.
        /// </summary>
        /// <exception cref="InvalidZahlungsausgangException">
        /// Die Bestellung hat keinen offenen Betrag
        /// or
        /// Es wurde keine Zahlung über das Zahlungsmodul zugewiesen.
        /// </exception>
        protected override void InitializeZahlungsausgaenge()
        {
            // Only cancelled orders pass. ValidateBestellung already applies the same condition,
            // so here it repeats with the open-amount message.
            if (!Bestellung.nStorno)
            {
                throw new InvalidZahlungsausgangException(ZahlungResources.ZahlungsausgangDatenBestellung_InitializeZahlungsausgaenge_Die_Bestellung_hat_keinen_offenen_Betrag);
            }

            var ausgangszahlungen = cylatroZahlungsabgleichausgangList.FindByZahlungEingang(_zahlungen.Select(item => item.kZahlung));
            // A payment with any recorded outgoing match is dropped entirely, even if that match
            // covered only part of it. For example, with payments A 30.00 and B 70.00 and an
            // outgoing match for A, only B remains and the amount becomes 70.00.
            _zahlungen.RemoveAll(item => ausgangszahlungen.Any(ausgangszahlung => ausgangszahlung.kZahlungEingang == item.kZahlung));
            foreach (var zahlung in _zahlungen)
            {
                _betrag += zahlung.Betrag;
                // Each view model carries the order key so the match can be traced back to this
                // order.
                ZahlungsausgangDetailViewModels.AddNew(new ZahlungsausgangDetailViewModel(CreateZahlungsabgleichausgang(zahlung))
                {
                    BestellungId = Bestellung.kAuftrag
                });
            }
        }

        /// <summary>
        /// Builds an unsaved outgoing match that sends the payment back to the account it came
        /// from, copying the sender details from the incoming turnover the payment was booked
        /// against.
        /// </summary>
        private cylatroZahlungsabgleichausgang CreateZahlungsabgleichausgang(cylatroZahlung zahlung)
        {
            // First requires the turnover lookup to return at least one entry.
            var zahlungsabgleichumsatz = cylatroZahlungsabgleichumsatzList.FindByZahlungsabgleichUmsatz(zahlung.kZahlungsabgleichUmsatz).First();
            var zahlungsabgleichausgang = new cylatroZahlungsabgleichausgang();
            // The credit note, supplier, purchase invoice and outgoing turnover keys are set to 0;
            // the match is linked through the customer and the incoming payment instead.
            zahlungsabgleichausgang.kGutschrift = 0;
            zahlungsabgleichausgang.kKunde = Bestellung.kKunde.GetValueOrDefault();
            zahlungsabgleichausgang.kLieferant = 0;
            zahlungsabgleichausgang.kEingangsrechnung = 0;
            // The decimal payment amount is cast to double for the record field.
            zahlungsabgleichausgang.fBetrag = (double)zahlung.Betrag;
            zahlungsabgleichausgang.cWaehrungISO = Bestellung.cWaehrung;
            zahlungsabgleichausgang.cVerwendungszweck = GetVerwendungszweck(Bestellung);
            zahlungsabgleichausgang.dAnlagedatum = DateTime.Now;
            zahlungsabgleichausgang.kAnlagebenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
            zahlungsabgleichausgang.kZahlungsabgleichUmsatzAusgang = 0;
            zahlungsabgleichausgang.kZahlungEingang = zahlung.kZahlung;
            zahlungsabgleichausgang.kZahlungsabgleichModul = zahlungsabgleichumsatz.kZahlungsabgleichModul;
            zahlungsabgleichausgang.cKontoIdentifikation = zahlungsabgleichumsatz.cKontoIdentifikation;
            zahlungsabgleichausgang.cName = zahlungsabgleichumsatz.cName;
            zahlungsabgleichausgang.cKonto = zahlungsabgleichumsatz.cKonto;
            zahlungsabgleichausgang.cKontozusatz = zahlungsabgleichumsatz.cKontozusatz;
            zahlungsabgleichausgang.kZahlungsabgleichUmsatzEingang = zahlungsabgleichumsatz.kZahlungsabgleichUmsatz;
            // Flags 1 when the payment used the whole turnover amount, for example turnover 100.00
            // and payment 100.00; a 60.00 payment from that turnover gives 0.
            zahlungsabgleichausgang.nVollstaendigerReferenzbetrag = (zahlungsabgleichumsatz.Betrag == zahlung.Betrag) ? (byte)1 : (byte)0;
            return zahlungsabgleichausgang;
        }

        /// <summary>
        /// Prüft die Bestellung auf gültigkeit.
        /// </summary>
        private void ValidateBestellung()
        {
            // Keeps only payments that have a positive amount, come from a matched turnover, are
            // not of type Sonstige, and are tied to neither an invoice nor a credit note.
            _zahlungen = cylatroZahlungList.FindByBestellung(Bestellung).Where(item => item.kRechnung == 0 && item.kGutschrift == 0 && item.kZahlungsabgleichUmsatz > 0 && item.Betrag > decimal.Zero && item.nZahlungstyp != cylatroZahlung.Zahlungstyp.Sonstige).ToList();
            if (!_zahlungen.Any())
            {
                throw new InvalidZahlungsausgangException(ZahlungResources.ZahlungsausgangDatenBestellung_Validate_Es_wurde_keine_Zahlung_über_das_Zahlungsmodul_zugewiesen_);
            }

            _zahlungsabgleichausgaenge = cylatroZahlungsabgleichausgangList.FindByZahlungEingang(_zahlungen.Select(item => item.kZahlung));
            // Throws when the amount not yet paid out, rounded to cents, is at most 0.05, or when
            // the order is not cancelled. For example, payments of 80.00 and 20.00 against earlier
            // outgoing matches of 99.96 leave 0.04 and throw. Against 50.00 they leave 50.00 and
            // pass for a cancelled order.
            if (Math.Round(_zahlungen.Sum(item => item.Betrag) - _zahlungsabgleichausgaenge.Sum(item => item.Betrag), 2, MidpointRounding.AwayFromZero) <= new decimal(0.05) || !Bestellung.nStorno)
            {
                throw new InvalidZahlungsausgangException();
            }
        }
    }
}
