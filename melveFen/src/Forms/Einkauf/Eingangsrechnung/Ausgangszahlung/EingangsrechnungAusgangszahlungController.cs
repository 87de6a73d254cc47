using privaNix;
using melveFen.Classes;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.Serialization.Layout;
using melveFen.Forms.Einkauf.Eingangsrechnung.Ausgangszahlung;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using prireTec.query.cylatroDBOperators;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules;
using melveFen.WawiKern;
using JetBrains.Annotations;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;
using melveFen.Forms.Einkauf.Lieferantenverwaltung;
using Galvira.Sepa;

namespace melveFen.Forms.Einkauf.Eingangsrechnung.Ausgangszahlung
{
    /// <summary>
    /// Controller für den Dialog zur Erzeugung einer Ausgangszahlung für Eingangsraten.
    /// </summary>
    internal class EingangsrechnungAusgangszahlungController : DialogControllerAsync<EingangsrechnungAusgangszahlungController, EingangsrechnungAusgangszahlungForm, EingangsrechnungAusgangszahlungDataSource>
    {
        /// <summary>
        /// Führt die Aktualisierung für eine Eingangsrechnung durch.
        /// </summary>
        /// <param name="eingangsrechnung">Die Ratenzahlung.</param>
        /// <param name="zahlung">Die Zahlung.</param>
        /// <param name="egrBruttoGesamt">Der gesamte Bruttobetrag der Eingangsrechnung.</param>
        /// <param name="waehrungIso">Die Währung, in der der Betrag angegeben ist.</param>
        /// <returns>Gibt an, ob der Vorgang abgeschlossen werden soll.</returns>
        public static bool Run([NotNull] cylatroEingangsrechnung eingangsrechnung, [NotNull] cylatroZahlung zahlung, double egrBruttoGesamt, string waehrungIso)
        {
            // The licence and rights are checked before any invoice data is examined or loaded.
            if (!CheckLizenz()) return false;

            var checkResult = CheckResult(eingangsrechnung, zahlung, egrBruttoGesamt, waehrungIso);

            if (checkResult != null)
            {
                cylatroMessageBox.Show(checkResult, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            var differenceResult = CheckDifference(eingangsrechnung, zahlung, egrBruttoGesamt);

            // The mismatch is only a warning. Answering Yes continues with the dialog, and any
            // other answer aborts.
            if (differenceResult != null
                && cylatroMessageBox.Show(differenceResult, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return false;
            }

            var dataSource = new EingangsrechnungAusgangszahlungDataSource
            {
                Eingangsrechnung = eingangsrechnung,
                Zahlung = zahlung,
                WaehrungIso = waehrungIso,
                ZahlungsabgleichKonten = LoadZahlungsabgleichKonten(),
                EmpfaengerKontodaten = LoadEmpfaengerKontodaten(eingangsrechnung.kLieferant),
                Verwendungszweck = eingangsrechnung.cFremdbelegnummer,
                InternerKommentar = zahlung.cHinweis,
            };

            // The display string for the amount is built once the payment and currency have been
            // assigned.
            dataSource.UpdateBetragDisplayString();

            var controller = new EingangsrechnungAusgangszahlungController { DataSource = dataSource };

            return controller.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Überprüft, ob ein Datenobjekt für das Erstellen einer Ratenzahlung gültig ist.
        /// </summary>
        /// <param name="eingangsrechnung">Die Eingangsrechnung.</param>
        /// <param name="zahlung">Die Zahlung.</param>
        /// <param name="egrBruttoGesamt">Der gesamte Bruttobetrag der Eingangsrechnung.</param>
        /// <param name="waehrungIso">Die Währung, in der der Betrag angegeben ist.</param>
        /// <returns>Eine Fehlermeldung oder NULL, wenn es keine Fehler gibt.</returns>
        [CanBeNull]
        private static string CheckResult([NotNull] cylatroEingangsrechnung eingangsrechnung, [NotNull] cylatroZahlung zahlung, double egrBruttoGesamt, string waehrungIso)
        {
            if (eingangsrechnung.kEingangsrechnung == 0) return TranslationHelper.GetText(2101182); // Keine Eingangsrechnung angegeben.
            if (eingangsrechnung.kLieferant == 0) return TranslationHelper.GetText(2101272); // Kein Lieferant angegeben.
            if (zahlung.kZahlung == 0) return TranslationHelper.GetText(2101382); // Keine Zahlung angegeben.
            if (zahlung.kEingangsrechnung != eingangsrechnung.kEingangsrechnung) return TranslationHelper.GetText(2101448); // Die Zahlung gehört zu einer anderen Eingangsrechnung.

            if (string.IsNullOrWhiteSpace(eingangsrechnung.Lieferant.cWaehrungISO))
            {
                return TranslationHelper.GetText(2101608); // Die Währung des Lieferanten ist nicht angegeben. Bitte aktualisieren Sie zunächst den Lieferanten.
            }

            // The magnitude is checked before the sign, so a zero or sub-cent amount gets this
            // message rather than the "positive amount" one.
            if (Math.Abs(zahlung.Betrag) < (decimal)0.01)
            {
                return TranslationHelper.GetText(2101940); // Der Zahlungsbetrag beträgt weniger als 1 Cent.
            }

            // Outgoing payments on incoming invoices are held as negative amounts, so any positive
            // value is rejected here.
            if (zahlung.Betrag > 0)
            {
                return TranslationHelper.GetText(2102032); // Der Zahlungsbetrag ist positiv, bitte legen Sie stattdessen eine Eingangszahlung an.
            }

            // A payment that already has an outgoing match record cannot be matched a second time.
            if (cylatroZahlungsabgleichausgangList.FindByZahlungAusgang(zahlung.kZahlung).Any())
            {
                return TranslationHelper.GetText(2102208); // Die Zahlung ist bereits abgeglichen.
            }

            if (string.IsNullOrWhiteSpace(waehrungIso))
            {
                return TranslationHelper.GetText(2102330); // Die Währung für den Zahlungsbetrag wurde nicht angegeben.
            }

            // The currency must be exactly three letters. The case of the letters is not checked.
            if (waehrungIso.Length != 3 || !waehrungIso.All(char.IsLetter))
            {
                return TranslationHelper.GetText(2102652); // Die Währung für den Zahlungsbetrag ist nicht im korrekten Format.
            }

            return null;
        }

        /// <summary>
        /// Überprüft, ob der Betrag einer Ausgangszahlung zum noch zu zahlenden Restbetrag einer Eingangsrechnung passt.
        /// </summary>
        /// <param name="eingangsrechnung">Die Eingangsrechnung.</param>
        /// <param name="zahlung">Die Zahlung.</param>
        /// <param name="egrBruttoGesamt">Der Bruttobetrag der Eingangsrechnung.</param>
        /// <returns>Eine Meldung über das Ergebnis des Abgleichs über den korrekten bzw. falschen Zahlungsbetrag oder NULL, wenn der Betrag korrekt ist.</returns>
        [CanBeNull]
        private static string CheckDifference([NotNull] cylatroEingangsrechnung eingangsrechnung, [NotNull] cylatroZahlung zahlung, double egrBruttoGesamt)
        {
            // The open amount is the sum of the transfers already recorded for this invoice minus
            // the payment's own amount. Since the payment is negative, this adds its magnitude.
            // Example: transfers of 30.00 plus a payment of -70.00 give 100.00.
            var offenerBetrag = cylatroZahlungsabgleichausgangList.FindByEingangsrechnung(eingangsrechnung.kEingangsrechnung).Sum(z => z.fBetrag) - zahlung.fBetrag;
            // Both sides are rounded to cents before subtracting. Example: an open amount of
            // 100.00 against a gross total of 100.00 gives 0, so there is no warning. An open
            // amount of 120.00 against 100.00 gives 20.00, which triggers the warning.
            var difference = Math.Round(offenerBetrag, 2, MidpointRounding.AwayFromZero) - Math.Round(egrBruttoGesamt, 2, MidpointRounding.AwayFromZero);

            // Only an open amount above the gross total by more than five cents produces a
            // message. Smaller or negative differences pass silently.
            if (difference > 0.05)
            {
                // The format arguments are the gross total, the open amount and the difference, in
                // that order.
                return string.Format(TranslationHelper.GetText(2103026), egrBruttoGesamt, offenerBetrag, difference);
            }

            return null;
        }

        /// <inheritdoc />
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override EingangsrechnungAusgangszahlungDataSource CreateDatasource() => DataSource;

        /// <inheritdoc />
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override EingangsrechnungAusgangszahlungForm CreateForm()
        {
            var result = new EingangsrechnungAusgangszahlungForm();
            result.ActionEmpfaengerKontoAuswaehlen.Run += ActionEmpfaengerKontoAuswaehlen_Run;
            result.ActionEmpfaengerKontoBearbeiten.Run += ActionEmpfaengerKontoBearbeiten_Run;
            result.ActionEmpfaengerKontoAnlegen.Run += ActionEmpfaengerKontoAnlegen_Run;
            result.DialogFooter.ClickedOK += DialogFooter_ClickedOK;

            return result;
        }

        /// <summary>
        /// Wählt ein Konto des Lieferanten als Empfänger aus.
        /// </summary>
        /// <param name="sender">Objekt, von dem das Ereignis ausgelöst wurde.</param>
        /// <param name="e">Ereignisargumente.</param>
        private void ActionEmpfaengerKontoAuswaehlen_Run(object sender, EventArgs e)
        {
            var konten = cylatroKontodatenList.FindByLieferant(DataSource.Lieferant.kLieferant).Select(item => new LieferantenKontoViewModel(item)).ToList();
            // Without stored accounts the selection form is not opened at all.
            if (!konten.Any())
            {
                cylatroMessageBox.Show(TranslationHelper.GetText(2103686), icon: MessageBoxIcon.Information); // Für den Lieferanten befinden sich keine Konten in der Datenbank.
                return;
            }

            // The current account key is passed in to preselect it; 0 is used when no account is
            // selected.
            using (var form = new LieferantenKontoAuswaehlenForm(konten, DataSource.EmpfaengerKontodaten?.kKontoDaten ?? 0))
            {
                // The layout key combines the form's namespace and name. It is only written back
                // when the user confirms with OK.
                var layoutName = form.GetType().Namespace + form.Name;
                LayoutSerializationEngine.Instance.Deserialize(layoutName, form);

                if (form.ShowDialog(Form) == DialogResult.OK)
                {
                    // If the selection form returns no account, the previously selected one is
                    // kept.
                    DataSource.EmpfaengerKontodaten = form.LieferantenKonto ?? DataSource.EmpfaengerKontodaten;
                    LayoutSerializationEngine.Instance.Serialize(layoutName, form);
                }
            }
        }

        /// <summary>
        /// Bearbeitet eine Kopie des ausgewählten Kontos des Lieferanten und speichert sie.
        /// </summary>
        /// <param name="sender">Objekt, von dem das Ereignis ausgelöst wurde.</param>
        /// <param name="e">Ereignisargumente.</param>
        private void ActionEmpfaengerKontoBearbeiten_Run(object sender, EventArgs e)
        {
            if (DataSource.EmpfaengerKontodaten == null) return;

            // The edit works on a copy, so cancelling the edit dialog leaves the currently
            // selected account unchanged.
            var konto = new cylatroKontodaten();
            konto.copyMemberValues(DataSource.EmpfaengerKontodaten, false);

            using (var form = new LieferantBankverbindungAdd(konto))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The supplier key is set after the dialog closes, so the edited account stays
                    // bound to this invoice's supplier.
                    konto.kLieferant = DataSource.Lieferant.kLieferant;
                    // An edited account is updated in place, while a new one is saved through
                    // Save.
                    konto.updateInDB();

                    DataSource.EmpfaengerKontodaten = konto;
                }
            }
        }

        /// <summary>
        /// Erstellt ein neues Konto des Lieferanten zum Prüfen und Bearbeiten.
        /// </summary>
        /// <param name="sender">Objekt, von dem das Ereignis ausgelöst wurde.</param>
        /// <param name="e">Ereignisargumente.</param>
        private void ActionEmpfaengerKontoAnlegen_Run(object sender, EventArgs e)
        {
            var konto = new cylatroKontodaten();

            using (var form = new LieferantBankverbindungAdd(konto))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // A newly created account is assigned to the supplier of the current invoice
                    // before it is saved and selected.
                    konto.kLieferant = DataSource.Lieferant.kLieferant;
                    konto.Save();

                    DataSource.EmpfaengerKontodaten = konto;
                }
            }
        }

        /// <summary>
        /// Wird aufgerufen, wenn der Button 'OK' geklickt wird.
        /// </summary>
        /// <param name="sender">Objekt, von dem das Ereignis ausgelöst wurde.</param>
        /// <param name="e">Ereignisargumente.</param>
        private void DialogFooter_ClickedOK(object sender, EventArgs e)
        {
            // The result is reset to None first so that a failed check or an exception keeps the
            // dialog open; only the final assignment after both database writes closes it with OK.
            Form.DialogResult = DialogResult.None;
            var isFormInputValid = CheckForm();

            if (isFormInputValid != null)
            {
                cylatroMessageBox.Show(isFormInputValid, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var abgleich = new cylatroZahlungsabgleichausgang
            {
                kEingangsrechnung = DataSource.Eingangsrechnung.kEingangsrechnung,
                kLieferant = DataSource.Eingangsrechnung.kLieferant,

                kKunde = 0,
                kGutschrift = 0,

                fBetrag = (double)Math.Round(Math.Abs(DataSource.Betrag), 2, MidpointRounding.AwayFromZero),
                cWaehrungISO = DataSource.WaehrungIso,

                cVerwendungszweck = DataSource.Verwendungszweck.ParseSepaRemittanceInformation(),
                cInternerKommentar = DataSource.InternerKommentar?.Trim(),

                nVollstaendigerReferenzbetrag = 0,

                dAnlagedatum = DateTime.Now,
                kAnlagebenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,

                kZahlungEingang = 0,
                kZahlungAusgang = DataSource.Zahlung.kZahlung,

                kZahlungsabgleichModul = DataSource.ZahlungsabgleichKonto.Modul.InstanceId,
                cKontoIdentifikation = DataSource.ZahlungsabgleichKonto.Identifikation,

                cName = DataSource.Inhaber.ParseSepaName(),
                cKonto = DataSource.Iban.ParseIBAN(SepaParty.Unknown).IBAN,
                cKontozusatz = DataSource.Bic.ParseBIC(SepaParty.Unknown).BIC,

                kZahlungsabgleichUmsatzEingang = 0,
                kZahlungsabgleichUmsatzAusgang = 0
            };

            // The match record is written before the payment is updated, because the payment takes
            // its date, user and amount from this record.
            abgleich.insertInDB();

            var zahlung = DataSource.Zahlung;
            // The payment name is built from a fixed prefix and the label of the chosen match
            // account.
            zahlung.cName = "QuadeDor: " + DataSource.ZahlungsabgleichKonto.Bezeichnung;
            zahlung.cHinweis = DataSource.InternerKommentar?.Trim();
            zahlung.dDatum = abgleich.dAnlagedatum;
            // The payment gets the negated match amount, so it stays negative and equal in size to
            // the recorded transfer.
            zahlung.fBetrag = Math.Round(-abgleich.fBetrag, 2, MidpointRounding.AwayFromZero); // Eingangsrechnung: Wert ist immer negativ
            zahlung.kBenutzer = abgleich.kAnlagebenutzer;
            // The payment method becomes the transfer key configured on the chosen match account.
            zahlung.kZahlungsart = DataSource.ZahlungsabgleichKonto.InternerZahlungsartenschluesselUeberweisung;
            zahlung.updateInDB();

            Form.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Überprüft, ob die in das Formular eingegebene Daten gültig sind.
        /// </summary>
        /// <returns>Eine Fehlermeldung, wenn das Formular ungültig ist, ansonsten NULL.</returns>
        [CanBeNull]
        private string CheckForm()
        {
            // The checks run in this order, and the first failing one determines the message
            // shown.
            if (DataSource.ZahlungsabgleichKonto == null) return TranslationHelper.GetText(2103804); // Es wurde kein korrekt konfiguriertes Zahlungsabgleichkonto ausgewählt.
            if (DataSource.EmpfaengerKontodaten == null) return TranslationHelper.GetText(2103934); // Es wurde kein Konto des Kunden ausgewählt.
            if (string.IsNullOrWhiteSpace(DataSource.Inhaber)) return TranslationHelper.GetText(2104048); // Es wurde kein Inhaber des Kundenkonto angegeben.
            // The IBAN and BIC are parsed here only to validate them. The parsed values are
            // produced again when the record is built.
            if (!DataSource.Iban.TryParseIBAN(out SepaIBAN _)) return TranslationHelper.GetText(2104162); // Die IBAN des Lieferantenkontos ist nicht korrekt.
            if (!DataSource.Bic.TryParseBIC(out SepaBIC _)) return TranslationHelper.GetText(2104250); // Der BIC des Lieferantenkontos ist nicht korrekt.
            if (string.IsNullOrWhiteSpace(DataSource.Verwendungszweck)) return TranslationHelper.GetText(2104336); // Es wurde kein Verwendungszweck angegeben.

            return null;
        }

        /// <summary>
        /// Lädt die im System hinterlegten Zahlungsabgleichskonten, die für Zahlungsausgänge geeignet sind.
        /// </summary>
        /// <returns>Eine Liste mit Zahlungsabgleichskonten.</returns>
        [NotNull]
        private static List<IZahlungsabgleichKonto> LoadZahlungsabgleichKonten()
        {
            var result = new List<IZahlungsabgleichKonto>();

            foreach (var modul in cylatroZahlungsabgleichmodulList.FindAll())
            {
                var zahlungsabgleichModul = modul.GetZahlungsabgleichModul();
                // Modules that yield no match module are skipped instead of failing the load.
                if (zahlungsabgleichModul == null) continue;

                // Only visible accounts of FinTS or EBICS modules are offered, since these are the
                // module types accepted for outgoing transfers.
                result.AddRange(zahlungsabgleichModul.Konten.Where(k => k.Visible && (k.Modul.Modultyp == ZahlungsabgleichModultyp.FinTS || k.Modul.Modultyp == ZahlungsabgleichModultyp.Ebics)));
            }

            return result;
        }

        /// <summary>
        /// Lädt den ersten Eintrag der Kontodaten mit IBAN und Inhaber für den gegebenen Lieferanten.
        /// </summary>
        /// <param name="kLieferant">Die ID des Lieferanten.</param>
        /// <returns>Ein Objekt oder NULL.</returns>
        [CanBeNull]
        private static cylatroKontodaten LoadEmpfaengerKontodaten(int kLieferant)
        {
            // Only the first account with both an IBAN and an account holder is preselected. If
            // there is none, the result is null and the form check later asks for an account.
            return cylatroKontodatenList.FindByLieferant(kLieferant).FirstOrDefault(konto => !string.IsNullOrWhiteSpace(konto.cIBAN) && !string.IsNullOrWhiteSpace(konto.cInhaber));
        }

        /// <summary>
        /// Prüft, ob die Lizenz und die Rechte für das Erstellen von Ausgangszahlungen vorhanden sind.
        /// </summary>
        /// <returns><c>TRUE</c> wenn Lizenz und Rechte gültig sind, ansonsten <c>FALSE</c>.</returns>
        private static bool CheckLizenz()
        {
            var licenseCheck = WawiCoreConnector
                .InstanceResolver
                .GetInstance<ILicenseService>()
                .Request<ZahlungsabgleichSdkResponse>(new ZahlungsabgleichSdkRequest().ForGUI());

            // An invalid licence ends the check with false, and this method shows no message of
            // its own.
            if (!licenseCheck.IsValid)
            {
                return false;
            }

            // Both the add right and the delete right for payments must be granted. The first one
            // missing is reported and stops the check.
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.Einkauf_Zahlungen_Eingangszahlung_hinzufuegen))
            {
                cylatroMessageBox.ShowError(BenutzerRecht.Einkauf_Zahlungen_Eingangszahlung_hinzufuegen);
                return false;
            }

            if (!Rechte.Instance.CheckRecht(BenutzerRecht.Einkauf_Zahlungen_Eingangszahlung_loeschen))
            {
                cylatroMessageBox.ShowError(BenutzerRecht.Einkauf_Zahlungen_Eingangszahlung_loeschen);
                return false;
            }

            return true;
        }
    }
}
