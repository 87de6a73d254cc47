/*
 * Prepares outgoing payments, such as refunds, for a preview and writes them to the database. The
 * constructor checks the user's rights and copies the detail view models from the supplied data.
 * It then loads the visible outgoing-payment accounts of the reconciliation modules, narrows the
 * PayPal accounts, and assigns a recipient and an account to the entries. SyncToDatabase validates
 * accounts and recipient fields, stores FinTS bank details, creates payment bookings for types
 * other than Rueckueberweisung, and saves each view model. For partial returns it also writes a
 * customer history entry.
 */
namespace melveFen.Forms.Zahlungsabgleich.Views.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYLATRO.Domain.Base;
    using CYLATRO.Framework.Core.Tools.Linq;
    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.Shared.Exceptions;
    using CYLATRO.Shared.Extensions;

    using melveFen.Classes.Rechteverwaltung;
    using melveFen.Forms.Zahlungsabgleich.Interfaces;
    using melveFen.Forms.Zahlungsabgleich.Resources;
    using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang;
    using melveFen.Forms.Zahlungsabgleich.ViewModels;

    using CYLATRO.Data.Contracts.TransferObjects.Authorization;
    using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
    using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

    using prireTec.classes.solsaTec;
    using prireTec.classes.solsaTec.Kunde;
    using prireTec.Collections;

    using lormeDor;

    public class ZahlungsausgangVorschauDataSource : NotificationObject, ICanSaveToDatabase
    {
        private readonly ZahlungsausgangTyp _zahlungsausgangTyp;

        private IList<ZahlungsausgangDetailViewModel> _zahlungsausgangDetailViewModels;

        /// <summary>
        /// Filled by GetKonten, then trimmed by PrepareEinzelueberweisung; the Konten property
        /// hands out this same instance, so callers see those removals.
        /// </summary>
        private readonly IList<IZahlungsabgleichKonto> _konten = new List<IZahlungsabgleichKonto>();

        private readonly IZahlungsausgangDaten _zahlungsausgangDaten;

        internal ZahlungsausgangVorschauDataSource(IZahlungsausgangDaten zahlungsausgangDaten)
        {
            // Either right is enough; the constructor throws only when the user holds neither.
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.AusgangszahlungRueckueberweisungen)
                && !Rechte.Instance.CheckRecht(BenutzerRecht.AusgangszahlungAnsprechendeZahlung))
            {
                throw new Exception(ZahlungResources.ZahlungsausgangVorschauDataSource_ZahlungsausgangVorschauDataSource_Sie_haben_nicht_die_notwendigen_Rechte_um_Ausgangszahlungen_zu_erzeugen_);
            }

            _zahlungsausgangTyp = zahlungsausgangDaten.ZahlungsausgangTyp;
            _zahlungsausgangDaten = zahlungsausgangDaten;
            _zahlungsausgangDetailViewModels = zahlungsausgangDaten.ZahlungsausgangDetailViewModels;

            // GetKonten has to run first, because PrepareEinzelueberweisung filters Konten and
            // picks each entry's account from it.
            GetKonten();
            PrepareEinzelueberweisung();
        }

        public IList<ZahlungsausgangDetailViewModel> ZahlungsausgangDetailViewModels
        {
            get => _zahlungsausgangDetailViewModels;
            // Replacing the list raises change notification but does not re-run
            // PrepareEinzelueberweisung, so new entries keep whatever account they already carry.
            set
            {
                _zahlungsausgangDetailViewModels = value;
                OnPropertyChanged(nameof(ZahlungsausgangDetailViewModels));
            }
        }

        public IList<IZahlungsabgleichKonto> Konten => _konten;

        internal IZahlungsausgangDaten ZahlungsausgangDaten => _zahlungsausgangDaten;

        public void SyncToDatabase()
        {
            // Validation comes before any write, so nothing is saved if any entry lacks an account
            // or no accounts were loaded; an empty entry list passes and the loop below does
            // nothing.
            if (ZahlungsausgangDetailViewModels.Any(a => a.ZahlungsabgleichKonto == null) || !Konten.Any())
            {
                throw new SolvableException(
                    ZahlungResources.ZahlungsausgangVorschauDataSource_SyncToDatabase_Es_konnte_kein_Zahlungskonto_gefunden_werden,
                    ZahlungResources.ZahlungsausgangVorschauDataSource_SyncToDatabase_Es_konnte_kein_Zahlungskonto_gefunden_werden_);
            }

            // AmazonPay accounts are exempt; for every other account type both recipient account
            // and recipient name must be non-blank.
            if (ZahlungsausgangDetailViewModels.Any(a => a.ZahlungsabgleichKonto.Modul.Modultyp != ZahlungsabgleichModultyp.AmazonPay
                                                      && (string.IsNullOrWhiteSpace(a.EmpfaengerKonto)
                                                          || string.IsNullOrWhiteSpace(a.EmpfaengerName))))
            {
                throw new SolvableException(
                    ZahlungResources.ZahlungsausgangVorschauDataSource_SyncToDatabase_Empfängerdaten_sind_noch_nicht_vollständig,
                    ZahlungResources.ZahlungsausgangVorschauDataSource_SyncToDatabase_Empfängerdaten_sind_noch_nicht_vollständig_);
            }

            foreach (var zahlungsausgangDetailViewModel in ZahlungsausgangDetailViewModels)
            {
                // Taken before Save() runs; this one flag decides both whether a payment booking
                // is created and whether a history entry is written.
                var createNewZahlung = zahlungsausgangDetailViewModel.ZahlungsabgleichAusgangId == 0;

                if (zahlungsausgangDetailViewModel.ZahlungsabgleichKonto.Modul.Modultyp.Equals(ZahlungsabgleichModultyp.FinTS))
                {
                    // For FinTS accounts the recipient's IBAN, BIC and holder are stored as bank
                    // details for the customer or supplier before the payment is saved.
                    var kontodaten = new cylatroKontodaten
                    {
                        kKunde = zahlungsausgangDetailViewModel.KundeId,
                        kLieferant = zahlungsausgangDetailViewModel.LieferantId,
                        cInhaber = zahlungsausgangDetailViewModel.EmpfaengerName,
                        cIBAN = zahlungsausgangDetailViewModel.EmpfaengerKonto,
                        cBIC = zahlungsausgangDetailViewModel.EmpfaengerKontoZusatz
                    };

                    try
                    {
                        cylatroKontodatenList.InsertKontodatenIfNotExists(kontodaten);
                    }
                    catch (Exception ex)
                    {
                        cylatroErrorHandler.Show(
                            ZahlungResources.ZahlungsausgangVorschauDataSource_SyncToDatabase_Beim_Speichern_der_Kunden_Bankdaten_ist_ein_Fehler_aufgetreten,
                            ex.Message,
                            ex);
                        // A failure here leaves the whole method, so later entries stay
                        // unprocessed while earlier entries remain saved.
                        return;
                    }
                }

                // Errors from here on are shown and the loop moves to the next entry, so a run can
                // save only some entries.
                try
                {
                    // The new booking's key goes into ZahlungAusgangId before Save() runs;
                    // Rueckueberweisung entries get no booking here.
                    if (createNewZahlung
                        && _zahlungsausgangTyp != ZahlungsausgangTyp.Rueckueberweisung)
                    {
                        zahlungsausgangDetailViewModel.ZahlungAusgangId =
                            SaveZahlung(zahlungsausgangDetailViewModel);
                    }

                    zahlungsausgangDetailViewModel.Save();

                    // Only new Rueckueberweisung entries that do not cover the full reference
                    // amount get a history entry, using ZahlungsabgleichAusgangId as read after
                    // Save().
                    if (createNewZahlung
                        && _zahlungsausgangTyp == ZahlungsausgangTyp.Rueckueberweisung
                        && !zahlungsausgangDetailViewModel.VollstaendigerReferenzbetrag)
                    {
                        SaveZahlungInWawiHistorie(zahlungsausgangDetailViewModel.KundeId,
                            zahlungsausgangDetailViewModel.ZahlungsabgleichAusgangId,
                            zahlungsausgangDetailViewModel.Zahlungsart,
                            zahlungsausgangDetailViewModel.WaehrungISO,
                            zahlungsausgangDetailViewModel.Betrag);
                    }
                }
                catch (Exception ex)
                {
                    cylatroErrorHandler.Show(
                        ZahlungResources.ZahlungsausgangVorschauDataSource_SyncToDatabase_Beim_Speichern_des_Zahlungsausgangs_ist_ein_Fehler_aufgetreten,
                        ex.Message,
                        ex);
                }
            }
        }

        private void GetKonten()
        {
            // Each module is loaded again by its key and skipped when that yields null. Only
            // accounts that are outgoing-payment accounts and Visible are kept.
            var modules = cylatroZahlungsabgleichmodulList.FindAll();
            foreach (var module in modules)
            {
                var modul = new cylatroZahlungsabgleichmodul(module.kZahlungsabgleichModul).GetZahlungsabgleichModul();
                if (modul != null)
                {
                    Konten.AddRange(modul.Konten.Where(x => x is IZahlungsabgleichZahlungsausgangKonto && x.Visible));
                }
            }
        }

        private void PrepareEinzelueberweisung()
        {
            // With PayPal data, only PayPal accounts whose module InstanceId matches a PayPal
            // entry stay. For example, with accounts on instances A and B and data only for A, B
            // is removed. Non-PayPal accounts are untouched.
            if (ZahlungsausgangDaten.PayPal.Any())
            {
                var paypalKonten = Konten
                    .Where(x => x.Modul.Modultyp.Equals(ZahlungsabgleichModultyp.PayPal)
                                && ZahlungsausgangDaten.PayPal.Any(paypal => paypal.InstanceId == x.Modul.InstanceId));
                Konten.RemoveAll(item =>
                    item.Modul.Modultyp.Equals(ZahlungsabgleichModultyp.PayPal)
                    && !paypalKonten.Contains(item));
            }
            else
            {
                // Without PayPal data every PayPal account is removed.
                Konten.RemoveAll(item => item.Modul.Modultyp.Equals(ZahlungsabgleichModultyp.PayPal));
            }

            foreach (var zahlungsausgangDetailViewModel in ZahlungsausgangDetailViewModels)
            {
                // Only unsaved entries without a recipient name get a recipient from the data;
                // other entries only receive a fallback account when they have none.
                if (zahlungsausgangDetailViewModel.ZahlungsabgleichAusgangId == 0 &&
                    string.IsNullOrWhiteSpace(zahlungsausgangDetailViewModel.EmpfaengerName))
                {
                    // PayPal recipients match on ZahlungsabgleichUmsatzEingangId. The account is
                    // the PayPal account of the same instance, or null if none is left.
                    // SyncToDatabase then rejects that null.
                    if (ZahlungsausgangDaten.PayPal.Any(item => item
                        .ZahlungsabgleichUmsatzEingangId == zahlungsausgangDetailViewModel
                            .ZahlungsabgleichUmsatzEingangId))
                    {
                        zahlungsausgangDetailViewModel.Empfaenger = ZahlungsausgangDaten.PayPal.First(item => item
                            .ZahlungsabgleichUmsatzEingangId == zahlungsausgangDetailViewModel
                                .ZahlungsabgleichUmsatzEingangId);
                        zahlungsausgangDetailViewModel.ZahlungsabgleichKonto = Konten.FirstOrDefault(item =>
                            item.Modul.Modultyp.Equals(ZahlungsabgleichModultyp.PayPal)
                            && item.Modul.InstanceId == zahlungsausgangDetailViewModel.Empfaenger.InstanceId);
                    }
                    else
                    {
                        // Otherwise the HBCI recipient with the same incoming-transaction id is
                        // used, possibly null. A match picks the FinTS account with the same
                        // Identifikation. No match falls back to the first account of any type.
                        var empfaenger = ZahlungsausgangDaten.Hbci.FirstOrDefault(item => item
                                .ZahlungsabgleichUmsatzEingangId == zahlungsausgangDetailViewModel
                                    .ZahlungsabgleichUmsatzEingangId);
                        zahlungsausgangDetailViewModel.Empfaenger = empfaenger;
                        zahlungsausgangDetailViewModel.ZahlungsabgleichKonto =
                            empfaenger != null && empfaenger
                                .ZahlungsabgleichUmsatzEingangId == zahlungsausgangDetailViewModel
                                    .ZahlungsabgleichUmsatzEingangId
                                ? Konten.FirstOrDefault(item =>
                                    item.Modul.Modultyp.Equals(ZahlungsabgleichModultyp.FinTS) &&
                                    item.Identifikation.Equals(empfaenger.Identifikation)) :
                                Konten.FirstOrDefault();
                    }
                }
                else if (zahlungsausgangDetailViewModel.ZahlungsabgleichKonto == null)
                {
                    // Saved entries, or new ones that already have a name, get the first account
                    // when none is set; this stays null if Konten is empty.
                    zahlungsausgangDetailViewModel.ZahlungsabgleichKonto = Konten.FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Zahlung speichern.
        /// </summary>
        private int SaveZahlung(ZahlungsausgangDetailViewModel zahlungsausgangDetailViewModel)
        {
            // The amount is negated, so a Betrag of 25.00 is booked as -25.00. The payment is
            // linked to the credit note, invoice and order keys, and it uses the account's
            // reverse-booking payment type, with the account's Bezeichnung in the name.
            var zahlungenActionService = this.GetDependencyResolver().GetInstance<IZahlungenActionService>();

            var zahlungModel = zahlungenActionService.GetZahlungBuilder().CreateNew(Zahlungstyp.Zahlung)
                .AssignToGutschrift(new CYLATRO.Data.Contracts.Keys.GutschriftKey(
                    zahlungsausgangDetailViewModel.GutschriftId))
                .AssignToRechnung(new CYLATRO.Data.Contracts.Keys.RechnungKey(zahlungsausgangDetailViewModel.RechnungId))
                .AssignToAuftrag(new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey(zahlungsausgangDetailViewModel.BestellungId))
                .WithBetrag(zahlungsausgangDetailViewModel.Betrag * -1)
                .WithZahlungsart(new CYLATRO.Data.Contracts.Keys.ZahlungsartKey(zahlungsausgangDetailViewModel
                    .ZahlungsabgleichKonto.InternerZahlungsartenschluesselRueckbuchung))
                .WithZahlungsartName(
                    string.Format(ZahlungResources.ZahlungsausgangVorschauDataSource_SaveZahlung_Zahlungsausgang____0_,
                        zahlungsausgangDetailViewModel.ZahlungsabgleichKonto.Bezeichnung))
                .WithoutZahlungsartBuchungskonto()
                .WithDatumNow()
                .WithAktuellerBenutzer()
                .WithHinweis(ZahlungResources.ZahlungsausgangVorschauDataSource_SaveZahlung_Erstattung)
                .WithoutTransaktionsId().Build();

            // A single payment is created. An empty result throws, and SyncToDatabase's second try
            // block catches it and shows the error.
            var createdZahlung = zahlungenActionService
                .CreateNewZahlungUnsynchronised(zahlungModel.Yield(), false, true)
                .FirstOrDefault();

            if (createdZahlung == null)
            {
                throw new Exception(ZahlungResources
                    .ZahlungsausgangVorschauDataSource_SaveZahlung_Fehler_beim_Speichern_der_Ausgangszahlung_);
            }

            // Returns the key of the created payment, which the caller stores in ZahlungAusgangId.
            return createdZahlung.ZahlungKey.kZahlung;
        }

        private void SaveZahlungInWawiHistorie(int kundenId, int key, string value1, string value2, decimal fValue1)
        {
            // A customer id of 0 or below writes nothing.
            if (kundenId > 0)
            {
                // The payment type goes into cValue1, the currency ISO code into cValue3, and the
                // amount into fValue1 as a double. The entry is stamped with the local time.
                var kundenHistorie = new cylatroHistorie
                {
                    kKunde = kundenId,
                    kAuftrag = 0,
                    kVorgang = 24,
                    kKey = key,
                    cValue1 = value1,
                    cValue3 = value2,
                    fValue1 = Convert.ToDouble(fValue1),
                    dErstellt = DateTime.Now
                };
                kundenHistorie.Save();
            }
        }
    }
}
