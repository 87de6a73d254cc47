using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Classes.Retouren.Business;
using prireTec;
using prireTec.classes.Models.Retouren.ValueObjects;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Retouren.Repository
{
    /// <summary>
    /// Data access for returns: their predefined statuses and the return reasons an article can be returned for.
    /// </summary>
    public class RetoureRepository
    {
        /// <summary>The statuses the database ships with under fixed keys: 1 Angemeldet, 2 Eingetroffen.</summary>
        public PreDefinedStates PreDefinedStates => new PreDefinedStates(GetStatus(1), GetStatus(2));

        private static RetoureStatus GetStatus(int kRMStatus)
        {
            cylatroRmstatus status = cylatroRmstatusList.FindAll().FirstOrDefault(s => s.kRMStatus == kRMStatus) ?? new cylatroRmstatus { kRMStatus = kRMStatus };
            return new RetoureStatus(new RetoureStatusId(kRMStatus), status.StandardBezeichnung);
        }

        /// <summary>
        /// The reasons, with their names in the standard language: a reason that is bound to categories (tRMGrundKategorie)
        /// only for an article in one of them.
        /// </summary>
        public IEnumerable<RueckgabeGrund> GetRueckgabeGruende(ArtikelId artikelId)
        {
            DataTable gruende = DB.getDataRows(@"SELECT tRMGrund.kRMGrund, ISNULL(tRMGrundSprache.cName, '') AS cName, tRMGrund.cFarbe, tRMGrund.nWmsSichtbar
                FROM tRMGrund
                JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1
                LEFT JOIN tRMGrundSprache ON tRMGrundSprache.kRMGrund = tRMGrund.kRMGrund AND tRMGrundSprache.kSprache = tSpracheUsed.kSprache
                WHERE NOT EXISTS (SELECT 1 FROM tRMGrundKategorie WHERE tRMGrundKategorie.kRMGrund = tRMGrund.kRMGrund)
                    OR EXISTS (SELECT 1 FROM tRMGrundKategorie JOIN tKategorieArtikel ON tKategorieArtikel.kKategorie = tRMGrundKategorie.kKategorie
                        WHERE tRMGrundKategorie.kRMGrund = tRMGrund.kRMGrund AND tKategorieArtikel.kArtikel = @kArtikel)
                ORDER BY tRMGrund.kRMGrund", new pelriTix("@kArtikel", artikelId.kArtikel));
            return gruende.Rows.Cast<DataRow>()
                .Select(grund => new RueckgabeGrund(RueckgabeGrundId.Create(System.Convert.ToInt32(grund["kRMGrund"])), grund["cName"].ToString(),
                    grund["cFarbe"].ToString(), System.Convert.ToInt32(grund["nWmsSichtbar"]) == 1))
                .ToList();
        }
    }
}
