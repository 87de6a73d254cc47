/*
 * Reads, creates and updates outgoing payment-reconciliation records through one database
 * connection, which the gateway disposes, on behalf of the user given at construction. Reads query
 * the overview view LvZahlungsausganguebersichtEntity and map each row through Convert into a
 * ZahlungsabgleichZahlungsausgang. Writes go to ZahlungsabgleichAusgangEntity and, after sending,
 * also to ZahlungEntity. Creating a record may first store the recipient's bank details for the
 * customer or supplier, may save a linked outgoing payment through IZahlungenActionService, and
 * writes a customer history entry when a customer is set.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Entities.Zahlungsabgleich.View;
using CYLATRO.Identity.Abstractions;
using prireTec.classes.solsaTec.Kunde;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using CYLATRO.Infrastructure.Ioc;

namespace melveFen.Forms.Zahlungsabgleich;

/// <summary>
/// Gateway für das Lesen, Speichern und Aktualisieren von Zahlungsabgleichs-Zahlungsausgängen.
/// <br/>
/// <b>Vertrag</b>: Ein einmal geöffnetes Gateway muss genau einmal inaktiv gesetzt
/// (<code>Dispose()</code>) werden um den Ressourcenverbrauch auf ein Minimum zu reduzieren.
/// </summary>
internal sealed class ZahlungsabgleichZahlungsausgangGateway : IDisposable
{
    /// <summary>
    /// Disposed together with the gateway in Dispose, so the connection passed in cannot be used
    /// once the gateway is disposed.
    /// </summary>
    private readonly IDatabaseConnection _connection;
    /// <summary>
    /// Its kBenutzer is written as BuchungsbenutzerId for every successfully sent record in
    /// UpdateAfterSending.
    /// </summary>
    private readonly BenutzerKey _benutzer;

    /// <summary>
    /// Konstruktor das Datenbankgateway für Zahlungsabgleichs-Zahlungsausgangs-Operationen.
    /// </summary>
    /// <param name="connection">Zu verwendende Datenbankverbindung</param>
    /// <param name="benutzer">Für die Operation zu verwendender Benutzer</param>
    public ZahlungsabgleichZahlungsausgangGateway(IDatabaseConnection connection, BenutzerKey benutzer)
    {
        _connection = connection;
        _benutzer = benutzer;
    }

    /// <summary>
    /// Sucht alle Zahlungsabgleichs-Zahlungsausgänge welche nicht gebucht sind.
    /// </summary>
    /// <param name="zahlungsausgangIds">Zu suchende Zahlungsausgänge-Ids</param>
    /// <returns>Liste der Zahlungsabgleich-Zahlungsausgänge welche nicht gebucht sind und die Zahlungsausgänge-Ids haben</returns>
    public IList<IZahlungsabgleichZahlungsausgang> FindAllNotBooked(IEnumerable<int> zahlungsausgangIds)
    {
        // Materialised once so the query predicate checks a list and the caller's sequence is
        // enumerated only one time; with an empty id list no row satisfies the Contains condition.
        var ids = zahlungsausgangIds.ToList();
        // Only rows with a null Buchungsdatum (not yet booked) are returned; ids that are already
        // booked or have no row are simply absent from the result.
        return _connection
            .Select<LvZahlungsausganguebersichtEntity>()
            .Where(item => ids.Contains(item.ZahlungsabgleichAusgangId) && item.Buchungsdatum == null)
            .FindAll()
            .Select(Convert)
            .ToList();
    }

    /// <summary>
    /// Speichert Daten welche aus dem Versenden von Zahlungsausgängen erhalten wurden.
    /// </summary>
    /// <param name="requests">Zahlungsausgänge</param>
    public void UpdateAfterSending(IList<IZahlungsabgleichZahlungsausgangRequest> requests)
    {
        // An empty request list returns before any database call.
        if (!requests.Any())
        {
            return;
        }

        // One timestamp is shared by the whole batch, so all rows get the same Buchungsdatum or
        // Fehlerdatum.
        var now = DateTime.Now;
        // Success sets booking date, booking user and transaction id and clears Fehler and
        // Fehlerdatum; failure stores the error text and date, clears Buchungsdatum, sets
        // BuchungsbenutzerId to 0 and TransaktionID to empty. Example: Success true with
        // TransactionId "T1" gives Buchungsdatum = now, the gateway user, TransaktionID "T1",
        // Fehler null.
        var entitiesForUpdate = requests.Select(request =>
            new ZahlungsabgleichAusgangEntity.ForUpdate
            {
                Id = request.Data.Id,
                Buchungsdatum = request.Result.Success ? now : null,
                BuchungsbenutzerId = request.Result.Success ? _benutzer.kBenutzer : 0,
                TransaktionID = request.Result.Success ? request.Result.TransactionId : string.Empty,
                Fehler = request.Result.Success ? null : request.Result.ErrorText,
                Fehlerdatum = request.Result.Success ? null : now
            }).ToList();
        _connection.Update(entitiesForUpdate);

        // Only successful requests with a non-blank transaction id and a linked payment get that
        // id copied onto the payment; a null ZahlungAusgangId fails the lifted > 0 comparison, so
        // .Value is reached only for non-null ids.
        var zahlungenForUpdate = requests
            .Where(item => item.Result.Success && !string.IsNullOrWhiteSpace(item.Result.TransactionId) && item.Data.ZahlungAusgangId > 0)
            .Select(item => new ZahlungEntity.ForUpdate
            {
                Id = item.Data.ZahlungAusgangId!.Value,
                ExternalTransactionId = item.Result.TransactionId
            })
            .ToList();
        // Skips the update call when no request qualified.
        if (zahlungenForUpdate.Any())
        {
            _connection.Update(zahlungenForUpdate);
        }
    }

    /// <summary>
    /// Speichert Daten welche aus dem Nutzeredit von Zahlungsausgängen erhalten wurden.
    /// </summary>
    /// <param name="zahlungsausgaenge">Zahlungsausgänge</param>
    internal void UpdateAfterUserEdit(IList<IZahlungsabgleichZahlungsausgang> zahlungsausgaenge)
    {
        // An empty list returns before any database call.
        if (!zahlungsausgaenge.Any())
        {
            return;
        }

        var entitiesForUpdate = zahlungsausgaenge.Select(CreateEntityForUserUpdate).ToList();
        _connection.Update(entitiesForUpdate);
    }

    /// <summary>
    /// Builds a partial update entity from a user-edited record, choosing the field set by booking
    /// state.
    /// </summary>
    private static ZahlungsabgleichAusgangEntity CreateEntityForUserUpdate(IZahlungsabgleichZahlungsausgang za)
    {
        // A booked record only gets its internal comment updated; amount, recipient data and
        // purpose stay unchanged.
        if (za.Buchungsdatum != null)
        {
            return new ZahlungsabgleichAusgangEntity.ForUpdate
            {
                Id = za.Id,
                InternerKommentar = za.InternerKommentar
            };
        }

        // An unbooked record gets all user-editable fields written, including the internal
        // comment.
        return new ZahlungsabgleichAusgangEntity.ForUpdate
        {
            Id = za.Id,
            Betrag = za.Betrag,
            Name = za.EmpfaengerName,
            Konto = za.EmpfaengerKonto,
            Kontozusatz = za.EmpfaengerKontozusatz,
            Verwendungszweck = za.Verwendungszweck,
            InternerKommentar = za.InternerKommentar
        };
    }

    /// <summary>
    /// Returns null when the view has no row with this reconciliation id.
    /// </summary>
    internal IZahlungsabgleichZahlungsausgang? FindZahlungabgleichZahlungsausgang(int id)
    {
        var entity = _connection.Select<LvZahlungsausganguebersichtEntity>()
            .Where(e => e.ZahlungsabgleichAusgangId == id).FindFirstOrDefault();
        return entity == null ? null : Convert(entity);
    }

    /// <summary>
    /// Maps one view row to the domain object; every argument is positional, so the order must
    /// match the ZahlungsabgleichZahlungsausgang constructor exactly.
    /// </summary>
    private IZahlungsabgleichZahlungsausgang Convert(LvZahlungsausganguebersichtEntity entity)
    {
        return new ZahlungsabgleichZahlungsausgang(
            entity.ZahlungsabgleichAusgangId,
            entity.AnlagebenutzerId,
            entity.Anlagedatum,
            entity.BelegNr,
            entity.Betrag,
            entity.BuchungsbenutzerId,
            entity.Buchungsdatum,
            entity.EingangsrechnungId,
            entity.Fehler,
            entity.Fehlerdatum,
            entity.GutschriftId,
            entity.InternerKommentar,
            entity.Konto,
            entity.Kontozusatz,
            entity.KundeId,
            entity.LieferantId,
            entity.Name,
            entity.ReferenzBetrag,
            0.0m,//früher war hier business seitig immer 0,1% als Toleranz erlaubt und LV für Übersicht ist nicht änderbar
            entity.ReferenzTransaktionID,
            entity.TransaktionID,
            entity.Verwendungszweck,
            entity.WaehrungISO,
            entity.ZahlungAusgangId,
            entity.ZahlungEingangId,
            entity.ZahlungsabgleichUmsatzAusgangId,
            entity.ZahlungsabgleichUmsatzEingangId,
            entity.AuftragId,
            entity.RechnungId,
            entity.ZahlungsabgleichKontoId);
    }
        
    /// <summary>
    /// Erstellt die Zahlungsabgleich-Zahlungsausgänge.
    /// </summary>
    /// <param name="zahlungsausgaenge">Zu erstellende Zahlungsabgleich-Zahlungsausgänge</param>
    public void Create(IEnumerable<IZahlungsabgleichZahlungsausgang> zahlungsausgaenge)
    {
        // All single creations run inside one batch opened on the shared connection and closed
        // when the using block ends.
        using (_connection.BeginBatch())
        {
            foreach (var zahlungsausgang in zahlungsausgaenge)
            {
                Create(zahlungsausgang);
            }
        }
    }

    /// <summary>
    /// Erstellt einen Zahlungsabgleich-Zahlungsausgang.
    /// </summary>
    /// <param name="zahlungsausgang">Zu erstellender Zahlungsabgleich-Zahlungsausgang</param>
    public void Create(IZahlungsabgleichZahlungsausgang zahlungsausgang)
    {
        // The account from KontoRepository supplies the SEPA check, the display name used in
        // payment and history texts, and the payment type key for the refund payment.
        var konto = KontoRepository.Instance.GetKonto(zahlungsausgang.ZahlungsabgleichKontoId);

        //wenn das Konto für SEPA zulässig ist, kann es automatisch genutzt werden und es kann Kontodaten auffüllen
        if (konto.CanHandleSepaTransactions && (zahlungsausgang.KundeId > 0 || zahlungsausgang.LieferantId > 0))
        {
            // Stores the recipient's name, IBAN and BIC as bank details for the customer or
            // supplier unless an identical entry already exists.
            AppendKontodaten(zahlungsausgang);
        }

        // The entity is built before the payment is saved so the new payment id can be set on it
        // before the insert.
        var zahlungsaus = CreateEntityForCreation(zahlungsausgang);

        //Wenn eine Zuordnung vorhanden ist, soll auch eine Zahlung gespeichert werden
        if ((zahlungsausgang.GutschriftId != null && zahlungsausgang.GutschriftId != 0)
            || (zahlungsausgang.RechnungId != null && zahlungsausgang.RechnungId != 0)
            || (zahlungsausgang.AuftragId != null && zahlungsausgang.AuftragId != 0))
        {
            // SaveZahlung throws when no payment is created, so in that case the reconciliation
            // record is not inserted either.
            zahlungsaus.ZahlungAusgangId = SaveZahlung(zahlungsausgang, konto.Anzeigename,
                new ZahlungsartKey(konto.InternerZahlungsartenschluesselRueckbuchung));
        }

        _connection.Create(zahlungsaus.Yield());

        //Schreibe nur falls eine Zuordnung zum Kunden gegeben ist
        if (zahlungsausgang.KundeId != 0)
        {
            // A full refund of the reference amount and a partial refund are logged under
            // different history job types.
            if (zahlungsausgang.IstVollstaendigerReferenzbetrag())
            {
                SchreibeKundenhistorieVollstaendigeRueckbuchung(zahlungsausgang, konto.Anzeigename);
            }
            else
            {
                SchreibeKundenhistorieTeilrueckbuchung(zahlungsausgang, konto.Anzeigename);
            }
        }
    }

    /// <summary>
    /// Builds the insert entity: nullable ids become 0, a null TransaktionId becomes an empty
    /// string, and the full-refund flag is stored as byte 1 or 0, while ZahlungAusgangId and
    /// ZahlungEingangId stay nullable.
    /// </summary>
    private static ZahlungsabgleichAusgangEntity CreateEntityForCreation(IZahlungsabgleichZahlungsausgang zahlungsausgang)
    {
        return new ZahlungsabgleichAusgangEntity
        {
            Id = zahlungsausgang.Id,
            ZahlungsabgleichKontoId = zahlungsausgang.ZahlungsabgleichKontoId,
            ZahlungsabgleichUmsatzEingangId = zahlungsausgang.ZahlungsabgleichUmsatzEingangId ?? 0,
            ZahlungsabgleichUmsatzAusgangId = zahlungsausgang.ZahlungsabgleichUmsatzAusgangId ?? 0,
            KundeId = zahlungsausgang.KundeId ?? 0,
            LieferantId = zahlungsausgang.LieferantId ?? 0,
            GutschriftId = zahlungsausgang.GutschriftId ?? 0,
            EingangsrechnungId = zahlungsausgang.EingangsrechnungId ?? 0,
            Betrag = zahlungsausgang.Betrag,
            WaehrungISO = zahlungsausgang.WaehrungIso,
            Name = zahlungsausgang.EmpfaengerName,
            Konto = zahlungsausgang.EmpfaengerKonto,
            Kontozusatz = zahlungsausgang.EmpfaengerKontozusatz,
            Verwendungszweck = zahlungsausgang.Verwendungszweck,
            InternerKommentar = zahlungsausgang.InternerKommentar,
            VollstaendigerReferenzbetrag = (byte)(zahlungsausgang.IstVollstaendigerReferenzbetrag() ? 1 : 0),
            Anlagedatum = zahlungsausgang.Anlagedatum,
            AnlagebenutzerId = zahlungsausgang.AnlagebenutzerId,
            Buchungsdatum = zahlungsausgang.Buchungsdatum,
            BuchungsbenutzerId = zahlungsausgang.BuchungsbenutzerId ?? 0,
            TransaktionID = zahlungsausgang.TransaktionId ?? string.Empty,
            ZahlungAusgangId = zahlungsausgang.ZahlungAusgangId,
            ZahlungEingangId = zahlungsausgang.ZahlungEingangId,
            Fehlerdatum = zahlungsausgang.Fehlerdatum,
            Fehler = zahlungsausgang.Fehler
        };
    }

    private int SaveZahlung(IZahlungsabgleichZahlungsausgang zahlungsausgang, string kontoText, ZahlungsartKey zahlungsart)
    {
        // The payment service is resolved through the dependency resolver on every call.
        var service = this.GetDependencyResolver().GetInstance<IZahlungenActionService>();

        // The amount is negated for the outgoing payment, e.g. Betrag 25.00 becomes -25.00; unset
        // Gutschrift, Rechnung or Auftrag ids are passed as key 0.
        var zahlungModel = service.GetZahlungBuilder()
            .CreateNew(Zahlungstyp.AUSGANG)
            .AssignToGutschrift(new GutschriftKey(zahlungsausgang.GutschriftId ?? 0))
            .AssignToRechnung(new RechnungKey(zahlungsausgang.RechnungId ?? 0))
            .AssignToAuftrag(new VerkaufAuftragKey(zahlungsausgang.AuftragId ?? 0))
            .WithBetrag(zahlungsausgang.Betrag * -1M)
            .WithZahlungsart(zahlungsart)
            .WithZahlungsartName(string.Format(Resources.ZahlungResources.ZahlungsausgangVorschauDataSource_SaveZahlung_Zahlungsausgang____0_, kontoText))
            .WithoutZahlungsartBuchungskonto()
            .WithDatumNow()
            .WithAktuellerBenutzer()
            .WithHinweis(Resources.ZahlungResources.ZahlungsausgangVorschauDataSource_SaveZahlung_Erstattung)
            .WithoutTransaktionsId()
            .Build();

        // Only the first created payment is used, since exactly one model is passed in.
        var zahlung = service.CreateNewZahlungUnsynchronised(zahlungModel.Yield(), false, true).FirstOrDefault();
        if (zahlung == null)
        {
            throw new Exception(Resources.ZahlungResources.ZahlungsausgangVorschauDataSource_SaveZahlung_Fehler_beim_Speichern_der_Ausgangszahlung_);
        }

        // The returned kZahlung becomes ZahlungAusgangId on the new reconciliation record.
        return zahlung.ZahlungKey.kZahlung;
    }

    private void SchreibeKundenhistorieTeilrueckbuchung(IZahlungsabgleichZahlungsausgang zahlungsausgang, string text)
    {
        // Records without a positive customer id write no history.
        if (zahlungsausgang.KundeId == null || zahlungsausgang.KundeId <= 0)
        {
            return;
        }

        // History row: kKey is the reconciliation id, cValue1 the account display name, cValue3
        // the currency and fValue1 the amount converted to double.
        var entity = new cylatroHistorie
        {
            kKunde = zahlungsausgang.KundeId ?? 0,
            kAuftrag = 0,
            kVorgang = (int)EHistoryJob.ZAHLUNGABLEICH_TEILRUECKBUCHUNG,
            kKey = zahlungsausgang.Id,
            cValue1 = text,
            cValue3 = zahlungsausgang.WaehrungIso,
            fValue1 = (double)zahlungsausgang.Betrag,
            dErstellt = DateTime.Now
        };
        _connection.Create(entity.Yield());
    }

    /// <summary>
    /// Same entry as the partial refund, differing only in the kVorgang job type.
    /// </summary>
    private void SchreibeKundenhistorieVollstaendigeRueckbuchung(IZahlungsabgleichZahlungsausgang zahlungsausgang, string text)
    {
        if (zahlungsausgang.KundeId == null || zahlungsausgang.KundeId <= 0)
        {
            return;
        }

        var entity = new cylatroHistorie
        {
            kKunde = zahlungsausgang.KundeId ?? 0,
            kAuftrag = 0,
            kVorgang = (int)EHistoryJob.ZAHLUNGABLEICH_VOLLRUECKBUCHUNG,
            kKey = zahlungsausgang.Id,
            cValue1 = text,
            cValue3 = zahlungsausgang.WaehrungIso,
            fValue1 = (double)zahlungsausgang.Betrag,
            dErstellt = DateTime.Now
        };
        _connection.Create(entity.Yield());
    }

    private void AppendKontodaten(IZahlungsabgleichZahlungsausgang zahlungsausgang)
    {
        // The customer query wins when both ids are set, e.g. KundeId 5 and LieferantId 7 match on
        // the customer, yet both ids are still inserted.
        var query = zahlungsausgang.KundeId > 0
            ? GetKontodatenQueryForCustomer()
            : GetKontodatenQueryForSupplier();
        // The anonymous object's property names match the @ parameters in the SQL text.
        _connection.ExecuteNonQuery(query, new
        {
            kKunde = zahlungsausgang.KundeId,
            kLieferant = zahlungsausgang.LieferantId,
            cInhaber = zahlungsausgang.EmpfaengerName,
            cIBAN = zahlungsausgang.EmpfaengerKonto,
            cBIC = zahlungsausgang.EmpfaengerKontozusatz
        });
    }

    private static string GetKontodatenQueryForSupplier()
    {
        // Inserts a bank detail row only if the supplier has none with the same IBAN and BIC; the
        // primary key comes from spGetAndUpdatePK before the insert.
        return @"IF NOT EXISTS
(
	SELECT TOP(1) kKontoDaten FROM dbo.tkontodaten WHERE kLieferant = @kLieferant AND cIBAN = @cIBAN AND cBIC = @cBIC
)
BEGIN
    DECLARE @pk INTEGER;
    EXEC dbo.spGetAndUpdatePK tkontodaten, @pk OUTPUT;
	INSERT INTO tkontodaten(kKontoDaten, kKunde, kLieferant, cInhaber, cIBAN, cBIC)
	VALUES(@pk, @kKunde, @kLieferant, @cInhaber, @cIBAN, @cBIC)
END";
    }

    private static string GetKontodatenQueryForCustomer()
    {
        // Same as the supplier query, but the existence check matches on kKunde instead of
        // kLieferant.
        return @"IF NOT EXISTS
(
	SELECT TOP(1) kKontoDaten FROM dbo.tkontodaten WHERE kKunde = @kKunde AND cIBAN = @cIBAN AND cBIC = @cBIC
)
BEGIN
    DECLARE @pk INTEGER;
    EXEC dbo.spGetAndUpdatePK tkontodaten, @pk OUTPUT;
	INSERT INTO tkontodaten(kKontoDaten, kKunde, kLieferant, cInhaber, cIBAN, cBIC)
	VALUES(@pk, @kKunde, @kLieferant, @cInhaber, @cIBAN, @cBIC)
END";
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // The null-conditional call makes Dispose do nothing when no connection was passed in.
        _connection?.Dispose();
    }
}
