/*
 * Turns bank transactions matched to open items into payment objects: IVorgangsZahlungModel
 * instances built through the payment builder of the action service, or cylatroZahlung records
 * filled directly. Apart from the desktop-file case described on the class, each creating method
 * follows the same steps. It gets the bank account for the transaction from the account repository
 * and looks up the transfer payment type and its display name in ixdaZaList. It then fills in the
 * amount, the booking date, the current user, a note naming the account, the transaction id and
 * the transaction key. CreateZahlungenManuell sends order or invoice assignments to the matching
 * incoming-payment method and marks the result as manual.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Zahlungsabgleich;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Zuordnung = prireTec.BusinessLayer.Zahlungsabgleich.Zuordnung;

namespace melveFen.Forms.Zahlungsabgleich
{
    /// <summary>
    /// Builds payment records from bank transactions. While a file named
    /// "CYLATRO-Wawi-Zahlungen.txt" exists on the desktop, the creating and assigning methods only
    /// append a line to it and return nothing (null or an empty sequence), so nothing is booked.
    /// </summary>
    internal sealed class ZahlungFactory : IZahlungFactory
    {
        /// <summary>
        /// Gives the bank account for a transaction. That account's transfer payment-type key and
        /// display name go into every payment created here.
        /// </summary>
        private readonly IKontoRepository _kontoRepository;

        /// <summary>
        /// Taken from the dependency resolver rather than passed in. It supplies the payment
        /// builder and loads existing payments.
        /// </summary>
        private readonly IZahlungenActionService _zahlungenActionService;

        public ZahlungFactory(IKontoRepository kontoRepository)
        {
            _kontoRepository = kontoRepository;
            // Resolved once at construction, so the container must already be able to supply
            // IZahlungenActionService when the factory is created.
            _zahlungenActionService = this.GetDependencyResolver().GetInstance<IZahlungenActionService>();
        }

        /// <summary>
        /// Only Bestellung and Rechnung assignments produce a payment. Any other ZuordnungTyp
        /// leaves the list empty, so an empty list comes back.
        /// </summary>
        public IList<cylatroZahlung> CreateZahlungenManuell(ViewModels.IUmsatzzuordnung umsatzzuordnung, IZahlungsabgleichUmsatz zahlungsabgleichUmsatz, decimal betrag)
        {
            var zahlungen = new List<IVorgangsZahlungModel>();

            if (umsatzzuordnung.ZuordnungTyp == Zuordnung.ZuordnungTyp.Bestellung)
            {
                // Open-item rows for the order key. With no rows there is nothing to book against,
                // so an empty list is returned at once.
                var zuordnungsRows = cylatroVoffenerpostenauftragList.FindByBestellung(umsatzzuordnung.InternerSchluessel);
                if (!zuordnungsRows.Any())
                {
                    return new List<cylatroZahlung>();
                }

                // The rows are wrapped in an OffenerPostenAuftrag with a suggestion scoring
                // service so they can be passed as an IOffenerPosten. A null result, as in the
                // desktop-file case, adds nothing.
                var zahlung = CreateZahlungenZahlungseingang(new OffenerPostenAuftrag(zuordnungsRows, new PostenScoringServiceVorschlag()), zahlungsabgleichUmsatz, betrag, true);
                if (zahlung != null)
                {
                    zahlungen.Add(zahlung);
                }
            }
            else if (umsatzzuordnung.ZuordnungTyp == Zuordnung.ZuordnungTyp.Rechnung)
            {
                // Same as the order branch, but looks up invoice rows and builds through the
                // invoice variant, which sets both the invoice key and the order key.
                var zuordnungsRows = cylatroVoffenerpostenrechnungList.FindByRechnung(umsatzzuordnung.InternerSchluessel);
                if (!zuordnungsRows.Any())
                {
                    return new List<cylatroZahlung>();
                }

                var zahlung = CreateZahlungenZahlungseingangRechnung(new OffenerPostenRechnung(zuordnungsRows, new PostenScoringServiceVorschlag()), zahlungsabgleichUmsatz, betrag, true);
                if (zahlung != null)
                {
                    zahlungen.Add(zahlung);
                }
            }

            foreach (var zahlung in zahlungen)
            {
                // Puts the manual-assignment resource text in front of any existing note, joined
                // by ", ": a note "X" becomes "<resource text>, X". A null, empty or whitespace
                // note is replaced by the resource text alone.
                zahlung.Hinweis = string.IsNullOrWhiteSpace(zahlung.Hinweis) ? ZahlungResources.ZahlungFactory_CreateZahlungenManuell_manuelle_Zuweisung : string.Join(", ", ZahlungResources.ZahlungFactory_CreateZahlungenManuell_manuelle_Zuweisung, zahlung.Hinweis);
                // Overrides whatever assignment type the builder set, so manually created payments
                // are always flagged as manual.
                zahlung.Zuweisungstyp = Zuweisungstyp.Manuell;
            }

            // Converts the service models to cylatroZahlung; the list holds at most one entry.
            return zahlungen.CopyToCylatroZahlung().ToList();
        }

        /// <summary>
        /// Lazy iterator: the account lookup and payment creation run only when the result is
        /// enumerated, and again on each enumeration. While the desktop file exists, it only
        /// appends a line to it and yields nothing.
        /// </summary>
        public IEnumerable<cylatroZahlung> CreateUeberzahlungenManuell(ViewModels.IUmsatzzuordnung umsatzzuordnung, IZahlungsabgleichUmsatz zahlungsabgleichUmsatz, decimal betrag)
        {
            if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt")))
            {
                File.AppendAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt"), $"Ueberzahlung: Umsatz: {zahlungsabgleichUmsatz.Id} - Betrag: {betrag:C}{Environment.NewLine}");
                Trace.WriteLine("DEBUG-MODUS -- ZAHLUNG WIRD NUR SIMULIERT!!!");
                yield break;
            }

            // Runs only when the iterator is enumerated. konto is used without a check, so
            // GetKonto must return an account for this transaction.
            var konto = _kontoRepository.GetKonto(zahlungsabgleichUmsatz);
            // FirstOrDefault together with the null-conditional below leaves cName null when the
            // payment type key has no entry.
            var zahlungsart = ixdaZaList.FindByZahlungsart(konto.InternerZahlungsartenschluesselUeberweisung).FirstOrDefault();
            // Only the key field that matches ZuordnungTyp is set: a Bestellung fills kBestellung
            // and a Rechnung fills kRechnung, while any other type leaves both null. The record is
            // marked for export and not as a down payment, with an empty manual SKR account.
            yield return new cylatroZahlung
            {
                cName = zahlungsart?.Displayname,
                kBestellung = umsatzzuordnung.ZuordnungTyp != Zuordnung.ZuordnungTyp.Bestellung ? null : umsatzzuordnung.InternerSchluessel,
                kRechnung = umsatzzuordnung.ZuordnungTyp != Zuordnung.ZuordnungTyp.Rechnung ? null : umsatzzuordnung.InternerSchluessel,
                Benutzer = BenutzerManager.Current.AngemeldeterBenutzer,
                IstAnzahlung = false,
                IstExport = true,
                kZahlungsabgleichUmsatz = zahlungsabgleichUmsatz.Id,
                kZahlungsart = konto.InternerZahlungsartenschluesselUeberweisung,
                fBetrag = betrag,
                dDatum = zahlungsabgleichUmsatz.Buchungsdatum,
                cSKRManuell = string.Empty,
                cExternalTransactionId = zahlungsabgleichUmsatz.TransaktionId,
                nZahlungstyp = cylatroZahlung.Zahlungstyp.Regulaer,
                cHinweis = string.Format(ZahlungResources.ZahlungFactory_CreateUeberzahlungenManuell_manuelle_Zuweisung__Zahlungsabgleich____0_, konto.Anzeigename),
                nZuweisungstyp = cylatroZahlung.Zuweisungstyp.Manuell
            };
        }

        /// <summary>
        /// Links an existing payment to the open transaction. It loads the payment model by
        /// posten.ZahlungId from the action service and sets its transaction key, but saves nothing
        /// here. Being an iterator, the load happens only on enumeration, and with the desktop file
        /// present it yields nothing.
        /// </summary>
        public IEnumerable<IVorgangsZahlungModel> WeiseZahlungZu(IOffenerPostenZahlung posten, IOffenerUmsatz umsatz)
        {
            if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt")))
            {
                File.AppendAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt"), $"Zahlungs zuweisen: Posten: {posten} - Umsatz: {umsatz.Id}{Environment.NewLine}");
                Trace.WriteLine("DEBUG-MODUS -- ZAHLUNG WIRD NUR SIMULIERT!!!");
            }
            else
            {
                // Gets the existing payment through the action service. The returned model is
                // changed in place by the next line.
                var zahlung = _zahlungenActionService.GetZahlung(new ZahlungKey(posten.ZahlungId));
                zahlung.ZahlungsabgleichUmsatzKey = new ZahlungsabgleichUmsatzKey(umsatz.Id);
                yield return zahlung;
            }
        }

        /// <summary>
        /// The cylatroZahlung overload: instead of loading the payment, it yields a new
        /// cylatroZahlung built from the payment id with only the transaction key set.
        /// </summary>
        public IEnumerable<cylatroZahlung> WeiseZahlungZu(IOffenerPostenZahlung posten, IZahlungsabgleichUmsatz umsatz)
        {
            if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt")))
            {
                File.AppendAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt"), $"Zahlungs zuweisen: Posten: {posten} - Umsatz: {umsatz.Id}{Environment.NewLine}");
                Trace.WriteLine("DEBUG-MODUS -- ZAHLUNG WIRD NUR SIMULIERT!!!");
            }
            else
            {
                // Only the id and kZahlungsabgleichUmsatz are supplied here. Any other fields come
                // from whatever the cylatroZahlung id constructor does.
                yield return new cylatroZahlung(posten.ZahlungId) { kZahlungsabgleichUmsatz = umsatz.Id };
            }
        }

        /// <summary>
        /// Builds an incoming payment assigned to the open item's order (BestellungId), with the
        /// type set to Regulaer. The builder chain is cast to ICompleteZahlungBuilder so that Build
        /// can be called.
        /// </summary>
        public IVorgangsZahlungModel CreateZahlungenZahlungseingang(IOffenerPosten posten, IZahlungsabgleichUmsatz umsatz, decimal betrag, bool manuell = false)
        {
            if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt")))
            {
                File.AppendAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt"), $"Zahlungseingang: Posten: {posten} - Umsatz: {umsatz.Id} - Betrag: {betrag:C}{Environment.NewLine}");
                Trace.WriteLine("DEBUG-MODUS -- ZAHLUNG WIRD NUR SIMULIERT!!!");
                return null;
            }

            var konto = _kontoRepository.GetKonto(umsatz);
            var zahlungsart = ixdaZaList.FindByZahlungsart(konto.InternerZahlungsartenschluesselUeberweisung).FirstOrDefault();

            // The order of the builder calls does not matter to the result beyond CreateNew coming
            // first. The cast assumes AssignZahlungsabgleichUmsatz returns a builder that also
            // implements ICompleteZahlungBuilder.
            return ((ICompleteZahlungBuilder)_zahlungenActionService
                .GetZahlungBuilder()
                .CreateNew(Zahlungstyp.Regulaer)
                .AssignToAuftrag(new VerkaufAuftragKey(posten.BestellungId))
                .WithBetrag(betrag)
                .WithZahlungsart(new ZahlungsartKey(konto.InternerZahlungsartenschluesselUeberweisung))
                .WithZahlungsartName(zahlungsart?.Displayname)
                .WithZahlungsartBuchungskonto(string.Empty)
                .WithDatum(umsatz.Buchungsdatum)
                .WithAktuellerBenutzer()
                .WithHinweis(string.Format(ZahlungResources.ZahlungFactory_CreateZahlungenZahlungseingang_Zahlungsabgleich____0_, konto.Anzeigename))
                .WithTransaktionsId(umsatz.TransaktionId)
                .AssignZahlungsabgleichUmsatz(new ZahlungsabgleichUmsatzKey(umsatz.Id)))
                .Build();
        }

        /// <summary>
        /// The builder chain matches CreateZahlungenZahlungseingang step for step, including the
        /// note resource. betrag is passed through unchanged, and only the desktop log text
        /// differs.
        /// </summary>
        public IVorgangsZahlungModel CreateZahlungenZahlungsausgang(IOffenerPosten posten, IZahlungsabgleichUmsatz umsatz, decimal betrag)
        {
            if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt")))
            {
                File.AppendAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt"), $"Zahlungsausgang: Posten: {posten} - Umsatz: {umsatz.Id} - Betrag: {betrag:C}{Environment.NewLine}");
                Trace.WriteLine("DEBUG-MODUS -- ZAHLUNG WIRD NUR SIMULIERT!!!");
                return null;
            }

            var konto = _kontoRepository.GetKonto(umsatz);
            var zahlungsart = ixdaZaList.FindByZahlungsart(konto.InternerZahlungsartenschluesselUeberweisung).FirstOrDefault();

            return ((ICompleteZahlungBuilder)_zahlungenActionService
                .GetZahlungBuilder()
                .CreateNew(Zahlungstyp.Regulaer)
                .AssignToAuftrag(new VerkaufAuftragKey(posten.BestellungId))
                .WithBetrag(betrag)
                .WithZahlungsart(new ZahlungsartKey(konto.InternerZahlungsartenschluesselUeberweisung))
                .WithZahlungsartName(zahlungsart?.Displayname)
                .WithZahlungsartBuchungskonto(string.Empty)
                .WithDatum(umsatz.Buchungsdatum)
                .WithAktuellerBenutzer()
                .WithHinweis(string.Format(ZahlungResources.ZahlungFactory_CreateZahlungenZahlungseingang_Zahlungsabgleich____0_, konto.Anzeigename))
                .WithTransaktionsId(umsatz.TransaktionId)
                .AssignZahlungsabgleichUmsatz(new ZahlungsabgleichUmsatzKey(umsatz.Id)))
                .Build();
        }

        /// <summary>
        /// Like CreateZahlungenZahlungseingang, but it also assigns the invoice (RechnungId)
        /// alongside the order and uses the invoice note resource.
        /// </summary>
        public IVorgangsZahlungModel CreateZahlungenZahlungseingangRechnung(IOffenerPostenRechnung posten, IZahlungsabgleichUmsatz umsatz, decimal betrag, bool manuell = false)
        {
            if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt")))
            {
                File.AppendAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt"), $"Zahlungseingang: Posten: {posten} - Umsatz: {umsatz.Id} - Betrag: {betrag:C}{Environment.NewLine}");
                Trace.WriteLine("DEBUG-MODUS -- ZAHLUNG WIRD NUR SIMULIERT!!!");
                return null;
            }

            var konto = _kontoRepository.GetKonto(umsatz);
            var zahlungsart = ixdaZaList.FindByZahlungsart(konto.InternerZahlungsartenschluesselUeberweisung).FirstOrDefault();

            return ((ICompleteZahlungBuilder)_zahlungenActionService
                .GetZahlungBuilder()
                .CreateNew(Zahlungstyp.Regulaer)
                .AssignToRechnung(new RechnungKey(posten.RechnungId))
                .AssignToAuftrag(new VerkaufAuftragKey(posten.BestellungId))
                .WithBetrag(betrag)
                .WithZahlungsart(new ZahlungsartKey(konto.InternerZahlungsartenschluesselUeberweisung))
                .WithZahlungsartName(zahlungsart?.Displayname)
                .WithZahlungsartBuchungskonto(string.Empty)
                .WithDatum(umsatz.Buchungsdatum)
                .WithAktuellerBenutzer()
                .WithHinweis(string.Format(ZahlungResources.ZahlungFactory_CreateZahlungenZahlungseingangRechnung_Zahlungsabgleich____0_, konto.Anzeigename))
                .WithTransaktionsId(umsatz.TransaktionId)
                .AssignZahlungsabgleichUmsatz(new ZahlungsabgleichUmsatzKey(umsatz.Id)))
                .Build();
        }

        /// <summary>
        /// Reuses CreateZahlungenZahlungsausgang and then adds the invoice key to the built model.
        /// When that call returns null (desktop file present), null is passed on, and the log line
        /// is the one written by the outgoing method.
        /// </summary>
        public IVorgangsZahlungModel CreateZahlungenZahlungsausgangRechnung(IOffenerPostenRechnung posten, IZahlungsabgleichUmsatz umsatz, decimal betrag)
        {
            var zahlung = CreateZahlungenZahlungsausgang(posten, umsatz, betrag);
            if (zahlung != null)
            {
                zahlung.RechnungKey = new RechnungKey(posten.RechnungId);
            }

            return zahlung;
        }

        /// <summary>
        /// Outgoing payment for an Eingangsrechnung item. It is assigned only to that
        /// Eingangsrechnung, with no order or invoice key.
        /// </summary>
        public IVorgangsZahlungModel CreateZahlungenZahlungsausgangEingangsrechnung(IOffenerPostenEingangsrechnung posten, IZahlungsabgleichUmsatz umsatz, decimal betrag)
        {
            if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt")))
            {
                File.AppendAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CYLATRO-Wawi-Zahlungen.txt"), $"Zahlungsausgang: Posten: {posten} - Umsatz: {umsatz.Id} - Betrag: {betrag:C}{Environment.NewLine}");
                Trace.WriteLine("DEBUG-MODUS -- ZAHLUNG WIRD NUR SIMULIERT!!!");
                return null;
            }

            // Only negative amounts create a payment: betrag 0 or 50.00 returns null, while -50.00
            // goes on. The desktop check comes first, so the file gets a line even for amounts
            // that would return null here.
            if (betrag >= 0)
            {
                return null;
            }

            // Account lookup and payment type resolution follow the same steps as the other
            // creating methods.
            var konto = _kontoRepository.GetKonto(umsatz);
            var zahlungsart = ixdaZaList.FindByZahlungsart(konto.InternerZahlungsartenschluesselUeberweisung).FirstOrDefault();

            return ((ICompleteZahlungBuilder)_zahlungenActionService
                .GetZahlungBuilder()
                .CreateNew(Zahlungstyp.Regulaer)
                .AssignToEingangsrechnung(new EingangsrechnungKey(posten.EingangsrechnungId))
                .WithBetrag(betrag)
                .WithZahlungsart(new ZahlungsartKey(konto.InternerZahlungsartenschluesselUeberweisung))
                .WithZahlungsartName(zahlungsart?.Displayname)
                .WithZahlungsartBuchungskonto(string.Empty)
                .WithDatum(umsatz.Buchungsdatum)
                .WithAktuellerBenutzer()
                .WithHinweis(string.Format(ZahlungResources.ZahlungFactory_CreateZahlungenZahlungsausgangEingangsrechnung_Zahlungsabgleich____0_, konto.Anzeigename))
                .WithTransaktionsId(umsatz.TransaktionId)
                .AssignZahlungsabgleichUmsatz(new ZahlungsabgleichUmsatzKey(umsatz.Id)))
                .Build();
        }
    }
}
