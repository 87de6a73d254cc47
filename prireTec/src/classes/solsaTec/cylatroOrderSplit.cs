using System;
using System.Globalization;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Teilt einen Auftrag nach einer Teillieferung: was geliefert ist (tLieferscheinPos), bleibt im Auftrag; was offen ist, kommt
    /// in einen neuen Auftrag, eine Kopie des alten.
    /// </summary>
    public static class cylatroOrderSplit
    {
        /// <summary>
        /// Teilt den Auftrag und gibt den Schlüssel des neuen Auftrags zurück; 0, wenn nichts zu teilen ist (nichts geliefert oder
        /// nichts offen). <paramref name="bTeillieferung"/> geben alle Aufrufer als wahr mit; es ändert die Teilung nicht.
        /// </summary>
        public static int splitOrder(int kBestellung, bool bTeillieferung)
        {
            string cErgebnis = DB.getScalar(@"SET XACT_ABORT ON;
BEGIN TRANSACTION;
SELECT p.kBestellpos, ISNULL(l.fGeliefert, 0) AS fGeliefert, p.nAnzahl - ISNULL(l.fGeliefert, 0) AS fOffen
INTO #tOffen
FROM dbo.tBestellpos p
LEFT JOIN (SELECT kBestellPos, SUM(fAnzahl) AS fGeliefert FROM dbo.tLieferscheinPos GROUP BY kBestellPos) l ON l.kBestellPos = p.kBestellpos
WHERE p.tBestellung_kBestellung = @kBestellung;
IF NOT EXISTS (SELECT 1 FROM #tOffen WHERE fGeliefert > 0) OR NOT EXISTS (SELECT 1 FROM #tOffen WHERE fOffen > 0)
BEGIN
    COMMIT;
    SELECT 0;
    RETURN;
END
DECLARE @cSpalten nvarchar(max) = STUFF((SELECT N', ' + QUOTENAME(name) FROM sys.columns
    WHERE object_id = OBJECT_ID(N'dbo.tBestellung') AND is_identity = 0 AND is_computed = 0 FOR XML PATH('')), 1, 2, N'');
DECLARE @cSQL nvarchar(max) = N'INSERT INTO dbo.tBestellung (' + @cSpalten + N') SELECT ' + @cSpalten + N' FROM dbo.tBestellung WHERE kBestellung = @k; SET @kNeu = CAST(SCOPE_IDENTITY() AS int);';
DECLARE @kNeu int;
EXEC sp_executesql @cSQL, N'@k int, @kNeu int OUTPUT', @k = @kBestellung, @kNeu = @kNeu OUTPUT;
UPDATE dbo.tBestellpos SET tBestellung_kBestellung = @kNeu WHERE kBestellpos IN (SELECT kBestellpos FROM #tOffen WHERE fGeliefert = 0);
DECLARE @cPosSpalten nvarchar(max) = STUFF((SELECT N', ' + QUOTENAME(name) FROM sys.columns
    WHERE object_id = OBJECT_ID(N'dbo.tBestellpos') AND is_identity = 0 AND is_computed = 0
      AND name NOT IN (N'tBestellung_kBestellung', N'nAnzahl') FOR XML PATH('')), 1, 2, N'');
SET @cSQL = N'INSERT INTO dbo.tBestellpos (tBestellung_kBestellung, nAnzahl, ' + @cPosSpalten + N') SELECT @kNeu, o.fOffen, ' + @cPosSpalten +
    N' FROM dbo.tBestellpos p JOIN #tOffen o ON o.kBestellpos = p.kBestellpos WHERE o.fGeliefert > 0 AND o.fOffen > 0;';
EXEC sp_executesql @cSQL, N'@kNeu int', @kNeu = @kNeu;
UPDATE p SET nAnzahl = o.fGeliefert FROM dbo.tBestellpos p JOIN #tOffen o ON o.kBestellpos = p.kBestellpos WHERE o.fGeliefert > 0 AND o.fOffen > 0;
COMMIT;
SELECT @kNeu;", new pelriTix("@kBestellung", kBestellung));
            return string.IsNullOrEmpty(cErgebnis) ? 0 : Convert.ToInt32(cErgebnis, CultureInfo.CurrentCulture);
        }
    }
}
