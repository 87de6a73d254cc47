/*
 * Turns one bank transaction into a single outgoing refund for a chosen amount. The two-argument
 * constructor checks that the amount is positive and that the transaction, after its earlier
 * outgoing payments, can still cover it, and throws InvalidZahlungsausgangException otherwise. The
 * four-argument constructor runs that check first. It then stores the assignment item and type,
 * loads recipient accounts from the transaction and adds one detail view model. Used alone, the
 * two-argument constructor builds no view model, so the list stays empty and the type keeps its
 * default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Umsatzdetails;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang;

/// <summary>
/// Ausgehende Zahlung für Gutschrift (Erstattung)
/// </summary>
internal sealed class ZahlungsausgangDatenUmsatz : ZahlungsausgangDaten
{
    private readonly cylatroZahlungsabgleichumsatz _umsatz;
    private readonly UmsatzdetailsZuordnungItem? _umsatzdetailsZuordnungItem;
    private readonly ZahlungsausgangTyp _zahlungsausgangTyp;
    private readonly IList<ZahlungsausgangDetailViewModel> _zahlungsausgangDetailViewModels = new List<ZahlungsausgangDetailViewModel>();
    private readonly decimal _betrag;

    /// <summary>
    /// Erzeugt einen neuen Datensatz für die Generierung von ausgehenden Zahlungen (Erstattung).
    /// </summary>
    public ZahlungsausgangDatenUmsatz(UmsatzdetailsZuordnungItem zuordnungItem, cylatroZahlungsabgleichumsatz umsatz, decimal betrag, ZahlungsausgangTyp zahlungsausgangTyp) : this(umsatz, betrag)
    {
        _umsatzdetailsZuordnungItem = zuordnungItem;
        _zahlungsausgangTyp = zahlungsausgangTyp;
        
        // These calls must come after the fields above are set, because building the view model
        // reads the assignment item from them.
        LadeEmpfaengerKonten();
        InitializeZahlungsausgaenge();
    }
    
    /// <summary>
    /// Erzeugt einen neuen Datensatz für die Generierung von ausgehenden Zahlungen (Erstattung).
    /// </summary>
    public ZahlungsausgangDatenUmsatz(cylatroZahlungsabgleichumsatz umsatz, decimal betrag)
    {
        _umsatz = umsatz;
        _betrag = betrag;

        if (!IstUmsatzFuerVollstaendigeZuordnungFreiVerwendbar())
        {
            throw new InvalidZahlungsausgangException();
        }
    }

    /// <inheritdoc/>
    public override ZahlungsausgangTyp ZahlungsausgangTyp => _zahlungsausgangTyp;

    /// <inheritdoc/>
    public override IList<ZahlungsausgangDetailViewModel> ZahlungsausgangDetailViewModels => _zahlungsausgangDetailViewModels;

    /// <inheritdoc/>
    protected override decimal Betrag => _betrag;

    /// <inheritdoc/>
    protected override void LadeEmpfaengerKonten()
    {
        LadeEmpfaengerKontenByUmsatz(_umsatz);
    }

    /// <inheritdoc/>
    protected override void InitializeZahlungsausgaenge()
    {
        var zahlungsausgang = new cylatroZahlungsabgleichausgang
        {
            kGutschrift = 0,
            kKunde = _umsatzdetailsZuordnungItem?.KundenId ?? 0,
            kLieferant = 0,
            kEingangsrechnung = 0,
            
            fBetrag = (double)Math.Round(Betrag, 2, MidpointRounding.AwayFromZero),

            cWaehrungISO = _umsatz.cWaehrungISO,
            cVerwendungszweck = GetVerwendungszweck(_umsatz),
            dAnlagedatum = System.DateTime.Now,

            kAnlagebenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
            kZahlungsabgleichUmsatzAusgang = 0,
            kZahlungsabgleichModul = _umsatz.kZahlungsabgleichModul,

            cKontoIdentifikation = _umsatz.cKontoIdentifikation,
            cName = _umsatz.cName,
            cKonto = _umsatz.cKonto,
            cKontozusatz = _umsatz.cKontozusatz,
            kZahlungsabgleichUmsatzEingang = _umsatz.kZahlungsabgleichUmsatz,

            nVollstaendigerReferenzbetrag = Betrag == _umsatz.Betrag ? 1 : 0
        };

        ZahlungsausgangDetailViewModels.Add(new ZahlungsausgangDetailViewModel(zahlungsausgang));
    }

    /// <summary>
    /// Prüft ob der Umsatz mit nicht abgeglichenen Beträgen zur vollständigen Zuordnung freigestellt werden kann.
    /// </summary>
    /// <returns>true, wenn zur vollständigen Zuordnung freigestellt; ansonsten false</returns>
    private bool IstUmsatzFuerVollstaendigeZuordnungFreiVerwendbar()
    {
        // Gathers the outgoing payments already linked to this transaction as their incoming
        // reference.
        var bereitsAufgegangeneZahlungsausgaenge = cylatroZahlungsabgleichausgangList.FindByZahlungsabgleichUmsatzEingang(_umsatz.kZahlungsabgleichUmsatz);

        // A shortfall of up to 0.05 is tolerated. With 100 received and 40 already paid out, 60.05
        // leaves -0.05 and passes, while 60.06 leaves -0.06 and fails.
        return _betrag > 0 && (_umsatz.Betrag - _betrag - bereitsAufgegangeneZahlungsausgaenge.Sum(item => item.Betrag)) > -0.06M;
    }
}
