/*
 * Runs invoice actions for the sales screens: opening, finalizing, creating, cancelling, deleting,
 * dunning, correcting, setting payments and SEPA collection. Most actions hand off to dialog
 * services fetched from the dependency resolver, or to the IRechnungService resolved once in the
 * constructor. Invoice creation goes through one private method. That method checks rights, builds
 * either one collective invoice or one invoice per order, optionally validates and saves, then
 * passes the saved invoice ids to an output action chosen by the caller. For dunning, each invoice
 * gets a due date from its latest payment reminder, or from its value date plus payment term days.
 * The smallest grace period of the next dunning levels extends that date. A lock-guarded
 * dictionary caches the order keys of each invoice for the lifetime of the instance.
 */
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.ErrorMessage;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungsdetails;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungskorrektur;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Storno;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Zahlungen;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Rechnung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.SEPA;
using melveFen.Forms.Mahnwesen;
using melveFen.Forms.Mahnwesen.Mahnlauf;
using melveFen.Forms.Mahnwesen.OffenePosten;
using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using melveFen.Forms.Verkaufsverwaltung.Service.Model;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.solsaTec.Verkauf;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Verkaufsverwaltung.Service;

/// <summary>
/// Reports outcomes to the user through the logger and dialog message facade passed to the base
/// class.
/// </summary>
public class RechnungActionService : ServiceBase
{
    private readonly RechnungLoeschenService _loeschenService;

    private readonly IRechnungService _rechnungService;

    private readonly ICreateRechnungErrorDialogService _createRechnungErrorDialogService;
    /// <summary>
    /// Entries are never removed or refreshed, so a looked-up result, null included, stays cached
    /// for the lifetime of this instance.
    /// </summary>
    private readonly IDictionary<RechnungKey, IList<VerkaufAuftragKey>> _auftragKeysCache = new Dictionary<RechnungKey, IList<VerkaufAuftragKey>>();
    /// <summary>
    /// Guards every read and write of the cache in GetFirstAuftragKey, so the service lookup for a
    /// missing key also runs inside the lock.
    /// </summary>
    private object _auftragKeysCacheLock = new object();

    public RechnungActionService(ILoggingFacade logger, IDialogMessageFacade dialogMessage, RechnungLoeschenService loeschenService)
        : base(logger, dialogMessage)
    {
        ServiceName = "RechnungActionService";
        _loeschenService = loeschenService;
        // These two services are resolved once here, while the dialog services in the other
        // methods are resolved again on every call.
        _rechnungService = this.GetDependencyResolver().GetInstance<IRechnungService>();
        _createRechnungErrorDialogService = this.GetDependencyResolver().GetInstance<ICreateRechnungErrorDialogService>();
    }

    public bool Oeffnen(int rechnungId) => Oeffnen(new RechnungKey(rechnungId));
    public void UpdateSteuerschluessel(IEnumerable<RechnungKey> rechnungKeys)
    {
        this._rechnungService.UpdateSteuerschluessel(rechnungKeys);
    }

    /// <summary>
    /// Returns true whatever EditRechnung does with the key.
    /// </summary>
    public bool Oeffnen(RechnungKey rechnungKey)
    {
        this.GetDependencyResolver()
            .GetInstance<IRechnungsdetailsDialogService>()
            .EditRechnung(rechnungKey);

        return true;
    }

    /// <summary>
    /// Finalizes all given invoices in one service call; on any error only the error message is
    /// shown and false is returned, otherwise the result message is shown normally.
    /// </summary>
    public bool Festschreiben(IList<RechnungKey> rechnungKeys)
    {
        IFestschreibenResultset<IFestschreibenResult<RechnungKey>, RechnungKey> festschreibenResult;

        festschreibenResult = _rechnungService.RechnungFestschreiben(rechnungKeys);

        if (festschreibenResult.HasError)
        {
            DialogMessage.ShowError(festschreibenResult.GetResultMessage());
            return false;
        }

        DialogMessage.Show(festschreibenResult.GetResultMessage());
        return true;
    }

    public void CreateAndEdit(int auftragsId, bool nurGelieferteMenge)
    {
        LogDebug(nameof(CreateAndEdit));

        var dialogService = this.GetDependencyResolver().GetInstance<IRechnungsdetailsDialogService>();
        dialogService.CreateAndEditRechnung(new VerkaufAuftragKey(auftragsId), nurGelieferteMenge);
    }

    /// <summary>
    /// Returns the ids of the invoices actually saved, with validation always on; the extended
    /// output opens only when erweiterteAusgabe is set, and in per-order mode it opens even when no
    /// invoice was saved.
    /// </summary>
    public IEnumerable<int> Erstellen(IEnumerable<int> auftragsIds, bool erweiterteAusgabe, bool sammelRechnung, bool nurGelieferteMenge)
    {
        LogDebug(nameof(Erstellen));
        return RechnungerstellenInternal(auftragsIds, rechnungKeys =>
        {
            if (erweiterteAusgabe)
            {
                var ae = new RechnungAusgabeElement(rechnungKeys);
                AusgabeController.Instance.Erweitert(ae);
            }
        }, sammelRechnung, validate: true, nurGelieferteMenge: nurGelieferteMenge);
    }

    /// <summary>
    /// True when at least one invoice was saved; printing runs before e-mailing, both on the same
    /// id list, and validation is off unless requested.
    /// </summary>
    public bool Erstellen(IEnumerable<int> auftragsIds, bool drucken = false, bool mailen = false, bool sammelRechnung = false, bool validate = false)
    {
        LogDebug(nameof(Erstellen));
        return RechnungerstellenInternal(auftragsIds, x =>
        {
            if (drucken)
                RechnungenAusgeben(x, AusgabeModus.Drucken);
            if (mailen)
                RechnungenAusgeben(x, AusgabeModus.Email);
        }, sammelRechnung, validate).Any();
    }

    public bool Stornieren(IList<RechnungKey> rechnungKeys) => this.GetDependencyResolver().GetInstance<IStornoDialogService>().RechnungStornieren(rechnungKeys);

    /// <summary>
    /// A null or new key returns false before the cancel-and-reissue dialog is resolved.
    /// </summary>
    public bool NeuAusstellen(RechnungKey rechnungKey)
    {
        if (rechnungKey.IsNullOrNew())
            return false;

        return this.GetDependencyResolver().GetInstance<IStornoDialogService>().RechnungStornierenUndNeuAusstellen(rechnungKey);
    }

    public bool Loeschen(IReadOnlyList<int> rechnungsIds) => _loeschenService.Loeschen(rechnungsIds);

    /// <summary>
    /// notMahnbareRechnungen collects the invoices whose due date, grace period included, lies
    /// before today; only these go into the dunning run, and the method returns true in every case.
    /// </summary>
    public bool MahnlaufStarten(IReadOnlyList<int> rechnungsIds)
    {
        var notMahnbareRechnungen = new List<int>();
        foreach (var rechnungsId in rechnungsIds)
        {
            // Sorting by reminder key descending puts the reminder with the highest key first, and
            // that one supplies the deadline.
            var zahlungserinnerungen = cylatroZahlungserinnerungList.FindByRechnung(rechnungsId)
                .OrderByDescending(item => item.kZahlungsErinnerung);

            var letzteZahlungserinnerung = zahlungserinnerungen.FirstOrEmpty();

            var rechnung = new cylatroRechnung(rechnungsId);

            var karenzzeit = 0;
            karenzzeit = GetKarenzzeit(rechnung);

            DateTime zahlungsziel;
            // A reminder deadline later than DateTime.MinValue wins; otherwise value date plus
            // payment term days, zero when unset, is used, e.g. value date on day 1 with 14 term
            // days and 7 grace days gives day 22.
            if (letzteZahlungserinnerung.dZahlungsfrist > DateTime.MinValue)
            {
                zahlungsziel = letzteZahlungserinnerung.dZahlungsfrist.AddDays(karenzzeit);
            }
            else
            {
                zahlungsziel = rechnung.dValutadatum.AddDays(rechnung.nZahlungszielTage.GetValueOrDefault())
                                    .AddDays(karenzzeit);
            }

            // Only date parts are compared, so an invoice due today is not included; the due date
            // must lie strictly before today.
            if (zahlungsziel.Date < DateTime.Today)
            {
                notMahnbareRechnungen.Add(rechnungsId);
            }
        }
        // One dunning run covers all collected invoices, and a single message reports its overall
        // success.
        if (notMahnbareRechnungen.Any())
        {
            var erfolgreich = MahnlaufController.CreateMahnung(notMahnbareRechnungen, OffenePostenListView.ExportTyp.Keiner);

            DialogMessage.Show(erfolgreich ?
                Verkaufsverwaltung.RechnungenListe_MahnungErstellen_Erfolgreich :
                Verkaufsverwaltung.RechnungenListe_MahnungErstellen_NichtErfolgreich);
        }
        else
        {
            DialogMessage.Show(Verkaufsverwaltung.RechnungenListe_MahnungErstellen_ZahlungszielNichtUeberschritten);
        }

        return true;
    }

    /// <summary>
    /// Returns the smallest grace period among the next dunning levels of the invoice's open items,
    /// using int.MaxValue as the starting value, and 0 when the invoice has no open items.
    /// </summary>
    private int GetKarenzzeit(cylatroRechnung rechnung)
    {
        var mahnstufen = cylatroMahnstufeList.FindAll();

        var offenePostenList = cylatroLvoffenepostenList.FindByRechnung(rechnung.kRechnung);

        var karenzzeit = int.MaxValue;

        foreach (var posten in offenePostenList)
        {
            cylatroMahnstufe aktuelleMahnStufe = null;
            cylatroMahnstufe nextMahnstufe = null;

            // For an item at level 0 or below, or when no level with that key exists, the finder
            // receives null as the current level.
            if (posten.kMahnstufe > 0)
            {
                aktuelleMahnStufe = mahnstufen.FirstOrDefault(ms => ms.kMahnstufe == posten.kMahnstufe);
            }
            nextMahnstufe = NextMahnstufeFinder.GetMahnstufeFor(mahnstufen,
                                    new FirmaKey(rechnung.kFirma),
                                    new KundenGruppeKey(rechnung.kKundenGruppe),
                                    aktuelleMahnStufe);

            // Example: open items whose next levels have grace periods 10 and 5 give 5.
            karenzzeit = Math.Min(karenzzeit, nextMahnstufe.nKarenzzeit);
        }

        if (karenzzeit != int.MaxValue)
        {
            return karenzzeit;
        }

        return 0;
    }

    /// <summary>
    /// Loads the invoice and its order to build the parameters, then applies the same checks as the
    /// overload that takes a parameter object.
    /// </summary>
    public bool RechnungskorrekturErstellen(int rechnungsId, SourceWindow sourceWindow = SourceWindow.Verkauf)
    {
        var rechnung = new cylatroRechnung(rechnungsId);
        var auftrag = new cylatroAuftrag(rechnung.tBestellung_kBestellung);

        var param = new RechnungRechnungskorrekturErstellenParam(
                rechnungsId,
                rechnung.tBestellung_kBestellung,
                auftrag.IstExterneRechnung,
                rechnung.cRechnungsNr);

        return RechnungskorrekturErstellen(param, sourceWindow);
    }

    public bool ZahlungSetzen(IEnumerable<int> rechnungIds)
    {
        LogDebug(nameof(ZahlungSetzen));
        // Materializing once lets an empty input return false without resolving the payment
        // dialog.
        var ids = rechnungIds.ToList();
        if (!ids.Any())
            return false;

        var dialogService = this.GetDependencyResolver().GetInstance<IZahlungDialogService>();
        dialogService.Load(ids.Select(item => new RechnungKey(item)));
        return true;
    }

    /// <summary>
    /// Checks run in this order: right, external invoice, open pick lists, draft status; each
    /// failure shows a message and returns false before the correction dialog opens.
    /// </summary>
    public bool RechnungskorrekturErstellen(RechnungRechnungskorrekturErstellenParam param, SourceWindow sourceWindow = SourceWindow.Verkauf)
    {
        if (!Rechte.Instance.CheckRecht(BenutzerRecht.CreateRechnungskorrekturEdit))
        {
            DialogMessage.ShowRightsError(BenutzerRecht.CreateRechnungskorrekturEdit);
            return false;
        }

        if (param.IstExterneRechnung)
        {
            var message = string.Format(VerkaufsverwaltungResources.RechnungActionService_RechnungskorrekturErstellen_Zur_Rechnung___0___kann_keine_Rechnungskorrektur_erstellt_werden__da_es_sich_um_eine_externe_Rechnung_handelt_, param.RechnungsNummer);
            DialogMessage.Show(message);
            return false;
        }

        var picklisten = cylatroPicklisteposList.FindByBestellung(param.AuftragKey.kAuftrag);
        // Any pick-list position with a status below 40 counts as open and blocks the correction.
        var notClosedPicklisten = picklisten.Any(item => item.nStatus < 40);

        if (notClosedPicklisten)
        {
            DialogMessage.ShowError(VerkaufsverwaltungResources.RechnungActionService_RechnungskorrekturErstellen_Es_sind_noch_offene_Picklisten_vorhanden__Die_Rechnungskorrektur_kann_nicht_erstellt_werden_);
            return false;
        }

        // An empty or whitespace invoice number marks a draft; only No aborts, Yes finalizes the
        // invoice first, and any other answer goes on to the correction dialog without finalizing.
        if (string.IsNullOrWhiteSpace(param.RechnungsNummer))
        {
            var result = DialogMessage.Question(VerkaufsverwaltungResources.RechnungActionService_RechnungskorrekturErstellen_Die_ausgewählte_Rechnung_befindet_sich_noch_im_Status__Entwurf___Wollen_Sie_die_Rechnung_festschreiben_und_eine_Rechnungskorrektur_erstellen_);
            if (result == DialogResult.No)
                return false;

            if (result == DialogResult.Yes)
            {
                var festschreibenResult = _rechnungService.RechnungFestschreiben(new List<RechnungKey> { param.RechnungKey });

                if (festschreibenResult.HasError)
                {
                    DialogMessage.ShowError(festschreibenResult.GetResultMessage());
                    return false;
                }
            }
        }

        var dialogService = this.GetDependencyResolver()
            .GetInstance<IRechnungskorrekturDialogService>();

        dialogService.CreateAndEditRechnungskorrektur(param.RechnungKey);

        return true;
    }

    /// <summary>
    /// Marks as fully paid only the ids the SEPA run returns, each with the SEPA direct debit text
    /// as transaction id; false when no ids were given or none were collected.
    /// </summary>
    public bool Sepa(IEnumerable<int> rechnungsIds)
    {
        var ids = rechnungsIds.ToList();
        if (!ids.Any())
            return false;

        var paidRechnungsIds = SEPAEinzugController.Run(ids);
        if (paidRechnungsIds == null || !paidRechnungsIds.Any())
            return false;

        var zahlungenService = this.GetDependencyResolver().GetInstance<IZahlungenActionService>();
        var komplettBezahlenSettings = paidRechnungsIds.Select(item => new KomplettBezahlenSetting()
        {
            RechnungKey = new RechnungKey(item),
            TransaktionsId = VerkaufsverwaltungResources.RechnungActionService_Sepa_SEPA_Lastschrift
        }).Cast<IKomplettBezahlenSetting>().ToList();

        zahlungenService.KomplettBezahlen(komplettBezahlenSettings);
        return true;
    }

    /// <summary>
    /// Returns null for a null or new key, and also when the service gives no list or an empty one.
    /// </summary>
    public VerkaufAuftragKey GetFirstAuftragKey(RechnungKey rechnungKey)
    {
        if (rechnungKey.IsNullOrNew())
        {
            return null;
        }

        lock (_auftragKeysCacheLock)
        {
            if (_auftragKeysCache.TryGetValue(rechnungKey, out IList<VerkaufAuftragKey> auftragKeys))
            {
                return auftragKeys?.FirstOrDefault();
            }

            IList<VerkaufAuftragKey> auftragKeys2 = _rechnungService.GetAuftragKeys(rechnungKey);
            _auftragKeysCache[rechnungKey] = auftragKeys2;
            return auftragKeys2?.FirstOrDefault();
        }   
    }

    #region Private Methoden
    /// <summary>
    /// Collective mode builds one invoice from all orders and stops at the first failure, showing
    /// its errors at once and returning an empty list without running the output action. Per-order
    /// mode skips failed orders, shows all gathered errors together and still runs the output
    /// action.
    /// </summary>
    private IEnumerable<int> RechnungerstellenInternal(IEnumerable<int> auftragsIds, Action<IList<int>> ausgabeAction, bool sammelrechnung = false, bool validate = false, bool nurGelieferteMenge = false)
    {
        var ids = auftragsIds.ToList();
        if (!ids.Any())
        {
            return Array.Empty<int>();
        }

        if (!Rechte.Instance.CheckRecht(BenutzerRecht.CreateRechnung))
        {
            DialogMessage.ShowRightsError(BenutzerRecht.CreateRechnung);
            return Array.Empty<int>();
        }

        cylatroAuftragList auftraege = cylatroAuftragList.FindByBestellung(ids);
        List<int> rechnungsIds = new List<int>();
        List<IRechnungCreateError> errors = new List<IRechnungCreateError>();

        if (sammelrechnung)
        {
            var sammelParameter = new CreateRechnungParameter(
                        auftraege.Select(x => new VerkaufAuftragKey(x.kAuftrag)),
                        nurGelieferteMenge
                        );
            var rechnungCreateResult = _rechnungService.CreateRechnung(sammelParameter);

            if (rechnungCreateResult.HasError)
            {
                _createRechnungErrorDialogService.ShowErrors(rechnungCreateResult.Errors);
                return rechnungsIds;
            }

            // A failed validation returns without further messages because Validate has already
            // shown its dialog.
            if (validate && !Validate(rechnungCreateResult.RechnungModel))
            {
                return rechnungsIds;
            }

            var storeResult = _rechnungService.Save(rechnungCreateResult.RechnungModel);

            if (storeResult.HasError)
            {
                _createRechnungErrorDialogService.ShowErrors(storeResult.Errors);
                return rechnungsIds;
            }

            // Collective mode saves at most one invoice, so the list holds a single id here.
            rechnungsIds.Add(storeResult.RechnungKey.kRechnung);
        }
        else
        {
            foreach (var auftrag in auftraege)
            {
                var rechnungCreateParam = new CreateRechnungParameter(new VerkaufAuftragKey(auftrag.kAuftrag), nurGelieferteMenge);

                var rechnungCreateResult = _rechnungService.CreateRechnung(rechnungCreateParam);

                if (rechnungCreateResult.HasError)
                {
                    errors.AddRange(rechnungCreateResult.Errors);
                    continue;
                }

                if (validate && !Validate(rechnungCreateResult.RechnungModel))
                {
                    continue;
                }

                var storeResult = _rechnungService.Save(rechnungCreateResult.RechnungModel);

                if (storeResult.HasError)
                {
                    errors.AddRange(storeResult.Errors);
                    continue;
                }

                rechnungsIds.Add(storeResult.RechnungKey.kRechnung);
            }

            if (errors.Any())
                _createRechnungErrorDialogService.ShowErrors(errors);
        }
        // Every early return above skips this step, so output only ever follows a completed
        // creation pass.
        ausgabeAction(rechnungsIds);
        return rechnungsIds;
    }

    /// <summary>
    /// Shows the validation dialog whenever the result has entries, but returns false only when it
    /// contains errors.
    /// </summary>
    private bool Validate(IRechnungModel model)
    {
        var validationResult = _rechnungService.Validate(model);

        if (validationResult.HasResult)
        {
            var validationErrorsDialogService = this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Validation.IValidationErrorsDialogService>();
            validationErrorsDialogService.ShowErrors(validationResult, validationErrorsDialogService.GetWindowSettingsRechnungdetails());
        }

        return !validationResult.HasError;
    }

    /// <summary>
    /// Builds one output element for all ids and runs it in the given mode.
    /// </summary>
    private void RechnungenAusgeben(IList<int> rechnungsIds, AusgabeModus ausgabeModus)
    {
        var ausgabeElement = new RechnungAusgabeElement(rechnungsIds);
        AusgabeController.Instance.Execute(ausgabeElement, new CYLATRO.Ausgabe.Einstellungen.AusgabeEinstellungen(ausgabeElement, ausgabeModus));
    }
    #endregion Private Methoden

    /// <summary>
    /// Builds the whole chain by hand: a log4net logger named after VerkaufsverwaltungController
    /// and a WPF message box facade, shared by the correction service, the delete service and the
    /// new instance.
    /// </summary>
    public static RechnungActionService GetDefaultInstance()
    {
        var logger = new Log4NetFacade(LogManager.GetLogger(typeof(VerkaufsverwaltungController)));
        var dialogMessage = new WpfMessageBoxFacade();
        var rechnungskorrekturActionService = new RechnungskorrekturActionService(logger, dialogMessage);
        var rechnungLoeschenService = new RechnungLoeschenService(logger, dialogMessage, rechnungskorrekturActionService);

        return new RechnungActionService(logger, dialogMessage, rechnungLoeschenService);
    }
}
