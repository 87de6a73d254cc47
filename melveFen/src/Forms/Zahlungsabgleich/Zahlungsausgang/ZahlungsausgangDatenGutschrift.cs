using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using prireTec;
using prireTec.classes.solsaTec;

#nullable enable

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang;

/// <summary>
/// Ausgehende Zahlung für Gutschriften (Zahlungsart)
/// </summary>
internal sealed class ZahlungsausgangDatenGutschrift : ZahlungsausgangDaten
{
    private readonly cylatroGutschrift _gutschrift;
    private readonly IList<ZahlungsausgangDetailViewModel> _zahlungsausgangDetailViewModels = new List<ZahlungsausgangDetailViewModel>();
    private decimal _betrag;

    private List<cylatroZahlung> _zahlungen = null!;
    private IList<cylatroZahlungsabgleichausgang> _bereitsAbgeglicheneAusgaenge = null!;

    /// <summary>
    /// Erzeugt einen neuen Datensatz für die Generierung von ausgehenden Zahlungen (Rechnungskorrekturen)
    /// </summary>
    public ZahlungsausgangDatenGutschrift(cylatroGutschrift gutschrift)
    {
        _gutschrift = gutschrift;
        
        // This check must run first because it fills _zahlungen and _bereitsAbgeglicheneAusgaenge,
        // which the amount cap and the loop below read.
        if (!IstGutschriftZurVollstaendigenAbdeckungDesBetragesMoeglich())
        {
            throw new InvalidZahlungsausgangException();
        }
        
        // The refund is capped at what is still free of the incoming payments found (after earlier
        // outgoing payments), so a credit note larger than what was paid in refunds at most that sum.
        // Example: 120.004 rounds to 120.00, and with payments of 80 and 30 it becomes 110.
        _betrag = Math.Min(Math.Round(gutschrift.fPreis, 2, MidpointRounding.AwayFromZero), _zahlungen.Sum(item => Math.Max(GetFreierBetrag(item), 0)));

        LadeEmpfaengerKonten();
        InitializeZahlungsausgaenge();
    }

    /// <inheritdoc/>
    public override ZahlungsausgangTyp ZahlungsausgangTyp => ZahlungsausgangTyp.Rechnungskorrektur;

    /// <summary>
    /// Die Gutschrift.
    /// </summary>
    public cylatroGutschrift Gutschrift => _gutschrift;

    /// <inheritdoc/>
    public override IList<ZahlungsausgangDetailViewModel> ZahlungsausgangDetailViewModels => _zahlungsausgangDetailViewModels;

    /// <inheritdoc/>
    protected override decimal Betrag => _betrag;

    /// <inheritdoc/>
    protected override void LadeEmpfaengerKonten()
    {
        LadeEmpfaengerKontenByBestellung(Gutschrift.Auftrag.kAuftrag);
        LadeEmpfaengerKontenByKunde(Gutschrift.kKunde);
    }

    /// <inheritdoc/>
    protected override void InitializeZahlungsausgaenge()
    {
        foreach (var zahlung in _zahlungen)
        {
            // Once the remaining amount is used up, later payments get no outgoing record.
            if (_betrag <= 0)
            {
                break;
            }

            var teilbetrag = GetFreierBetrag(zahlung);
            if (teilbetrag <= 0)
            {
                continue;
            }
            // The last payment used only covers the remainder. Example: remaining 50 with payments
            // of 30 and 40 gives parts of 30 and 20.
            if (_betrag - teilbetrag < 0)
            {
                teilbetrag = _betrag;
            }

            _betrag -= teilbetrag;

            ZahlungsausgangDetailViewModels.Add(ErstelleZahlungsausgang(zahlung, teilbetrag));
        }
    }

    /// <summary>
    /// Prüft ob die Gutschrift passend zum Betrag gemacht werden kann.
    /// </summary>
    /// <returns>true, wenn die Gutschrift zur vollständigen Abdeckung des Betrages möglich ist; ansonsten false</returns>
    private bool IstGutschriftZurVollstaendigenAbdeckungDesBetragesMoeglich()
    {
        // Only payments tied to a bank transaction, with a positive amount, and not themselves
        // credit-note corrections count as refundable sources.
        _zahlungen = cylatroZahlungList.FindByRechnung(Gutschrift.kRechnung)
                                    .Where(item => item.kZahlungsabgleichUmsatz > 0 && item.Betrag > 0 && item.nZahlungstyp != cylatroZahlung.Zahlungstyp.RechnungsKorrektur)
                                    .ToList();
        _bereitsAbgeglicheneAusgaenge = cylatroZahlungsabgleichausgangList.FindByZahlungEingang(_zahlungen.Select(item => item.kZahlung));

        // Earlier outgoing payments reduce what is still free, and more than 0.05 must remain
        // after rounding, so a leftover of 0.05 or less throws in the constructor.
        return Math.Round(_zahlungen.Sum(item => item.Betrag) - _bereitsAbgeglicheneAusgaenge.Sum(item => item.Betrag), 2, MidpointRounding.AwayFromZero) > 0.05M;
    }

    /// <summary>
    /// Liefert den noch nicht durch frühere Zahlungsausgänge abgedeckten Betrag eines Eingangs.
    /// </summary>
    private decimal GetFreierBetrag(cylatroZahlung zahlung)
    {
        return zahlung.Betrag - _bereitsAbgeglicheneAusgaenge.Where(item => item.kZahlungEingang == zahlung.kZahlung).Sum(item => item.Betrag);
    }
    
    /// <summary>
    /// Erstellt einen neuen Zahlungsausgang mit einem Zahlungseingang als Referenz.
    /// </summary>
    /// <param name="zahlung">Eingang auf dessen Basis der Zahlungsausgang erstellt werden soll.</param>
    /// <param name="betrag">Auszugleichender Teilbetrag.</param>
    /// <returns>Neuer Zahlungsausgang.</returns>
    private ZahlungsausgangDetailViewModel ErstelleZahlungsausgang(cylatroZahlung zahlung, decimal betrag)
    {
        // First() throws if no bank transaction exists for the payment's key.
        var umsatz = cylatroZahlungsabgleichumsatzList.FindByZahlungsabgleichUmsatz(zahlung.kZahlungsabgleichUmsatz).First();

        var zahlungsausgang = new cylatroZahlungsabgleichausgang
        {
            kGutschrift = Gutschrift.kGutschrift,
            kKunde = Gutschrift.kKunde,
            kLieferant = 0,
            kEingangsrechnung = 0,

            fBetrag = (double)Math.Round(betrag, 2, MidpointRounding.AwayFromZero),

            cWaehrungISO = Gutschrift.cWaehrung,
            cVerwendungszweck = GetVerwendungszweck(Gutschrift),
            dAnlagedatum = System.DateTime.Now,

            kAnlagebenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
            kZahlungsabgleichUmsatzAusgang = 0,
            kZahlungEingang = zahlung.kZahlung,
            kZahlungsabgleichModul = umsatz.kZahlungsabgleichModul,

            cKontoIdentifikation = umsatz.cKontoIdentifikation,
            cName = umsatz.cName,
            cKonto = umsatz.cKonto,
            cKontozusatz = umsatz.cKontozusatz,
            kZahlungsabgleichUmsatzEingang = umsatz.kZahlungsabgleichUmsatz,

            nVollstaendigerReferenzbetrag = Math.Round(betrag, 2, MidpointRounding.AwayFromZero) == umsatz.Betrag ? 1 : 0
        };

        return new ZahlungsausgangDetailViewModel(zahlungsausgang);
    }
}
