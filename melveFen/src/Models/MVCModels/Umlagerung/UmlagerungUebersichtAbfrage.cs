using System;
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.BusinessLayer.Versandverwaltung;
using prireTec.classes.solsaTec;

namespace melveFen.Models.MVCModels.Umlagerung;

/// <summary>
/// The query of one overview mode: its filters (the model's bound filter properties keep their values here) and the SQL
/// frames of its list and of the selected row's positions, the values as parameters. In no file of the first commit;
/// the columns are the list view's, the tables those that the first commit's SQL names for transfers. The modes'
/// conditions are chosen (README): outgoing on the transfer's state sent (2), deliverable counting the positions whose
/// open quantity the source warehouse's stock covers, on pick lists by pick positions below 40; incoming on the
/// supplier order's states that goods-in lists as open (20, 30, 50) and closed (700); drop-ship stock by the entries
/// that transfers booked (kBestellPosUmlagerung); pick lists of transfers' orders not yet delivered.
/// </summary>
internal class UmlagerungUebersichtAbfrage
{
    public UmlagerungUebersichtAbfrage(UmlagerungUebersichtMode mode)
    {
        Mode = mode;
    }

    public UmlagerungUebersichtMode Mode { get; }

    /// <summary>The month of the sent or closed transfers; <see cref="DateTime.MinValue" /> does not restrict.</summary>
    public DateTime Monat { get; set; } = DateTime.MinValue;

    public VersandZeitraum Zeitraum { get; set; } = VersandZeitraum.Default;

    public string ArtikelSuche { get; set; } = string.Empty;

    public string UmlagerungSuche { get; set; } = string.Empty;

    /// <summary>The source warehouse; 0 does not restrict.</summary>
    public int QuellLagerId { get; set; }

    /// <summary>The target warehouse; 0 does not restrict.</summary>
    public int ZielLagerId { get; set; }

    /// <summary>The selected row of the list, whose positions the second list shows.</summary>
    public cylatroObject Auswahl { get; set; }

    /// <summary>The frame of the mode's list (#SELECT#, #JOIN#, #WHERE#, #GROUPBY#, #HAVING#); its values go to <paramref name="parameter" />.</summary>
    public string GetListeSqlFrame(List<pelriTix> parameter)
    {
        switch (Mode)
        {
            case UmlagerungUebersichtMode.EingehendeUmlagerungenOffen:
            case UmlagerungUebersichtMode.EingehendeUmlagerungenNichtversendet:
            case UmlagerungUebersichtMode.EingehendeUmlagerungenTeilgeliefert:
            case UmlagerungUebersichtMode.EingehendeUmlagerungenAbgeschlossen:
            case UmlagerungUebersichtMode.EingehendeUmlagerungenAlle:
                return EingangListe(parameter);
            case UmlagerungUebersichtMode.StreckenlagerWare:
                return StreckeListe(parameter);
            case UmlagerungUebersichtMode.Picklisten:
                return PicklistenListe(parameter);
            default:
                return AusgangListe(parameter);
        }
    }

    /// <summary>The frame of the selected row's positions; its values go to <paramref name="parameter" />.</summary>
    public string GetPositionenSqlFrame(List<pelriTix> parameter)
    {
        switch (Mode)
        {
            case UmlagerungUebersichtMode.EingehendeUmlagerungenOffen:
            case UmlagerungUebersichtMode.EingehendeUmlagerungenNichtversendet:
            case UmlagerungUebersichtMode.EingehendeUmlagerungenTeilgeliefert:
            case UmlagerungUebersichtMode.EingehendeUmlagerungenAbgeschlossen:
            case UmlagerungUebersichtMode.EingehendeUmlagerungenAlle:
                return EingangPositionen(parameter);
            case UmlagerungUebersichtMode.StreckenlagerWare:
                return StreckePositionen(parameter);
            case UmlagerungUebersichtMode.Picklisten:
                return PicklistenPositionen(parameter);
            default:
                return AusgangPositionen(parameter);
        }
    }

    /// <summary>A key of the selected row, or 0 without a selection or without the column.</summary>
    public int GetSelectedKey(string spalte) => Auswahl?.GetInt32OrDefault(spalte, 0) ?? 0;

    private string AusgangListe(List<pelriTix> parameter)
    {
        string where = LagerBedingungen(parameter, "tUmlagerung.kQuellLager", "tUmlagerung.kZielLager");
        int nVersendet = (int)cylatroUmlagerung.UmlagerungStatus.Sent;

        switch (Mode)
        {
            case UmlagerungUebersichtMode.AusgehendeUmlagerungenVersendet:
                where += Bedingung(parameter, "tUmlagerung.nStatus = @nVersendet", "@nVersendet", nVersendet);
                if (Monat > DateTime.MinValue)
                {
                    where += Bedingung(parameter, "tAuftrag.dErstellt >= @dMonat", "@dMonat", new DateTime(Monat.Year, Monat.Month, 1));
                    where += Bedingung(parameter, "tAuftrag.dErstellt < @dMonatEnde", "@dMonatEnde", new DateTime(Monat.Year, Monat.Month, 1).AddMonths(1));
                }

                break;
            case UmlagerungUebersichtMode.AusgehendeUmlagerungenAufPickliste:
                where += Bedingung(parameter, "tUmlagerung.nStatus <> @nVersendet", "@nVersendet", nVersendet);
                where += Bedingung(parameter, "EXISTS (SELECT 1 FROM dbo.tPicklistePos WHERE tPicklistePos.kBestellung = tAuftrag.kAuftrag AND tPicklistePos.nStatus < @nAusgeliefert)",
                    "@nAusgeliefert", (int)cylatroPicklisteposstatusBase.Status.Ausgeliefert);
                break;
            case UmlagerungUebersichtMode.AusgehendeUmlagerungenKomplettLieferbar:
                where += Bedingung(parameter, "tUmlagerung.nStatus <> @nVersendet", "@nVersendet", nVersendet)
                         + Environment.NewLine + "    AND Lieferbarkeit.nPositionen > 0 AND Lieferbarkeit.nLieferbar = Lieferbarkeit.nPositionen";
                break;
            case UmlagerungUebersichtMode.AusgehendeUmlagerungenTeillieferbar:
                where += Bedingung(parameter, "tUmlagerung.nStatus <> @nVersendet", "@nVersendet", nVersendet)
                         + Environment.NewLine + "    AND Lieferbarkeit.nTeilweise > 0 AND Lieferbarkeit.nLieferbar < Lieferbarkeit.nPositionen";
                break;
            case UmlagerungUebersichtMode.AusgehendeUmlagerungenNichtLieferbar:
                where += Bedingung(parameter, "tUmlagerung.nStatus <> @nVersendet", "@nVersendet", nVersendet)
                         + Environment.NewLine + "    AND Lieferbarkeit.nPositionen > 0 AND Lieferbarkeit.nTeilweise = 0";
                break;
        }

        if (!string.IsNullOrWhiteSpace(UmlagerungSuche))
        {
            where += Bedingung(parameter, "tAuftrag.cAuftragsNr LIKE @cUmlagerungSuche", "@cUmlagerungSuche", Suchmuster(UmlagerungSuche));
        }

        if (!string.IsNullOrWhiteSpace(ArtikelSuche))
        {
            where += Bedingung(parameter,
                "EXISTS (SELECT 1 FROM Verkauf.tAuftragPosition AS SuchPosition WHERE SuchPosition.kAuftrag = tAuftrag.kAuftrag AND (SuchPosition.cArtNr LIKE @cArtikelSuche OR SuchPosition.cName LIKE @cArtikelSuche))",
                "@cArtikelSuche", Suchmuster(ArtikelSuche));
        }

        string positionstypen = PositionstypenParameter(parameter);

        return @"#SELECT#
FROM dbo.tUmlagerung
JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tUmlagerung.kBestellung
LEFT JOIN Verkauf.tAuftragPosition ON tAuftragPosition.kAuftrag = tAuftrag.kAuftrag
LEFT JOIN dbo.tWarenLager AS tQuellLager ON tQuellLager.kWarenLager = tUmlagerung.kQuellLager
LEFT JOIN dbo.tWarenLager AS tZielLager ON tZielLager.kWarenLager = tUmlagerung.kZielLager
LEFT JOIN dbo.tVersandArt ON tVersandArt.kVersandArt = tAuftrag.kVersandArt
LEFT JOIN Verkauf.tAuftragAdresse AS Lieferadresse ON Lieferadresse.kAuftrag = tAuftrag.kAuftrag AND Lieferadresse.nTyp = 0
LEFT JOIN Verkauf.tAuftragText ON tAuftragText.kAuftrag = tAuftrag.kAuftrag
LEFT JOIN Verkauf.tAuftragEckdaten ON tAuftragEckdaten.kAuftrag = tAuftrag.kAuftrag
LEFT JOIN dbo.tBestellungWMSFreigabe ON tBestellungWMSFreigabe.kBestellung = tAuftrag.kAuftrag AND tBestellungWMSFreigabe.nAktiv = 1
OUTER APPLY (SELECT MIN(tPicklistePos.nStatus) AS nStatus FROM dbo.tPicklistePos WHERE tPicklistePos.kBestellung = tAuftrag.kAuftrag) AS PickPosStatus
OUTER APPLY (SELECT MAX(tLieferschein.kLieferschein) AS kLieferschein FROM dbo.tLieferschein WHERE tLieferschein.kBestellung = tAuftrag.kAuftrag) AS LetzterLieferschein
OUTER APPLY (SELECT COUNT(*) AS nPositionen,
        SUM(CASE WHEN ISNULL(Bestand.fBestand, 0.0) >= Offen.fOffen THEN 1 ELSE 0 END) AS nLieferbar,
        SUM(CASE WHEN ISNULL(Bestand.fBestand, 0.0) > 0.0 THEN 1 ELSE 0 END) AS nTeilweise
    FROM (SELECT Position.kArtikel,
            Position.fAnzahl - ISNULL((SELECT SUM(tLieferscheinPos.fAnzahl) FROM dbo.tLieferscheinPos WHERE tLieferscheinPos.kBestellPos = Position.kAuftragPosition), 0.0) AS fOffen
        FROM Verkauf.tAuftragPosition AS Position
        WHERE Position.kAuftrag = tAuftrag.kAuftrag AND Position.nType IN (" + positionstypen + @")) AS Offen
    LEFT JOIN dbo.vLagerbestandProLager AS Bestand ON Bestand.kArtikel = Offen.kArtikel AND Bestand.kWarenlager = tUmlagerung.kQuellLager
    WHERE Offen.fOffen > 0.0) AS Lieferbarkeit
-- stand-in: no file ties a transfer to its FBA inbound's marketplace, so the target marketplace column stays empty.
OUTER APPLY (SELECT CAST(NULL AS NVARCHAR(10)) AS cIso) AS pf_amazon_plattform
#JOIN#
#WHERE#" + where + @"
#GROUPBY#
#HAVING#";
    }

    /// <summary>
    /// The selected transfer's positions: ordered, delivered and open quantity, the stock in the source and target
    /// warehouse and in all, reserved, incoming (open supplier orders, in the states that goods-in lists: 20, 30, 50)
    /// and on pick lists.
    /// </summary>
    private string AusgangPositionen(List<pelriTix> parameter)
    {
        parameter.Add(new pelriTix("@kUmlagerung", GetSelectedKey("kUmlagerung")));
        parameter.Add(new pelriTix("@nInBearbeitung", (int)cylatroLieferantenbestellung.Status.InBearbeitung));
        parameter.Add(new pelriTix("@nTeilgeliefert", (int)cylatroLieferantenbestellung.Status.Teilgeliefert));
        parameter.Add(new pelriTix("@nUeberfaellig", (int)cylatroLieferantenbestellung.Status.Ueberfaellig));
        parameter.Add(new pelriTix("@nAusgeliefert", (int)cylatroPicklisteposstatusBase.Status.Ausgeliefert));

        return @"#SELECT#
FROM (SELECT tAuftragPosition.kAuftragPosition,
        tAuftragPosition.kArtikel,
        tAuftragPosition.cArtNr,
        tAuftragPosition.cName AS cArtikelbezeichnung,
        tAuftragPosition.fAnzahl AS fAuftragsmenge,
        ISNULL(Geliefert.fAnzahl, 0.0) AS fBereitsGeliefert,
        tAuftragPosition.fAnzahl - ISNULL(Geliefert.fAnzahl, 0.0) AS fOffeneAuftragsmenge,
        ISNULL(BestandQuelle.fBestand, 0.0) AS fBestandStartlager,
        ISNULL(BestandZiel.fBestand, 0.0) AS fBestandZiellager,
        ISNULL(vLagerbestandEx.fLagerbestand, 0.0) AS fGesamtbestand,
        ISNULL(vLagerbestandEx.fReserviert, 0.0) AS fReserviert,
        ISNULL(Zulauf.fZulauf, 0.0) AS fZulauf,
        ISNULL(Artikel.cLagerArtikel, 'N') AS cLagerartikel,
        CASE WHEN Artikel.kArtikel IS NULL THEN 'Y' ELSE 'N' END AS cFreiposition,
        CASE WHEN Artikel.kVaterArtikel > 0 THEN 'Y' ELSE 'N' END AS cVariationsartikel,
        ISNULL(Artikel.cLagerVariation, 'N') AS cVariation,
        CAST(ISNULL(Gepickt.fAnzahl, 0.0) AS DECIMAL(25, 13)) AS fGepickt
    FROM dbo.tUmlagerung
    JOIN Verkauf.tAuftragPosition ON tAuftragPosition.kAuftrag = tUmlagerung.kBestellung
    LEFT JOIN dbo.tArtikel AS Artikel ON Artikel.kArtikel = tAuftragPosition.kArtikel
    LEFT JOIN dbo.vLagerbestandProLager AS BestandQuelle ON BestandQuelle.kArtikel = tAuftragPosition.kArtikel AND BestandQuelle.kWarenlager = tUmlagerung.kQuellLager
    LEFT JOIN dbo.vLagerbestandProLager AS BestandZiel ON BestandZiel.kArtikel = tAuftragPosition.kArtikel AND BestandZiel.kWarenlager = tUmlagerung.kZielLager
    LEFT JOIN dbo.vLagerbestandEx ON vLagerbestandEx.kArtikel = tAuftragPosition.kArtikel
    OUTER APPLY (SELECT SUM(tLieferscheinPos.fAnzahl) AS fAnzahl FROM dbo.tLieferscheinPos WHERE tLieferscheinPos.kBestellPos = tAuftragPosition.kAuftragPosition) AS Geliefert
    OUTER APPLY (SELECT SUM(tLieferantenBestellungPos.fMenge - ISNULL(tLieferantenBestellungPos.fMengeGeliefert, 0.0)) AS fZulauf
        FROM dbo.tLieferantenBestellungPos
        JOIN dbo.tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung
        WHERE tLieferantenBestellungPos.kArtikel = tAuftragPosition.kArtikel
        AND tLieferantenBestellung.nStatus IN (@nInBearbeitung, @nTeilgeliefert, @nUeberfaellig)) AS Zulauf
    OUTER APPLY (SELECT SUM(tPicklistePos.fAnzahl) AS fAnzahl FROM dbo.tPicklistePos
        WHERE tPicklistePos.kBestellPos = tAuftragPosition.kAuftragPosition AND tPicklistePos.nStatus < @nAusgeliefert) AS Gepickt
    WHERE tUmlagerung.kUmlagerung = @kUmlagerung) AS tArtikel
#JOIN#
#WHERE#
#GROUPBY#
#HAVING#";
    }

    private string EingangListe(List<pelriTix> parameter)
    {
        string where = LagerBedingungen(parameter, "tUmlagerung.kQuellLager", "tUmlagerung.kZielLager");
        string offen = "tLieferantenBestellung.nStatus IN (@nInBearbeitung, @nTeilgeliefert, @nUeberfaellig)";

        switch (Mode)
        {
            case UmlagerungUebersichtMode.EingehendeUmlagerungenOffen:
                where += OffeneStaende(parameter, offen);
                break;
            case UmlagerungUebersichtMode.EingehendeUmlagerungenNichtversendet:
                where += OffeneStaende(parameter, offen)
                         + Bedingung(parameter, "tUmlagerung.nStatus <> @nVersendet", "@nVersendet", (int)cylatroUmlagerung.UmlagerungStatus.Sent);
                break;
            case UmlagerungUebersichtMode.EingehendeUmlagerungenTeilgeliefert:
                where += Bedingung(parameter, "tLieferantenBestellung.nStatus = @nStatus", "@nStatus", (int)cylatroLieferantenbestellung.Status.Teilgeliefert);
                break;
            case UmlagerungUebersichtMode.EingehendeUmlagerungenAbgeschlossen:
                where += Bedingung(parameter, "tLieferantenBestellung.nStatus = @nStatus", "@nStatus", (int)cylatroLieferantenbestellung.Status.Abgeschlossen);
                if (Monat > DateTime.MinValue)
                {
                    var monat = new DateTime(Monat.Year, Monat.Month, 1);
                    where += Bedingung(parameter, "tLieferantenBestellung.dErstellt >= @dMonat", "@dMonat", monat)
                             + Bedingung(parameter, "tLieferantenBestellung.dErstellt < @dMonatEnde", "@dMonatEnde", monat.AddMonths(1));
                }

                break;
        }

        if (!string.IsNullOrWhiteSpace(UmlagerungSuche))
        {
            where += Bedingung(parameter, "tLieferantenBestellung.cEigeneBestellnummer LIKE @cUmlagerungSuche", "@cUmlagerungSuche", Suchmuster(UmlagerungSuche));
        }

        if (!string.IsNullOrWhiteSpace(ArtikelSuche))
        {
            where += Bedingung(parameter,
                "EXISTS (SELECT 1 FROM dbo.tLieferantenBestellungPos AS SuchPosition WHERE SuchPosition.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung AND (SuchPosition.cArtNr LIKE @cArtikelSuche OR SuchPosition.cName LIKE @cArtikelSuche))",
                "@cArtikelSuche", Suchmuster(ArtikelSuche));
        }

        return @"#SELECT#
FROM dbo.tUmlagerung
JOIN dbo.tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tUmlagerung.kLieferantenBestellung
LEFT JOIN dbo.tLieferantenBestellungPos ON tLieferantenBestellungPos.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung
LEFT JOIN dbo.tWarenLagerEingang ON tWarenLagerEingang.kLieferantenBestellungPos = tLieferantenBestellungPos.kLieferantenBestellungPos
LEFT JOIN dbo.tWarenLager AS Startlager ON Startlager.kWarenLager = tUmlagerung.kQuellLager
LEFT JOIN dbo.tWarenLager AS Ziellager ON Ziellager.kWarenLager = tUmlagerung.kZielLager
LEFT JOIN dbo.tWarenLager AS tZiellager ON tZiellager.kWarenLager = tUmlagerung.kZielLager
LEFT JOIN Verkauf.tAuftragText ON tAuftragText.kAuftrag = tUmlagerung.kBestellung
OUTER APPLY (SELECT SUM(Position.fMenge) AS SummeGesamt,
        CASE WHEN SUM(Position.fMenge) > 0.0 THEN SUM(ISNULL(Position.fMengeGeliefert, 0.0)) * 100.0 / SUM(Position.fMenge) ELSE 0.0 END AS Prozent
    FROM dbo.tLieferantenBestellungPos AS Position
    WHERE Position.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung) AS Gesamtmenge
OUTER APPLY (SELECT Gesamtmenge.Prozent AS Value) AS ProzentGeliefert
#JOIN#
#WHERE#" + where + @"
#GROUPBY#
#HAVING#";
    }

    private string EingangPositionen(List<pelriTix> parameter)
    {
        parameter.Add(new pelriTix("@kUmlagerung", GetSelectedKey("kUmlagerung")));

        return @"#SELECT#
FROM dbo.tUmlagerung
JOIN dbo.tLieferantenBestellungPos ON tLieferantenBestellungPos.kLieferantenBestellung = tUmlagerung.kLieferantenBestellung
LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = tLieferantenBestellungPos.kArtikel
LEFT JOIN dbo.tSpracheUsed ON tSpracheUsed.nStandard = 1
LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1
LEFT JOIN dbo.vLagerbestandProLager AS BestanStartLager ON BestanStartLager.kArtikel = tLieferantenBestellungPos.kArtikel AND BestanStartLager.kWarenlager = tUmlagerung.kQuellLager
LEFT JOIN dbo.vLagerbestandProLager AS BestandZielLager ON BestandZielLager.kArtikel = tLieferantenBestellungPos.kArtikel AND BestandZielLager.kWarenlager = tUmlagerung.kZielLager
#JOIN#
#WHERE#
    AND tUmlagerung.kUmlagerung = @kUmlagerung
#GROUPBY#
#HAVING#";
    }

    private string StreckeListe(List<pelriTix> parameter)
    {
        string where = string.Empty;
        if (Zeitraum.Von.HasValue)
        {
            where += Bedingung(parameter, "Streckenlager.ErstelltAm >= @dVon", "@dVon", Zeitraum.Von.Value);
        }

        if (Zeitraum.Bis.HasValue)
        {
            where += Bedingung(parameter, "Streckenlager.ErstelltAm <= @dBis", "@dBis", Zeitraum.Bis.Value);
        }

        if (!string.IsNullOrWhiteSpace(ArtikelSuche))
        {
            where += Bedingung(parameter, "(Streckenlager.cArtNr LIKE @cArtikelSuche OR Streckenlager.Artikelname LIKE @cArtikelSuche)", "@cArtikelSuche",
                Suchmuster(ArtikelSuche));
        }

        return @"#SELECT#
FROM (SELECT tWarenLagerEingang.kArtikel,
        tArtikel.cArtNr,
        ISNULL(tArtikelBeschreibung.cName, '') AS Artikelname,
        tWarenLager.cName AS Lagername,
        tWarenLager.kWarenLager AS kStreckenLager,
        tWarenLagerEingang.fAnzahlAktuell AS Anzahl,
        DATEDIFF(day, tWarenLagerEingang.dErstellt, GETDATE()) AS AeltesteZwischenlagerung,
        tWarenLagerEingang.dErstellt AS ErstelltAm,
        tWarenLagerEingang.kBenutzer AS kUser
    FROM dbo.tWarenLagerEingang
    JOIN dbo.tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz
    JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = tWarenLagerPlatz.kWarenLager
    JOIN dbo.tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel
    LEFT JOIN dbo.tSpracheUsed ON tSpracheUsed.nStandard = 1
    LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1
    WHERE tWarenLagerEingang.fAnzahlAktuell > 0.0
    AND tWarenLagerEingang.kBestellPosUmlagerung > 0
    AND EXISTS (SELECT 1 FROM dbo.tUmlagerung WHERE tUmlagerung.kStreckenLager = tWarenLager.kWarenLager)) AS Streckenlager
#JOIN#
#WHERE#" + where + @"
#GROUPBY#
#HAVING#";
    }

    /// <summary>The transfers whose goods of the selected article lie in the selected drop-ship warehouse.</summary>
    private string StreckePositionen(List<pelriTix> parameter)
    {
        parameter.Add(new pelriTix("@kArtikel", GetSelectedKey("kArtikel")));
        parameter.Add(new pelriTix("@kStreckenLager", GetSelectedKey("kStreckenLager")));

        return @"#SELECT#
FROM dbo.tUmlagerung
JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tUmlagerung.kBestellung
JOIN Verkauf.tAuftragPosition ON tAuftragPosition.kAuftrag = tAuftrag.kAuftrag AND tAuftragPosition.kArtikel = @kArtikel
JOIN dbo.tWarenLager AS tWarenlager ON tWarenlager.kWarenLager = tUmlagerung.kZielLager
CROSS APPLY (SELECT SUM(tWarenLagerEingang.fAnzahlAktuell) AS ArtikelMengeInStreckenLager
    FROM dbo.tWarenLagerEingang
    JOIN dbo.tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz AND tWarenLagerPlatz.kWarenLager = tUmlagerung.kStreckenLager
    WHERE tWarenLagerEingang.kBestellPosUmlagerung = tAuftragPosition.kAuftragPosition AND tWarenLagerEingang.fAnzahlAktuell > 0.0) AS InStreckenLager
LEFT JOIN dbo.tLieferschein ON tLieferschein.kBestellung = tAuftrag.kAuftrag
LEFT JOIN dbo.tVersand ON tVersand.kLieferschein = tLieferschein.kLieferschein
LEFT JOIN Verkauf.tAuftragText ON tAuftragText.kAuftrag = tAuftrag.kAuftrag
#JOIN#
#WHERE#
    AND tUmlagerung.kStreckenLager = @kStreckenLager
    AND InStreckenLager.ArtikelMengeInStreckenLager > 0.0
#GROUPBY#
#HAVING#";
    }

    private string PicklistenListe(List<pelriTix> parameter)
    {
        string where = LagerBedingungen(parameter, "tPickliste.kWarenLager", null)
                       + Bedingung(parameter, "tPickliste.nStatus < @nAusgeliefert", "@nAusgeliefert", (int)cylatroPicklistestatusBase.Status.Ausgeliefert);
        if (!string.IsNullOrWhiteSpace(UmlagerungSuche))
        {
            where += Bedingung(parameter, "tPickliste.cPicklisteNr LIKE @cPicklisteSuche", "@cPicklisteSuche", Suchmuster(UmlagerungSuche));
        }

        if (!string.IsNullOrWhiteSpace(ArtikelSuche))
        {
            where += Bedingung(parameter,
                "EXISTS (SELECT 1 FROM dbo.tPicklistePos AS SuchPosition JOIN dbo.tArtikel AS SuchArtikel ON SuchArtikel.kArtikel = SuchPosition.kArtikel WHERE SuchPosition.kPickliste = tPickliste.kPickliste AND SuchArtikel.cArtNr LIKE @cArtikelSuche)",
                "@cArtikelSuche", Suchmuster(ArtikelSuche));
        }

        return @"#SELECT#
FROM dbo.tPickliste
JOIN dbo.tWarenLager AS tWarenlager ON tWarenlager.kWarenLager = tPickliste.kWarenLager
#JOIN#
#WHERE#
    AND EXISTS (SELECT 1 FROM dbo.tPicklistePos JOIN dbo.tUmlagerung ON tUmlagerung.kBestellung = tPicklistePos.kBestellung WHERE tPicklistePos.kPickliste = tPickliste.kPickliste)" + where + @"
#GROUPBY#
#HAVING#";
    }

    private string PicklistenPositionen(List<pelriTix> parameter)
    {
        parameter.Add(new pelriTix("@kPickliste", GetSelectedKey("kPickliste")));

        return @"#SELECT#
FROM dbo.tPicklistePos
JOIN dbo.tPickliste ON tPickliste.kPickliste = tPicklistePos.kPickliste
JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tPicklistePos.kBestellung
LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = tPicklistePos.kArtikel
LEFT JOIN dbo.tLieferscheinPos ON tLieferscheinPos.kBestellPos = tPicklistePos.kBestellPos
LEFT JOIN dbo.tLieferschein ON tLieferschein.kLieferschein = tLieferscheinPos.kLieferschein
#JOIN#
#WHERE#
    AND tPicklistePos.kPickliste = @kPickliste
#GROUPBY#
#HAVING#";
    }

    /// <summary>The order positions that are articles, as the list's total quantity column counts them.</summary>
    private static readonly int[] ArtikelPositionstypen = { 1, 17, 18, 19, 20 };

    private static string PositionstypenParameter(List<pelriTix> parameter)
    {
        var typen = DB.CreateAnonymousParameters("nPositionstyp", ArtikelPositionstypen).ToList();
        parameter.AddRange(typen);
        return string.Join(", ", typen.Select(typ => typ.ParameterName));
    }

    /// <summary>The supplier order's states that goods-in lists as open: in progress, partly delivered, overdue.</summary>
    private static string OffeneStaende(List<pelriTix> parameter, string offen)
    {
        parameter.Add(new pelriTix("@nInBearbeitung", (int)cylatroLieferantenbestellung.Status.InBearbeitung));
        parameter.Add(new pelriTix("@nTeilgeliefert", (int)cylatroLieferantenbestellung.Status.Teilgeliefert));
        parameter.Add(new pelriTix("@nUeberfaellig", (int)cylatroLieferantenbestellung.Status.Ueberfaellig));
        return Environment.NewLine + "    AND " + offen;
    }

    /// <summary>" AND " and the condition, with its value as a parameter.</summary>
    private static string Bedingung(List<pelriTix> parameter, string bedingung, string name, object wert)
    {
        parameter.Add(new pelriTix(name, wert));
        return Environment.NewLine + "    AND " + bedingung;
    }

    /// <summary>The warehouse filters: each only where a warehouse is chosen.</summary>
    private string LagerBedingungen(List<pelriTix> parameter, string quellLagerSpalte, string zielLagerSpalte)
    {
        string sql = string.Empty;
        if (QuellLagerId > 0 && quellLagerSpalte != null)
        {
            sql += Bedingung(parameter, quellLagerSpalte + " = @kFilterQuellLager", "@kFilterQuellLager", QuellLagerId);
        }

        if (ZielLagerId > 0 && zielLagerSpalte != null)
        {
            sql += Bedingung(parameter, zielLagerSpalte + " = @kFilterZielLager", "@kFilterZielLager", ZielLagerId);
        }

        return sql;
    }

    /// <summary>A search text as the LIKE pattern that finds it anywhere.</summary>
    private static string Suchmuster(string suche) => "%" + suche.Trim() + "%";
}
