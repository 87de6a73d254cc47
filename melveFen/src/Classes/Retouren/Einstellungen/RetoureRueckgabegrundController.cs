/*
 * Reads the return reasons, the languages in use and every stored reason name from the database.
 * It groups the names by reason and language, then hands all three to the settings dialog, which
 * stays open until the user closes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using melveFen.Forms.Retouren;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Retouren.Einstellungen
{
    /// <summary>
    /// Opens the return reasons' settings (036 CYLATRO_RetourenGruendeEinstellungen) with the reasons of tRMGrund, the
    /// languages in use and the reasons' names in them (tRMGrundSprache).
    /// </summary>
    public static class RetoureRueckgabegrundController
    {
        public static void Run()
        {
            var lGruende = new cylatroObjectList<cylatroRmgrund>();
            lGruende.fillListFromDB("SELECT * FROM tRMGrund ORDER BY kRMGrund");
            var lSprachen = new cylatroObjectList<cylatroSpracheused>();
            // Rows with nStandard set come first (DESC), then the other languages by key.
            lSprachen.fillListFromDB("SELECT * FROM tSpracheUsed ORDER BY nStandard DESC, kSprache");
            var dNamen = new Dictionary<int, Dictionary<int, string>>();
            foreach (DataRow oName in DB.getDataRows("SELECT kRMGrund, kSprache, cName FROM tRMGrundSprache").Rows)
            {
                int kRMGrund = Convert.ToInt32(oName["kRMGrund"]);
                // Names are grouped as reason key, then language key, then name; a reason without
                // any name row gets no entry. A null cName becomes an empty string. For example,
                // rows (3, 1, "X") and (3, 2, NULL) give {3: {1: "X", 2: ""}}.
                if (!dNamen.TryGetValue(kRMGrund, out Dictionary<int, string> dSprachen))
                    dNamen[kRMGrund] = dSprachen = new Dictionary<int, string>();
                dSprachen[Convert.ToInt32(oName["kSprache"])] = oName["cName"] as string ?? string.Empty;
            }
            using (var form = new RueckgabeGruende(lGruende.lObject, lSprachen.lObject, dNamen))
            {
                form.ShowDialog();
            }
        }
    }
}
