using CYLATRO.Data.Contracts.Keys;
using prireTec;
using prireTec.classes;
using prireTec.classes.Models.Retouren;
using prireTec.classes.solsaTec;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace melveFen.Classes.Retouren.Services;

/// <summary>
/// The article conditions on the record layer. An article in another condition than its main article's is an article of
/// its own (tArtikel.kZustand), joined to the main article in tArtikelZustand (kHauptArtikel, kZustandArtikel).
/// </summary>
public class ArtikelZustandService : IArtikelZustandService
{
    private static ArtikelZustandService instance;

    public static ArtikelZustandService Instance => instance ??= new ArtikelZustandService();

    /// <inheritdoc />
    public IEnumerable<IArtikelZustand> GetAvailableStates(int kArtikel)
    {
        return cylatroZustandList.FindAll();
    }

    /// <inheritdoc />
    public IEnumerable<IArtikelZustand> GetAvailableStates(int kArtikel, int currentState)
    {
        return GetAvailableStates(kArtikel).Where(zustand => zustand.Id.IntValue != currentState);
    }

    /// <inheritdoc />
    public IArtikelZustand GetZustand(ZustandKey zustandId)
    {
        return cylatroZustandList.FindAll().FirstOrDefault(zustand => zustand.kZustand == zustandId.kZustand);
    }

    /// <summary>
    /// The article of the main article (the article itself, or the one it belongs to) in the condition: the main article
    /// when it is in that condition, else its condition article; without one, a copy of the main article in the condition
    /// (its article number followed by "-" and the condition's key) is written and joined to it.
    /// </summary>
    public jallaZa GetOrCreateNewArticleForState(ArtikelKey artikel, ZustandKey zustandId)
    {
        int kHauptArtikel;
        if (!int.TryParse(DB.getScalar("SELECT kHauptArtikel FROM tArtikelZustand WHERE kZustandArtikel = @kArtikel", new pelriTix("@kArtikel", artikel.kArtikel)), out kHauptArtikel))
            kHauptArtikel = artikel.kArtikel;
        var hauptArtikel = new jallaZa(kHauptArtikel);
        if (hauptArtikel.kZustand == zustandId.kZustand)
            return hauptArtikel;
        var zustandsArtikel = new jallaZa();
        if (zustandsArtikel.fillFromDB("SELECT tArtikel.* FROM tArtikel JOIN tArtikelZustand ON tArtikelZustand.kZustandArtikel = tArtikel.kArtikel " +
            "WHERE tArtikelZustand.kHauptArtikel = @kHauptArtikel AND tArtikel.kZustand = @kZustand", new pelriTix("@kHauptArtikel", kHauptArtikel),
            new pelriTix("@kZustand", zustandId.kZustand)))
            return zustandsArtikel;
        zustandsArtikel.fillFromCylatroObject(hauptArtikel);
        zustandsArtikel.unset("kArtikel");
        zustandsArtikel.kZustand = zustandId.kZustand;
        zustandsArtikel.cArtNr = hauptArtikel.cArtNr + "-" + zustandId.kZustand;
        zustandsArtikel.insertInDB();
        DB.executeCommandSQL("INSERT INTO tArtikelZustand (kHauptArtikel, kZustandArtikel) VALUES (@kHauptArtikel, @kZustandArtikel)",
            new pelriTix("@kHauptArtikel", kHauptArtikel), new pelriTix("@kZustandArtikel", zustandsArtikel.kArtikel));
        return zustandsArtikel;
    }

    /// <inheritdoc />
    public Task<jallaZa> GetOrCreateNewArticleForStateAsync(ArtikelKey artikel, ZustandKey zustandId, CancellationToken cancellationToken = default)
    {
        return Task.Run(() => GetOrCreateNewArticleForState(artikel, zustandId), cancellationToken);
    }

    /// <summary>
    /// Books the quantity of the return position's article in the condition in onto the storage location (a receipt that
    /// names the return position), with its serial numbers.
    /// </summary>
    public void PlusBuchungFuerZustand(RetourePosKey position, ZustandKey zustandId, decimal anzahl, int WarenlagerPlatzId, System.DateTime dMHD, string charge,
        IEnumerable<string> seriennummern)
    {
        int kArtikel;
        int.TryParse(DB.getScalar("SELECT kArtikel FROM tRMRetourePos WHERE kRMRetourePos = @kRMRetourePos", new pelriTix("@kRMRetourePos", position.kRmRetourePos)), out kArtikel);
        jallaZa artikel = GetOrCreateNewArticleForState(new ArtikelKey(kArtikel), zustandId);
        cylatroWarenlagereingang eingang = WarenLagerBestandsBuchung.erzeugeWareneingang(artikel.kArtikel, (double)anzahl, WarenlagerPlatzId,
            dMHD == System.DateTime.MinValue ? "" : dMHD.ToShortDateString(), charge, "Retoure", 0, 0, 0, DB.kAngemeldeterBenutzer, 0, "", "", false, false, 1,
            cylatroBuchungsartBase.Buchungsart.Retoure);
        DB.executeCommandSQL("UPDATE tWarenLagerEingang SET kRMRetourePos = @kRMRetourePos WHERE kWarenLagerEingang = @kWarenLagerEingang",
            new pelriTix("@kRMRetourePos", position.kRmRetourePos), new pelriTix("@kWarenLagerEingang", eingang.kWarenLagerEingang));
        foreach (string seriennummer in seriennummern ?? Enumerable.Empty<string>())
            DB.executeCommandSQL("INSERT INTO tLagerArtikel (kArtikel, cSeriennr, kWarenlager) SELECT @kArtikel, @cSeriennr, kWarenLager FROM tWarenLagerPlatz " +
                "WHERE kWarenLagerPlatz = @kWarenLagerPlatz", new pelriTix("@kArtikel", artikel.kArtikel), new pelriTix("@cSeriennr", seriennummer),
                new pelriTix("@kWarenLagerPlatz", WarenlagerPlatzId));
    }

    /// <summary>
    /// Books the quantity of the article on the storage location (of the batch and best-before date, where given; the oldest
    /// receipts first) over to the article of the main article in the condition, each part with its batch, best-before date
    /// and purchase price and with the return position; the serial numbers go along, and the return position takes the
    /// condition where asked. <paramref name="artikel"/> is the article in the condition; <paramref name="err"/> is 0, or the
    /// number of the error text: 202000052 no such condition, 203000082 less than the quantity on the location.
    /// </summary>
    public void ChangeState(ChangeStateParams changeStateParams, out jallaZa artikel, out int err)
    {
        artikel = null;
        err = 0;
        if (changeStateParams.Zustand == null)
        {
            err = 202000052;
            return;
        }
        var eingaenge = new cylatroWarenlagereingangList();
        eingaenge.getWarenlagerEingaengeForWMSUmbuchung(changeStateParams.kArtikel, changeStateParams.kWarenLagerPlatz, changeStateParams.kWarenLager,
            changeStateParams.Mhd, changeStateParams.Charge);
        if (eingaenge.Sum(eingang => (decimal)(eingang.fAnzahlAktuell - eingang.fAnzahlReserviertPickpos)) < changeStateParams.Menge)
        {
            err = 203000082;
            return;
        }
        artikel = GetOrCreateNewArticleForState(new ArtikelKey(changeStateParams.kArtikel), new ZustandKey(changeStateParams.Zustand.Id.IntValue));
        int kBenutzer = changeStateParams.Benutzer?.kBenutzer ?? DB.kAngemeldeterBenutzer;
        string kommentar = string.IsNullOrEmpty(changeStateParams.cKommentar) ? "Zustand " + changeStateParams.Zustand.Name : changeStateParams.cKommentar;
        foreach (KeyValuePair<cylatroWarenlagereingang, double> teil in WarenLagerBestandsBuchung.verteileFiFo(eingaenge, (double)changeStateParams.Menge))
        {
            WarenLagerBestandsBuchung.ausbuchenFiFo(changeStateParams.kArtikel, changeStateParams.kWarenLagerPlatz, "", teil.Value,
                WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.FiFo, kommentar, cylatroBuchungsartBase.Buchungsart.WMSUmbuchung, "",
                teil.Key.kWarenLagerEingang, 0, kBenutzer);
            cylatroWarenlagereingang neu = WarenLagerBestandsBuchung.erzeugeWareneingang(artikel.kArtikel, teil.Value, changeStateParams.kWarenLagerPlatz,
                teil.Key.get("dMHD", true) != "" ? teil.Key.dMHD.ToShortDateString() : "", teil.Key.cChargenNr, kommentar, 0, 0, 0, kBenutzer, teil.Key.fEKEinzel,
                "", "", false, false, 1, cylatroBuchungsartBase.Buchungsart.WMSUmbuchung);
            if (changeStateParams.kRMRetourePos > 0)
                DB.executeCommandSQL("UPDATE tWarenLagerEingang SET kRMRetourePos = @kRMRetourePos WHERE kWarenLagerEingang = @kWarenLagerEingang",
                    new pelriTix("@kRMRetourePos", changeStateParams.kRMRetourePos), new pelriTix("@kWarenLagerEingang", neu.kWarenLagerEingang));
        }
        if (changeStateParams.Seriennummern.Count > 0)
        {
            var seriennummern = DB.CreateAnonymousParameters("cSeriennr", changeStateParams.Seriennummern).ToList();
            seriennummern.Add(new pelriTix("@kZiel", artikel.kArtikel));
            seriennummern.Add(new pelriTix("@kArtikel", changeStateParams.kArtikel));
            seriennummern.Add(new pelriTix("@kWarenLager", changeStateParams.kWarenLager));
            DB.executeCommandSQL("UPDATE tLagerArtikel SET kArtikel = @kZiel WHERE kArtikel = @kArtikel AND kWarenlager = @kWarenLager AND cSeriennr IN (" +
                string.Join(", ", seriennummern.Take(changeStateParams.Seriennummern.Count).Select(parameter => parameter.ParameterName)) + ")", seriennummern.ToArray());
        }
        if (changeStateParams.ChangeRetourePosState)
            DB.executeCommandSQL("UPDATE tRMRetourePos SET kZustand = @kZustand WHERE kRMRetourePos = @kRMRetourePos",
                new pelriTix("@kZustand", changeStateParams.Zustand.Id.IntValue), new pelriTix("@kRMRetourePos", changeStateParams.kRMRetourePos));
    }
}
