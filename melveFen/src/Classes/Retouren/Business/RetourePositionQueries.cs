/*
 * Loads delivery note positions for return positions and offers filters over the loaded list.
 * QueryLieferscheinPositionen collects the referenced delivery note position ids and loads those
 * positions plus their bill-of-materials parent positions through one SQL query. It then widens
 * the set to every position of each distinct delivery note and wraps one position per order
 * position as RetoureLieferscheinPosition. The other public methods narrow that result: to the
 * components of a bill of materials, to the return positions matching a delivery note position, or
 * to the distinct orders involved.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Retouren.Business {
    public class RetourePositionQueries {
        public IEnumerable<IRetoureLieferscheinPosition> QueryLieferscheinPositionen(IEnumerable<IRetourePosition> positionen) {
            IEnumerable<cylatroLieferscheinpos> deliveryOrderPositions = null;

            if (positionen != null) {
                // Return positions without a delivery note position key are skipped; if none
                // remain, no query runs and the result is empty.
                List<int> idList = positionen.Where(x => x.LieferscheinPosId != CYLATRO.Data.Contracts.Keys.LieferscheinPosKey.Empty).Select(x => x.LieferscheinPosId.kLieferscheinPos).ToList<int>();
                if (idList.Any()) {
                    // Each loaded position is replaced by its whole delivery note, deduplicated by
                    // kLieferschein with ids of 0 or less dropped, so siblings of the requested
                    // positions are included too. Example: ids 5 and 6 both on note 12 give note
                    // 12 once and all of its positions.
                    deliveryOrderPositions = GetLieferscheinPositionenFromIds(idList)
                            .Select(x => x.Lieferschein)
                            .Where(x => x.kLieferschein > 0)
                            .GroupBy(x => x.kLieferschein).Select(x => x.First()).SelectMany(x => x.PositionenAlle)
                            .ToList();
                }
            }

            // A null input or an empty id list leaves the variable null, so it becomes an empty
            // sequence here.
            deliveryOrderPositions = deliveryOrderPositions ?? Enumerable.Empty<cylatroLieferscheinpos>();

            // Only one position is kept per kBestellPos; when the same order position appears more
            // than once, the first one wins.
            return deliveryOrderPositions
                .GroupBy(x => x.kBestellPos)
                .Select(x => x.First())
                .Select(x => new RetoureLieferscheinPosition(x))
                .ToList();
        }

        /// <summary>
        /// Returns positions that share stueckliste's BestellStuecklistenId and delivery note,
        /// excluding stueckliste's own order position. Because unlinked positions carry 0, passing
        /// such a position matches every other zero-id position on the same note.
        /// </summary>
        public IEnumerable<IRetoureLieferscheinPosition> GetLieferscheinPositionenForStuecklistenKomponenten(
            IEnumerable<IRetoureLieferscheinPosition> list,
            IRetoureLieferscheinPosition stueckliste) {
            return list
                .Where(p => p.BestellPositionsId != stueckliste.BestellPositionsId 
                            && p.BestellStuecklistenId == stueckliste.BestellStuecklistenId 
                            && p.LieferscheinId == stueckliste.LieferscheinId)
                .ToList();
        }

        /// <summary>
        /// Return positions are matched to the delivery note position by its kLieferscheinPos id.
        /// </summary>
        public IEnumerable<IRetourePosition> GetRetourenPositionenForLieferscheinPosition(IEnumerable<IRetourePosition> list, IRetoureLieferscheinPosition pos) {
            return list.Where(x => x.LieferscheinPosId.kLieferscheinPos == pos.LieferscheinPositionsId).ToList();
        }

        /// <summary>
        /// Deduplicates orders by Id and keeps the first; the result is lazy, unlike the other
        /// methods, which materialize with ToList.
        /// </summary>
        public IEnumerable<IRetoureAuftrag> GetAuftraegeForLieferscheinPositionen(IEnumerable<IRetoureLieferscheinPosition> list) {
            return list
                .Select(x => x.Auftrag)
                .GroupBy(x => x.Id)
                .Select(x => x.First());
        }

        IEnumerable<cylatroLieferscheinpos> GetLieferscheinPositionenFromIds(IEnumerable<int> ids) {
            // One named parameter is created per id with prefix "p", and the same names fill both
            // IN lists of the query.
            pelriTix[] parameters = DB.CreateAnonymousParameters("p", ids).ToArray();

            // The first SELECT returns the requested positions that belong to an order position;
            // the UNION adds the delivery note positions of parent order positions whose child
            // positions were requested, so a component id also pulls in its bill-of-materials
            // head. UNION also drops duplicate rows.
            return cylatroObjectList<cylatroLieferscheinpos>.CreateAndFill<cylatroLieferscheinposList>(
                $@"SELECT dbo.tLieferscheinPos.* 
                                      FROM dbo.tLieferscheinPos
                                      JOIN Verkauf.tAuftragPosition ON tAuftragPosition.kAuftragPosition = dbo.tLieferscheinPos.kBestellPos
                                      WHERE kLieferscheinPos in ({string.Join(",", parameters.Select(dbparam => dbparam.oParameter.ParameterName))})
                                      
                                      UNION 
                                      
                                      SELECT DISTINCT VaterLieferschein.* 
                                      FROM Verkauf.tAuftragPosition  AS Vater
                                      JOIN Verkauf.tAuftragPosition  AS Kind ON ISNULL(Kind.kAuftragStueckliste,0) = Vater.kAuftragPosition 
                                      JOIN dbo.tLieferscheinPos AS VaterLieferschein ON VaterLieferschein.kBestellPos = Vater.kAuftragPosition
                                      JOIN dbo.tLieferscheinPos AS KindLieferschein ON KindLieferschein.kBestellPos =  Kind.kAuftragPosition
                                      WHERE KindLieferschein.kLieferscheinPos in ({string.Join(",", parameters.Select(dbparam => dbparam.oParameter.ParameterName))})"
                , false, parameters);
        }
    }
}
