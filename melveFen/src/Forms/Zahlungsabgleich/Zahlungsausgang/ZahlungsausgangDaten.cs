/*
 * Collects payee accounts for outgoing payments into two shared lists, one for bank transfers
 * (FinTS) and one for PayPal, and builds the payment reference texts those payments carry. Derived
 * classes supply the amount, the payment type, the detail view models and the two loading hooks,
 * and fill the lists through the protected loaders by customer, by order or by a single
 * transaction. Reference texts come from an order, a bank transaction or a credit note, each
 * assembled from localized resource formats.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Models.Zahlungsausgang;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;

using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Framework.Core.Tools.Linq;
using System;
using System.Collections.Generic;

using System.Linq;


namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang
{
    /// <summary>
    /// Both payee lists start empty, and every loader appends to them, so calling several loaders
    /// fills the same pair of lists.
    /// </summary>
    public abstract class ZahlungsausgangDaten : IZahlungsausgangDaten
    {
        #region Properties

        public abstract IList<ZahlungsausgangDetailViewModel> ZahlungsausgangDetailViewModels { get; }

        public abstract ZahlungsausgangTyp ZahlungsausgangTyp { get; }

        public IList<IEmpfaenger> Hbci { get; set; } = new List<IEmpfaenger>();

        public IList<IEmpfaenger> PayPal { get; set; } = new List<IEmpfaenger>();

        #endregion Properties

        #region Protected Methods

        protected abstract void LadeEmpfaengerKonten();

        protected abstract void InitializeZahlungsausgaenge();

        protected void LadeEmpfaengerKontenByKunde(int kKunde)
        {
            // An account is kept only when IBAN, holder and BIC are all non-blank; an account
            // missing any of them is skipped. Customer accounts go to the bank list only.
            Hbci.AddNewRange(new cylatroKontodatenList(kKunde)
                  .Where(konto => !string.IsNullOrWhiteSpace(konto.cIBAN)
                               && !string.IsNullOrWhiteSpace(konto.cInhaber)
                               && !string.IsNullOrWhiteSpace(konto.cBIC))
                  .Select(konto => new Empfaenger(konto.cInhaber, konto.cIBAN, konto.cBIC)));
        }

        protected void LadeEmpfaengerKontenByBestellung(int auftragBestellung)
        {
            // The transactions are filtered twice, once per list. A transaction whose module has
            // visible accounts of both types lands in both lists.
            var umsaetze = cylatroZahlungsabgleichumsatzList.FindByBestellung(auftragBestellung);

            Hbci.AddNewRange(umsaetze.Where(item => new cylatroZahlungsabgleichmodul(item.kZahlungsabgleichModul)
                                                    .GetVisibleKontenOfType(ZahlungsabgleichModultyp.FinTS)
                                                    .ToList()
                                                    .Any())
                                     .Select(item => new Empfaenger(item)));

            PayPal.AddNewRange(umsaetze.Where(item => new cylatroZahlungsabgleichmodul(item.kZahlungsabgleichModul)
                                                    .GetVisibleKontenOfType(ZahlungsabgleichModultyp.PayPal)
                                                    .ToList()
                                                    .Any())
                                      .Select(item => new Empfaenger(item)));
        }

        protected void LadeEmpfaengerKontenByUmsatz(cylatroZahlungsabgleichumsatz zahlungsabgleichumsatz)
        {
            var empfaenger = new Empfaenger(zahlungsabgleichumsatz);

            // PayPal is checked first, so a module with visible accounts of both types puts the
            // payee in PayPal only. A module with neither adds nothing.
            var modul = new cylatroZahlungsabgleichmodul(empfaenger.InstanceId).GetZahlungsabgleichModul();

            if (modul.Konten.Any(item => item.Visible && item.Modul.Modultyp.Equals(ZahlungsabgleichModultyp.PayPal)))
            {
                PayPal.AddNew(empfaenger);
            }
            else if (modul.Konten.Any(item => item.Visible && item.Modul.Modultyp.Equals(ZahlungsabgleichModultyp.FinTS)))
            {
                Hbci.AddNew(empfaenger);
            }
        }

        protected string GetVerwendungszweck(cylatroAuftrag auftrag)
        {
            // A zero key is treated like a missing order and raises the same exception as null.
            if (auftrag is null || auftrag.kAuftrag == 0)
            {
                throw new ArgumentNullException(nameof(auftrag));
            }

            // The invoice number is used only when the invoice status is nonzero and invoice
            // numbers are present. For example, status 0 with invoice numbers filled in still
            // gives the order number.
            var list = new List<string>
            {
                ZahlungResources.ZahlungsausgangDaten_GetVerwendungszweck_Rückbuchung_zur,
                auftrag.AuftragEckdaten.nRechnungStatus == 0 || string.IsNullOrWhiteSpace(auftrag.AuftragEckdaten.cRechnungsnummern)
                    ? string.Format(ZahlungResources.ZahlungsausgangDaten_GetVerwendungszweck_Auftragsnummer__0_, auftrag.cAuftragsNr)
                    : string.Format(ZahlungResources.ZahlungsausgangDaten_GetVerwendungszweck_Rechnungsnummer__0_, auftrag.AuftragEckdaten.cRechnungsnummern)
            };
            // The order date is appended only when it is set, that is, later than
            // DateTime.MinValue.
            if (auftrag.dErstellt > DateTime.MinValue)
            {
                list.Add(string.Format(ZahlungResources.ZahlungsausgangDaten_GetVerwendungszweck_Auftragsdatum__0_dd_MM_yyyy_, auftrag.dErstellt));
            }
            // The customer number needs both a positive customer key and a non-blank number.
            if (auftrag.kKunde > 0 && !string.IsNullOrWhiteSpace(auftrag.Kunde.cKundenNr))
            {
                list.Add(string.Format(ZahlungResources.ZahlungsausgangDaten_GetVerwendungszweck_Kundennummer__0_, auftrag.Kunde.cKundenNr));
            }
            // The parts are joined in list order with single spaces.
            return string.Join(" ", list);
        }

        protected string GetVerwendungszweck(cylatroZahlungsabgleichumsatz umsatz)
        {
            if (umsatz is null || umsatz.kZahlungsabgleichUmsatz == 0)
            {
                throw new ArgumentNullException(nameof(umsatz));
            }
            // The base text always carries the booking date, even when the transaction has no
            // purpose text.
            var verwendungszweck = string.Format(ZahlungResources.ZahlungsausgangDaten_GetVerwendungszweck_Rückbuchung_zur_Zahlung_vom__0_dd_MM_yyyy_, umsatz.dBuchungsdatum);
            if (string.IsNullOrWhiteSpace(umsatz.cVerwendungszweck))
            {
                return verwendungszweck;
            }
            if (IsPayPal(umsatz))
            {
                var index = umsatz.cVerwendungszweck.IndexOf(' ');
                if (index > -1)
                {
                    var subString = umsatz.cVerwendungszweck.Substring(0, index);
                    if (!string.IsNullOrWhiteSpace(subString) && !subString.Contains('@'))
                    {
                        verwendungszweck += " " + subString;
                    }
                }
                return verwendungszweck;
            }
            // Transactions that are not PayPal append their full purpose text after a space.
            return verwendungszweck + " " + umsatz.cVerwendungszweck;
        }

        protected string GetVerwendungszweck(cylatroGutschrift gutschrift)
        {
            if (gutschrift is null || gutschrift.kGutschrift == 0)
            {
                throw new ArgumentNullException(nameof(gutschrift));
            }

            // The text is a fixed refund prefix followed by the formatted credit note number.
            var list = new List<string>
            {
                ZahlungResources.ZahlungsausgangDaten_GetVerwendungszweck_Erstattung_zur,
                string.Format(ZahlungResources.ZahlungsausgangDaten_GetVerwendungszweck_Gutschrift__0_, gutschrift.cGutschriftNr)
            };
            return string.Join(" ", list);
        }

        #endregion Protected Methods

        #region Private Methods

        private bool IsPayPal(cylatroZahlungsabgleichumsatz a)
        {
            // A zero key on the transaction or its module returns false without loading the
            // module.
            if (a is null || a.kZahlungsabgleichUmsatz == 0 || a.kZahlungsabgleichModul == 0)
            {
                return false;
            }
            // This compares the module's own type, whereas the loaders decide by the visible
            // accounts of a module.
            return new cylatroZahlungsabgleichmodul(a.kZahlungsabgleichModul).GetZahlungsabgleichModul().Modultyp == ZahlungsabgleichModultyp.PayPal;
        }

        #endregion Private Methods

        /// <summary>
        /// The amount is supplied by each derived class.
        /// </summary>
        protected abstract decimal Betrag { get; }
    }
}
