using System;
using System.Collections.Generic;
using System.Globalization;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Auftragssplit;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;

namespace melveFen.Classes.Verkaufsverwaltung
{
    /// <summary>
    /// The orders of the sales core. A split goes through the program's order split (<see cref="cylatroOrderSplit" />):
    /// what is delivered stays, what is open goes into a copy of the order. The order's shipping positions (type 2, as the
    /// order import writes them) stay with it; with <see cref="AuftragssplitOptionen.CreateVersandArtikel" /> the new order
    /// gets a copy of them. An order from an offer is a copy of the offer's head, addresses, texts and positions.
    /// </summary>
    public class AuftragsdetailsService : IAuftragsdetailsService
    {
        private const string SplitTitel = "Auftrag splitten";

        private const int VersandPosTyp = 2;

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(AuftragsdetailsService));

        public ISplitResult SplitAuftrag(VerkaufAuftragKey auftragKey, AuftragssplitOptionen auftragssplitOptionen)
        {
            if (auftragKey.IsNullOrNew())
            {
                return new SplitResult(SplitTitel, "Es wurde kein Auftrag ausgewählt.");
            }

            int kNeu = cylatroOrderSplit.splitOrder(auftragKey.kAuftrag, true);
            if (kNeu == 0)
            {
                return new SplitResult(SplitTitel, "Der Auftrag hat keine offene Menge neben einer gelieferten: es gibt nichts zu teilen.");
            }

            DB.executeCommandSQL("UPDATE dbo.tBestellpos SET tBestellung_kBestellung = @kBestellung WHERE tBestellung_kBestellung = @kNeu AND nType = @nType",
                new pelriTix("@kBestellung", auftragKey.kAuftrag), new pelriTix("@kNeu", kNeu), new pelriTix("@nType", VersandPosTyp));
            if (auftragssplitOptionen == AuftragssplitOptionen.CreateVersandArtikel)
            {
                DB.executeCommandSQL(@"DECLARE @cSpalten nvarchar(max) = STUFF((SELECT N', ' + QUOTENAME(name) FROM sys.columns
    WHERE object_id = OBJECT_ID(N'dbo.tBestellpos') AND is_identity = 0 AND is_computed = 0 AND name <> N'tBestellung_kBestellung' FOR XML PATH('')), 1, 2, N'');
DECLARE @cSQL nvarchar(max) = N'INSERT INTO dbo.tBestellpos (tBestellung_kBestellung, ' + @cSpalten + N') SELECT @kNeu, ' + @cSpalten +
    N' FROM dbo.tBestellpos WHERE tBestellung_kBestellung = @kBestellung AND nType = @nType;';
EXEC sp_executesql @cSQL, N'@kBestellung int, @kNeu int, @nType int', @kBestellung = @kBestellung, @kNeu = @kNeu, @nType = @nType;",
                    new pelriTix("@kBestellung", auftragKey.kAuftrag), new pelriTix("@kNeu", kNeu), new pelriTix("@nType", VersandPosTyp));
            }

            return new SplitResult();
        }

        /// <summary>
        /// The order takes the offer's company's next order number (tLaufendeNummern "Auftrag") and, with the setting
        /// "Auftrag aus Angebot als neu abspeichern", today's date instead of the offer's. The positions keep their bills of
        /// materials (kAuftragStueckliste points at the order's own position). Nothing is shown, so no window is used.
        /// </summary>
        public VerkaufAuftragKey CreateAndSaveAuftragFromAngebot(VerkaufAuftragKey angebotKey, nint? ownerWindowHandle) =>
            angebotKey.IsNullOrNew() ? null : AuftragAusVorlage(angebotKey, Auftragstyp.Angebot, cylatroOptions.AuftragAusAngebotNeu);

        /// <summary>
        /// A copy of the document of any kind as an order from an offer is made, dated today, under the company's next number of
        /// the new kind (an offer's "Angebot", else "Auftrag", as the sales core saves a new document).
        /// </summary>
        public VerkaufAuftragKey CreateAndSaveKopie(VerkaufAuftragKey auftragKey, Auftragstyp auftragstyp) =>
            auftragKey.IsNullOrNew() ? null : AuftragAusVorlage(auftragKey, null, true, auftragstyp);

        /// <summary>
        /// The run of due subscriptions: each subscription becomes an order as an offer does, dated today. A subscription that
        /// gives no order (no longer a subscription) or whose order fails marks the result's error; the others still run.
        /// </summary>
        public AbonnementAnlegenResult CreateAndSaveAuftraegForAbonnements(IEnumerable<VerkaufAuftragKey> abonnementKeys)
        {
            var result = new AbonnementAnlegenResult();
            foreach (VerkaufAuftragKey abonnementKey in abonnementKeys)
            {
                VerkaufAuftragKey auftragKey = null;
                try
                {
                    auftragKey = abonnementKey.IsNullOrNew() ? null : AuftragAusVorlage(abonnementKey, Auftragstyp.Subscription, true);
                }
                catch (Exception ex)
                {
                    Log.Error("Auftrag aus Abonnement " + abonnementKey?.kAuftrag, ex);
                }

                if (auftragKey == null)
                    result.HasError = true;
                else
                    result.AngelegteAuftragKeys.Add(auftragKey);
            }

            return result;
        }

        /// <summary>
        /// A new document of the kind <paramref name="neuerTyp"/> (an order unless given) copied from the sales document
        /// <paramref name="angebotKey"/> of the kind <paramref name="typ"/> (of any kind where none is given); null where it is none.
        /// </summary>
        private static VerkaufAuftragKey AuftragAusVorlage(VerkaufAuftragKey angebotKey, Auftragstyp? typ, bool heute, Auftragstyp neuerTyp = Auftragstyp.Auftrag)
        {
            string cFirma = typ.HasValue
                ? DB.getScalar("SELECT kFirma FROM Verkauf.tAuftrag WHERE kAuftrag = @kAngebot AND nType = @nAngebot",
                    new pelriTix("@kAngebot", angebotKey.kAuftrag), new pelriTix("@nAngebot", (int)typ))
                : DB.getScalar("SELECT kFirma FROM Verkauf.tAuftrag WHERE kAuftrag = @kAngebot", new pelriTix("@kAngebot", angebotKey.kAuftrag));
            if (string.IsNullOrEmpty(cFirma))
            {
                return null;
            }

            string cAuftragsNr = cylatroLaufendenummern.GetNextLaufendeNummer(int.Parse(cFirma, CultureInfo.InvariantCulture),
                neuerTyp == Auftragstyp.Angebot ? "Angebot" : "Auftrag", true);
            string cNeu = DB.getScalar(@"SET XACT_ABORT ON;
BEGIN TRANSACTION;
DECLARE @cSpalten nvarchar(max) = STUFF((SELECT N', ' + QUOTENAME(name) FROM sys.columns
    WHERE object_id = OBJECT_ID(N'Verkauf.tAuftrag') AND is_identity = 0 AND is_computed = 0
      AND name NOT IN (N'nType', N'cAuftragsNr', N'dErstellt') FOR XML PATH('')), 1, 2, N'');
DECLARE @cSQL nvarchar(max) = N'INSERT INTO Verkauf.tAuftrag (nType, cAuftragsNr, dErstellt, ' + @cSpalten + N') SELECT @nAuftrag, @cAuftragsNr, '
    + N'CASE WHEN @nHeute = 1 THEN GETDATE() ELSE dErstellt END, ' + @cSpalten + N' FROM Verkauf.tAuftrag WHERE kAuftrag = @k; SET @kNeu = CAST(SCOPE_IDENTITY() AS int);';
DECLARE @kNeu int;
EXEC sp_executesql @cSQL, N'@k int, @nAuftrag int, @cAuftragsNr nvarchar(255), @nHeute int, @kNeu int OUTPUT',
    @k = @kAngebot, @nAuftrag = @nAuftrag, @cAuftragsNr = @cAuftragsNr, @nHeute = @nHeute, @kNeu = @kNeu OUTPUT;
DECLARE @cTabelle nvarchar(128);
DECLARE cTabellen CURSOR LOCAL FAST_FORWARD FOR SELECT cName FROM (VALUES (N'Verkauf.tAuftragAdresse'), (N'Verkauf.tAuftragText')) AS t (cName);
OPEN cTabellen;
FETCH NEXT FROM cTabellen INTO @cTabelle;
WHILE @@FETCH_STATUS = 0
BEGIN
    SET @cSpalten = STUFF((SELECT N', ' + QUOTENAME(name) FROM sys.columns
        WHERE object_id = OBJECT_ID(@cTabelle) AND is_identity = 0 AND is_computed = 0 AND name <> N'kAuftrag' FOR XML PATH('')), 1, 2, N'');
    SET @cSQL = N'INSERT INTO ' + @cTabelle + N' (kAuftrag, ' + @cSpalten + N') SELECT @kNeu, ' + @cSpalten + N' FROM ' + @cTabelle + N' WHERE kAuftrag = @k;';
    EXEC sp_executesql @cSQL, N'@k int, @kNeu int', @k = @kAngebot, @kNeu = @kNeu;
    FETCH NEXT FROM cTabellen INTO @cTabelle;
END
CLOSE cTabellen;
CREATE TABLE #tPosition (kAlt int, kNeu int);
SET @cSpalten = STUFF((SELECT N', ' + QUOTENAME(name) FROM sys.columns
    WHERE object_id = OBJECT_ID(N'Verkauf.tAuftragPosition') AND is_identity = 0 AND is_computed = 0 AND name <> N'kAuftrag' FOR XML PATH('')), 1, 2, N'');
SET @cSQL = N'MERGE Verkauf.tAuftragPosition USING (SELECT kAuftragPosition AS kAlt, ' + @cSpalten + N' FROM Verkauf.tAuftragPosition WHERE kAuftrag = @k) AS p ON 1 = 0 '
    + N'WHEN NOT MATCHED THEN INSERT (kAuftrag, ' + @cSpalten + N') VALUES (@kNeu, p.' + REPLACE(@cSpalten, N', ', N', p.') + N') OUTPUT p.kAlt, INSERTED.kAuftragPosition INTO #tPosition;';
EXEC sp_executesql @cSQL, N'@k int, @kNeu int', @k = @kAngebot, @kNeu = @kNeu;
UPDATE p SET kAuftragStueckliste = m.kNeu FROM Verkauf.tAuftragPosition p JOIN #tPosition m ON m.kAlt = p.kAuftragStueckliste WHERE p.kAuftrag = @kNeu;
COMMIT;
SELECT @kNeu;", new pelriTix("@kAngebot", angebotKey.kAuftrag), new pelriTix("@nAuftrag", (int)neuerTyp),
                new pelriTix("@cAuftragsNr", cAuftragsNr ?? ""), new pelriTix("@nHeute", heute ? 1 : 0));
            if (string.IsNullOrEmpty(cNeu))
            {
                return null;
            }

            var auftragKey = new VerkaufAuftragKey(int.Parse(cNeu, CultureInfo.InvariantCulture));
            cyteVo.cyteVo.NotifyReceiver(new DispatchableAuftrag(auftragKey.kAuftrag), 1, cyteVo.NotifyArguments.Insert);
            return auftragKey;
        }
    }
}
