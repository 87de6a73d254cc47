/*
 * Loads all groups and all group-Merkmal pairs in two queries and joins them in memory into
 * MerkmalGruppe objects inside a change-tracking list. The list's SyncToDatabase deletes removed
 * groups that were stored and writes every group whose HasChanged is true. Groups from NeueGruppe
 * are therefore stored when they are added to that list and synced.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace prireTec.classes.Models.MerkmalGruppen
{
    /// <summary>
    /// Liest die Merkmalgruppen aus tMerkmalGruppe mit ihren Merkmalen (tMerkmalGruppeMerkmal); die Liste schreibt, was
    /// sich geändert hat.
    /// </summary>
    public sealed class MerkmalGruppenRepository : IMerkmalGruppenRepository
    {
        public SimpleDeltaBindingList<IMerkmalGruppeModel> GetMerkmalGruppen()
        {
            var lGruppen = new cylatroObjectList<cylatroMerkmalGruppe>();
            lGruppen.fillListFromDB("SELECT * FROM dbo.tMerkmalGruppe ORDER BY cName, kMerkmalGruppe", true);
            // A lookup returns an empty sequence for a key with no rows, so a group without
            // Merkmale gets an empty set rather than failing.
            ILookup<int, int> lMerkmale = DB.getDataRows("SELECT kMerkmalGruppe, kMerkmal FROM dbo.tMerkmalGruppeMerkmal").Rows.Cast<DataRow>()
                .ToLookup(r => Convert.ToInt32(r["kMerkmalGruppe"]), r => Convert.ToInt32(r["kMerkmal"]));
            return new MerkmalGruppeList(lGruppen.Select(g => (IMerkmalGruppeModel)new MerkmalGruppe(g, lMerkmale[g.kMerkmalGruppe])).ToList());
        }

        public IMerkmalGruppeModel NeueGruppe(string cName) => new MerkmalGruppe(new cylatroMerkmalGruppe { cName = cName ?? "" }, Enumerable.Empty<int>());

        public IList<KeyValuePair<int, string>> GetMerkmale() =>
            DB.getDataRows("SELECT kMerkmal, cName FROM dbo.tMerkmal ORDER BY nSort, kMerkmal").Rows.Cast<DataRow>()
                .Select(r => new KeyValuePair<int, string>(Convert.ToInt32(r["kMerkmal"]), Convert.ToString(r["cName"]))).ToList();

        /// <summary>Die Gruppen; <see cref="SyncToDatabase"/> löscht die entfernten und schreibt die geänderten.</summary>
        private sealed class MerkmalGruppeList : SimpleDeltaBindingList<IMerkmalGruppeModel>
        {
            public MerkmalGruppeList(IList<IMerkmalGruppeModel> lGruppen)
                : base(lGruppen)
            {
            }

            public override void SyncToDatabase()
            {
                // Removed groups with no positive key were never stored, so there is nothing to
                // delete for them.
                foreach (MerkmalGruppe oGruppe in lDeletedItems.OfType<MerkmalGruppe>().Where(g => g.Pk > 0))
                {
                    oGruppe.Loeschen();
                }

                // Covers both edited and newly added groups, since new ones start as changed.
                foreach (MerkmalGruppe oGruppe in this.OfType<MerkmalGruppe>().Where(g => g.HasChanged))
                {
                    oGruppe.Speichern();
                }

                // Both lists are emptied because the loops above have written those groups, so the
                // base call finds no added or modified items left.
                lAddedItems.Clear();
                lModifiedItems.Clear();
                base.SyncToDatabase();
            }
        }
    }
}
