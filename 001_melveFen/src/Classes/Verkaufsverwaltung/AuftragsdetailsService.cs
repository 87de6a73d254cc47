using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Auftragssplit;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Verkaufsverwaltung
{
    /// <summary>
    /// The orders of the sales core. A split goes through the program's order split (<see cref="cylatroOrderSplit" />):
    /// what is delivered stays, what is open goes into a copy of the order. The order's shipping positions (type 2, as the
    /// order import writes them) stay with it; with <see cref="AuftragssplitOptionen.CreateVersandArtikel" /> the new order
    /// gets a copy of them.
    /// </summary>
    public class AuftragsdetailsService : IAuftragsdetailsService
    {
        private const string SplitTitel = "Auftrag splitten";

        private const int VersandPosTyp = 2;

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
    }
}
