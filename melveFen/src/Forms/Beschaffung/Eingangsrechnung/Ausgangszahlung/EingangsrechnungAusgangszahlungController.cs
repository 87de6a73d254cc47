/*
 * Guides the user through recording an outgoing payment for an incoming invoice. Run first checks
 * the license and two user rights, then validates the invoice, payment and currency: errors stop
 * the process, and an overpayment warning continues only if the user answers Yes. It then fills a
 * data source with the usable sender accounts and a default recipient account of the supplier, and
 * shows the dialog. While the dialog is open, three form actions can replace
 * DataSource.EmpfaengerKontodaten by selecting, editing or creating a supplier bank account. On OK
 * the input is validated, a payment matching record is inserted, and the passed payment is
 * rewritten to match it.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using melveFen.Classes;
using melveFen.Forms.Beschaffung.Lieferantenauswahl.Resources;
using melveFen.Forms.Beschaffung.Lieferantenverwaltung;
using melveFen.Forms.Einkauf.Eingangsrechnung.Ausgangszahlung;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules;
using melveFen.Interfaces;
using prireTec;
using prireTec.classes.solsaTec;
using Galvira.Sepa;

#endregion

namespace melveFen.Forms.Beschaffung.Eingangsrechnung.Ausgangszahlung;

internal class EingangsrechnungAusgangszahlungController : DialogControllerAsync<EingangsrechnungAusgangszahlungController, EingangsrechnungAusgangszahlungForm, EingangsrechnungAusgangszahlungDataSource>
{
    /// <summary>
    /// Returns true only when the dialog closes with OK. It returns false after a failed license or
    /// rights check, a validation error, a declined warning or a cancelled dialog.
    /// </summary>
    public static bool Run(cylatroEingangsrechnung eingangsrechnung, cylatroZahlung zahlung, double egrBruttoGesamt, string waehrungIso)
    {
        // CheckLicense shows its own message for missing rights but none when the license request
        // is invalid.
        if (!CheckLicense())
        {
            return false;
        }

        #region Vorbedingungsprüfungen

        // Errors are hard stops: the user can only acknowledge them, and Run ends.
        string? validationError = GetParameterValidationError(eingangsrechnung, zahlung, egrBruttoGesamt, waehrungIso);
        if (validationError != null)
        {
            cylatroMessageBox.Show(
                validationError,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return false;
        }

        // A warning lets the user choose: any answer other than Yes aborts before the dialog is
        // built.
        string? warnung = GetParameterValidationWarning(eingangsrechnung, zahlung, egrBruttoGesamt);
        if (warnung != null)
        {
            DialogResult result = cylatroMessageBox.Show(
                warnung,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            if (result != DialogResult.Yes)
            {
                return false;
            }
        }

        #endregion

        #region Datenermittlung

        // EmpfaengerKontodaten may start as null when the supplier has no account with both IBAN
        // and owner filled. The purpose field is prefilled from the invoice's cFremdbelegnummer,
        // and the comment from the payment's cHinweis.
        var datasource = new EingangsrechnungAusgangszahlungDataSource
        {
            Eingangsrechnung = eingangsrechnung,
            Zahlung = zahlung,
            WaehrungIso = waehrungIso,
            ZahlungsabgleichKonten = LadeSenderKonten(),
            EmpfaengerKontodaten = LadeEmpfaengerKontodaten(eingangsrechnung.kLieferant),
            Verwendungszweck = eingangsrechnung.cFremdbelegnummer,
            InternerKommentar = zahlung.cHinweis
        };
        // Called after the initializer, so the display string is built once every property above
        // has been assigned.
        datasource.UpdateBetragDisplayString();

        #endregion

        // The data source built here is the one CreateDatasource later hands back to the dialog
        // base class.
        var controller = new EingangsrechnungAusgangszahlungController
        {
            DataSource = datasource
        };

        return controller.ShowDialog() == DialogResult.OK;
    }

    #region Vorbedingungsprüfungen

    /// <summary>
    /// Runs the checks in a fixed order and returns the message of the first one that fails, or
    /// null if all pass. A key of 0 counts as not set. The amount must be at most -0.01: -0.005
    /// fails as zero, 5.00 fails on its sign, and -120.00 passes.
    /// </summary>
    private static string? GetParameterValidationError(cylatroEingangsrechnung eingangsrechnung, cylatroZahlung zahlung, double egrBruttoGesamt, string waehrungIso)
    {
        if (eingangsrechnung.kEingangsrechnung == 0)
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetParameterValidationError_Es_wurde_keine_Eingangsrechnung_ausgewählt_;
        }

        if (eingangsrechnung.kLieferant == 0)
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetParameterValidationError_Der_Eingangsrechnung_wurde_kein_Lieferant_zugeordnet_;
        }

        if (zahlung.kZahlung == 0)
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetParameterValidationError_Es_wurde_keine_Zahlung_gesetzt_;
        }

        // The payment must already be linked to this exact invoice, not merely exist.
        if (zahlung.kEingangsrechnung != eingangsrechnung.kEingangsrechnung)
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetParameterValidationError_Die_gesetzte_Zahlung_wurde_nicht_der_ausgewählten_Eingangsrechnung_zugeordnet_;
        }

        // The supplier's own currency is only required to be present; it is never compared with
        // waehrungIso.
        if (string.IsNullOrWhiteSpace(eingangsrechnung.Lieferant.cWaehrungISO))
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetParameterValidationError_Es_wurde_keine_Währung_für_den_Lieferanten_hinterlegt__Bitte_wählen_zuerst_Sie_im_Bereich_Beschaffung_in_den_Lieferantenstammdaten_eine_Währung_für_den_Lieferanten_aus_;
        }

        if (Math.Abs(zahlung.Betrag) < 0.01m)
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetParameterValidationError_Der_Betrag_der_Zahlung_darf_nicht_Null_sein_;
        }

        if (zahlung.Betrag > 0)
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetParameterValidationError_Das_Vorzeichen_des_angegebenen_Zahlungsbetrags_ist_unpassend_für_eine_Ausgangszahlung_;
        }

        // Stops a second matching record from being created for the same payment.
        if (cylatroZahlungsabgleichausgangList.FindByZahlungAusgang(zahlung.kZahlung).Any())
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetParameterValidationError_Es_existiert_bereits_ein_Zahlungsausgang_für_diese_Zahlung_;
        }

        if (string.IsNullOrWhiteSpace(waehrungIso))
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetParameterValidationError_Es_wurde_keine_Währung_für_die_Ausgangszahlung_festgelegt__Bitte_wählen_Sie_eine_Standardwährung_aus_im_Bereich__Admin____Allgemeine_Einstellungen____Währungen;
        }

        // Requires exactly three letters: "EUR" passes, while "EU1" and "EURO" fail. char.IsLetter
        // accepts any Unicode letter, not only A–Z.
        if (waehrungIso.Length != 3 || !waehrungIso.All(char.IsLetter))
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetParameterValidationError_Der_ISO_Code_Ihrer_ausgewählten_Standardwährung_besteht_nicht_aus_exakt_drei_Buchstaben__Überprüfen_Sie_bitte_Ihre_Einstellung_im_Bereich__Admin____Allgemeine_Einstellungen____Währungen;
        }

        return null;
    }

    /// <summary>
    /// Warns only on overpayment, where recorded payouts exceed the invoice gross total;
    /// underpayment never warns. The sum of fBetrag over the invoice's existing outgoing records
    /// has this payment's fBetrag subtracted from it. Example: existing records of 80.00 and an
    /// fBetrag of -30.00 give 110.00; against a gross of 100.00 the difference is 10.00, which
    /// exceeds 0.05 and triggers the warning.
    /// </summary>
    private static string? GetParameterValidationWarning(cylatroEingangsrechnung eingangsrechnung, cylatroZahlung zahlung, double egrBruttoGesamt)
    {
        double zahlungsausgangBetragGesamt = cylatroZahlungsabgleichausgangList.FindByEingangsrechnung(eingangsrechnung.kEingangsrechnung).Sum(z => z.fBetrag) - (double)zahlung.fBetrag;
        double roundedSumOfZahlungsausgaenge = Math.Round(zahlungsausgangBetragGesamt, 2, MidpointRounding.AwayFromZero);
        double roundedEgrBruttoGesamt = Math.Round(egrBruttoGesamt, 2, MidpointRounding.AwayFromZero);

        // Both values are rounded to two decimals first, so any excess of 0.05 or less is treated
        // as rounding noise.
        double unterschiedImCent = roundedSumOfZahlungsausgaenge - roundedEgrBruttoGesamt;
        if (unterschiedImCent > 0.05)
        {
            return string.Format(
                LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetParameterValidationWarning_,
                egrBruttoGesamt,
                zahlungsausgangBetragGesamt,
                unterschiedImCent);
        }

        return null;
    }

    #endregion

    #region DialogControllerAsync

    /// <summary>
    /// Reuses the data source assigned in Run instead of building a new one.
    /// </summary>
    protected override EingangsrechnungAusgangszahlungDataSource CreateDatasource()
    {
        return DataSource;
    }

    /// <summary>
    /// Wires the three account actions and the OK button to this controller. The footer's OK is
    /// handled below and decides whether the dialog may close.
    /// </summary>
    protected override EingangsrechnungAusgangszahlungForm CreateForm()
    {
        var form = new EingangsrechnungAusgangszahlungForm();
        form.ActionEmpfaengerKontoAuswaehlen.Run += ActionEmpfaengerKontoAuswaehlenOnRun;
        form.ActionEmpfaengerKontoBearbeiten.Run += ActionEmpfaengerKontoBearbeitenOnRun;
        form.ActionEmpfaengerKontoAnlegen.Run += ActionEmpfaengerKontoAnlegenOnRun;
        form.DialogFooter.ClickedOK += DialogFooterOnClickedOk;
        return form;
    }

    /// <summary>
    /// Offers the supplier's stored accounts and preselects the current recipient, using 0 when
    /// none is set. With no accounts, it shows an info message and changes nothing.
    /// </summary>
    private void ActionEmpfaengerKontoAuswaehlenOnRun(object? sender, EventArgs e)
    {
        var availableLieferantenKonten = cylatroKontodatenList.FindByLieferant(DataSource.Lieferant.kLieferant).Select(item => new LieferantenKontoViewModel(item)).ToList();
        if (!availableLieferantenKonten.Any())
        {
            cylatroMessageBox.Show(
                LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_ActionEmpfaengerKontoAuswaehlenOnRun_Es_wurden_keine_Konten_für_diesen_Lieferanten_hinterlegt_,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            return;
        }

        using var form = new LieferantenKontoAuswaehlenForm(availableLieferantenKonten, DataSource.EmpfaengerKontodaten?.kKontoDaten ?? 0);
        // The layout key combines the form's namespace and name. Its layout is restored before
        // showing, but saved only when the user confirms.
        string settingsKey = $"{form.GetType().Namespace}{form.Name}";
        melveFen.Classes.Serialization.Layout.LayoutSerializationEngine.Instance.Deserialize(settingsKey, form);
        if (form.ShowDialog(Form) == DialogResult.OK)
        {
            // A confirmed dialog with no selected account keeps the previous recipient.
            DataSource.EmpfaengerKontodaten = form.LieferantenKonto ?? DataSource.EmpfaengerKontodaten;
            melveFen.Classes.Serialization.Layout.LayoutSerializationEngine.Instance.Serialize(settingsKey, form);
        }
    }

    /// <summary>
    /// Edits a copy of the current recipient account, so cancelling leaves the data source
    /// unchanged. Does nothing when no recipient is set.
    /// </summary>
    private void ActionEmpfaengerKontoBearbeitenOnRun(object? sender, EventArgs e)
    {
        if (DataSource.EmpfaengerKontodaten == null)
        {
            return;
        }

        var kontodaten = new cylatroKontodaten();
        kontodaten.copyMemberValues(DataSource.EmpfaengerKontodaten, false);
        using var form = new LieferantBankverbindungAdd(kontodaten);
        if (form.ShowDialog() == DialogResult.OK)
        {
            // The supplier key is set on the copy before it is written back to the database, and
            // only then does the copy become the recipient.
            kontodaten.kLieferant = DataSource.Lieferant.kLieferant;
            kontodaten.updateInDB();
            DataSource.EmpfaengerKontodaten = kontodaten;
        }
    }

    /// <summary>
    /// The new account is bound to the supplier, saved, and immediately becomes the selected
    /// recipient.
    /// </summary>
    private void ActionEmpfaengerKontoAnlegenOnRun(object? sender, EventArgs e)
    {
        var kontodaten = new cylatroKontodaten();
        using var form = new LieferantBankverbindungAdd(kontodaten);
        if (form.ShowDialog() == DialogResult.OK)
        {
            kontodaten.kLieferant = DataSource.Lieferant.kLieferant;
            kontodaten.Save();
            DataSource.EmpfaengerKontodaten = kontodaten;
        }
    }

    private void DialogFooterOnClickedOk(object? sender, EventArgs e)
    {
        // Cleared first so that every early return leaves the dialog open; only the final step
        // sets OK.
        Form.DialogResult = DialogResult.None;

        string? validationError = GetInputValidationError();
        if (validationError != null)
        {
            cylatroMessageBox.Show(
                validationError,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return;
        }

        // The amount is stored positive and rounded to two decimals away from zero, so -42.10
        // becomes 42.1. Customer, credit note, incoming payment and turnover keys are 0 because
        // this record describes a supplier payout. The null-forgiving accesses depend on
        // GetInputValidationError having passed, and the SEPA parsers normalize the name, IBAN and
        // BIC before storage.
        var dbZahlungsabgleichausgang = new cylatroZahlungsabgleichausgang
        {
            kEingangsrechnung = DataSource.Eingangsrechnung.kEingangsrechnung,
            kLieferant = DataSource.Eingangsrechnung.kLieferant,
            kKunde = 0,
            kGutschrift = 0,
            fBetrag = (double)Math.Round(Math.Abs(DataSource.Betrag), 2, MidpointRounding.AwayFromZero),
            cWaehrungISO = DataSource.WaehrungIso,
            cVerwendungszweck = DataSource.Verwendungszweck!.ParseSepaRemittanceInformation(),
            cInternerKommentar = DataSource.InternerKommentar?.Trim(),
            nVollstaendigerReferenzbetrag = 0,
            dAnlagedatum = DateTime.Now,
            kAnlagebenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
            kZahlungEingang = 0,
            kZahlungAusgang = DataSource.Zahlung.kZahlung,
            kZahlungsabgleichKonto = DataSource.ZahlungsabgleichKonto.Id,
            kZahlungsabgleichModul = DataSource.ZahlungsabgleichKonto.Modul.InstanceId,
            cKontoIdentifikation = DataSource.ZahlungsabgleichKonto.Identifikation,
            cName = DataSource.Inhaber!.ParseSepaName(),
            cKonto = DataSource.Iban!.ParseIBAN(SepaParty.Unknown).IBAN,
            cKontozusatz = DataSource.Bic!.ParseBIC(SepaParty.Unknown).BIC,
            kZahlungsabgleichUmsatzEingang = 0,
            kZahlungsabgleichUmsatzAusgang = 0
        };
        // The matching record is inserted before the payment update, so the payment can copy its
        // creation time and user.
        dbZahlungsabgleichausgang.insertInDB();

        // Overwrites the passed payment in place. The amount becomes the negated stored value,
        // which keeps it negative and consistent with the record (42.1 gives -42.1). The payment
        // type comes from the chosen sender account's transfer key.
        cylatroZahlung dbZahlung = DataSource.Zahlung;
        dbZahlung.cName = string.Format(LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_DialogFooterOnClickedOk_Zahlungsausgang____0_, DataSource.ZahlungsabgleichKonto.Anzeigename);
        dbZahlung.cHinweis = DataSource.InternerKommentar?.Trim();
        dbZahlung.dDatum = dbZahlungsabgleichausgang.dAnlagedatum;
        dbZahlung.fBetrag = (decimal)Math.Round(-dbZahlungsabgleichausgang.fBetrag, 2, MidpointRounding.AwayFromZero);
        dbZahlung.kBenutzer = dbZahlungsabgleichausgang.kAnlagebenutzer;
        dbZahlung.kZahlungsart = DataSource.ZahlungsabgleichKonto.InternerZahlungsartenschluesselUeberweisung;
        dbZahlung.updateInDB();
        // Reached only after both database writes have been issued, which lets the dialog close
        // with OK.
        Form.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Returns the first failing check or null. IBAN and BIC are checked with the same parser
    /// family that the OK handler later uses to store them.
    /// </summary>
    private string? GetInputValidationError()
    {
        if (DataSource.ZahlungsabgleichKonto == null)
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetInputValidationError_Es_wurde_kein_Konto_zum_Senden_des_Zahlungsausgangs_ausgewählt_;
        }

        if (DataSource.EmpfaengerKontodaten == null)
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetInputValidationError_Es_wurden_keine_Kontodaten_für_den_Empfänger_angegeben_;
        }

        if (string.IsNullOrWhiteSpace(DataSource.Inhaber))
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetInputValidationError_Es_wurde_kein_Inhaber_für_das_Empfängerkonto_angegeben_;
        }

        if (!DataSource.Iban!.TryParseIBAN(out SepaIBAN _))
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetInputValidationError_Die_IBAN_des_Empfängerkontos_ist_ungültig_;
        }

        if (!DataSource.Bic!.TryParseBIC(out SepaBIC _))
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetInputValidationError_Die_BIC_des_Empfängerkontos_ist_ungültig_;
        }

        if (string.IsNullOrWhiteSpace(DataSource.Verwendungszweck))
        {
            return LieferantenauswahlResources.EingangsrechnungAusgangszahlungController_GetInputValidationError_Es_wurde_kein_Verwendungszweck_angegeben_;
        }

        return null;
    }

    #endregion

    #region Helper

    /// <summary>
    /// A sender account qualifies only if it implements the outgoing-payment interface and supports
    /// both SEPA and unbounded transactions; the filter keeps repository order.
    /// </summary>
    private static List<IZahlungsabgleichZahlungsausgangKonto> LadeSenderKonten()
    {
        return KontoRepository.Instance.GetKonten()
            .OfType<IZahlungsabgleichZahlungsausgangKonto>()
            .Where(konto => konto.CanHandleSepaTransactions && konto.CanHandleUnboundedTransactions)
            .ToList();
    }

    /// <summary>
    /// Picks the supplier's first account that has both a non-blank IBAN and an owner, or null when
    /// none has both.
    /// </summary>
    private static cylatroKontodaten? LadeEmpfaengerKontodaten(int kLieferant)
    {
        return cylatroKontodatenList.FindByLieferant(kLieferant).FirstOrDefault(konto => !string.IsNullOrWhiteSpace(konto.cIBAN) && !string.IsNullOrWhiteSpace(konto.cInhaber));
    }

    /// <summary>
    /// The license request is checked first and fails without a message here. Then the procurement
    /// right and the payment-matching view right are each required, and each missing right shows
    /// its own error.
    /// </summary>
    private static bool CheckLicense()
    {
        if (!CYLATRO.Infrastructure.Ioc.ObjectExtensions.DefaultDependencyResolver
            .GetInstance<CYLATRO.Wawi.License.Core.Contracts.ILicenseService>()
            .Request<CYLATRO.Wawi.License.Core.Contracts.Domain.Response.ZahlungsabgleichSdkResponse>(new CYLATRO.Wawi.License.Core.Contracts.Domain.Request.ZahlungsabgleichSdkRequest().ForGUI()).IsValid)
        {
            return false;
        }

        if (!melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.BESCHAFFUNG))
        {
            cylatroMessageBox.ShowError(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.BESCHAFFUNG);
            return false;
        }

        if (!melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.ZAHLUNGSABGLEICH_VIEW))
        {
            cylatroMessageBox.ShowError(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.ZAHLUNGSABGLEICH_VIEW);
            return false;
        }

        return true;
    }

    #endregion

}
