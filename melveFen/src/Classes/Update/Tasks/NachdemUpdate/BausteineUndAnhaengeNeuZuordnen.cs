/*
 * Links building blocks and binary attachments to template-set type nodes by inserting rows into
 * adm.tVorlageVorlagensettypVorlage. Run reads both lists from a VorlagenverwaltungDataSource and
 * skips items whose set type id is in Vorlagensettyp.VorlagensetBelegeId. Each remaining item is
 * linked to the parent of its own set type node, or to Vorlagensettyp.Root when there is no
 * parent. The two loops differ only in the source list and in the cType value they write.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagensets;
using melveFen.Classes.Update.Interface;
using CYLATRO.Database;
using prireTec;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class BausteineUndAnhaengeNeuZuordnen : IPostVersionedUpdateTask
    {
        #region Public Properties

        /// <inheritdoc />
        public int Sort => 1;

        /// <inheritdoc />
        public Version StartVersion => new Version(1, 4, 21 ,0);

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The data source lives until Run returns because of the using declaration. The inserts go
        /// through DbConnectionManager.Current, not through the data source's own connection.
        /// </summary>
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            using VorlagenverwaltungDataSource daten = new VorlagenverwaltungDataSource(new DatabaseConnection(DB.ConnectionFactory(), true));

            // When VorlageBaustein is not an IVorlageMetadata, the id falls back to 0. Such an
            // item is kept unless 0 is in VorlagensetBelegeId.
            foreach (var item in daten.Bausteine.Where(item => !Vorlagensettyp.VorlagensetBelegeId.Contains((item.VorlageBaustein as IVorlageMetadata)?.VorlagensettypId ?? 0)))
            {
                // For example, an item under a node whose parent has Id 5 gets NodeId 5. A missing
                // metadata, set type or parent gives Root's Id.
                Vorlagensettyp settypNode = (item.VorlageBaustein as IVorlageMetadata)?.Vorlagensettyp?.Parent ?? Vorlagensettyp.Root;

                // An item is inserted only when its metadata exists and has a non-null Id. The `is
                // { }` pattern is a non-null test.
                if (item?.VorlageBaustein != null && (item.VorlageBaustein as IVorlageMetadata)?.Id is { })
                {
                    // Each row gets a new Guid key, and dErstellt and dGeaendert take their column
                    // defaults. No existing link is looked up first, so every run inserts a new
                    // row per item.
                    DbConnectionManager.Current.GetDbConnection().ExecuteNonQuery("INSERT INTO adm.tVorlageVorlagensettypVorlage (kVorlage, cType, kVorlagensettyp, kVorlagensetVorlage, dErstellt, dGeaendert) VALUES(@InsertKey, 'Baustein', @NodeId, @VorlageId, DEFAULT, DEFAULT);",
                        new SqlParameter
                        {
                            ParameterName = "InsertKey",
                            Value = Guid.NewGuid(),
                            DbType = DbType.Guid
                        },
                        new SqlParameter
                        {
                            ParameterName = "NodeId",
                            Value = settypNode.Id,
                            DbType = DbType.Int32
                        },
                        new SqlParameter
                        {
                            ParameterName = "VorlageId",
                            Value = (item.VorlageBaustein as IVorlageMetadata)?.Id,
                            DbType = DbType.Int32
                        });
                }
            }

            // Binary templates use the same set-type filter and the same 0 fallback as the
            // building blocks above.
            foreach (var item in daten.VorlagenBinaer.Where(item => !Vorlagensettyp.VorlagensetBelegeId.Contains((item.VorlageBinaer as IVorlageMetadata)?.VorlagensettypId ?? 0)))
            {
                // The node is chosen by the same rule as for building blocks: the parent node,
                // else Root.
                Vorlagensettyp settypNode = (item.VorlageBinaer as IVorlageMetadata)?.Vorlagensettyp?.Parent ?? Vorlagensettyp.Root;

                if (item?.VorlageBinaer != null && (item.VorlageBinaer as IVorlageMetadata)?.Id is { })
                {
                    // Attachments are written with the type 'Binaer', so a reader tells them apart
                    // from building blocks by that column.
                    DbConnectionManager.Current.GetDbConnection().ExecuteNonQuery("INSERT INTO adm.tVorlageVorlagensettypVorlage (kVorlage, cType, kVorlagensettyp, kVorlagensetVorlage, dErstellt, dGeaendert) VALUES(@InsertKey, 'Binaer', @NodeId, @VorlageId, DEFAULT, DEFAULT);",
                        new SqlParameter
                        {
                            ParameterName = "InsertKey",
                            Value = Guid.NewGuid(),
                            DbType = DbType.Guid
                        },
                        new SqlParameter
                        {
                            ParameterName = "NodeId",
                            Value = settypNode.Id,
                            DbType = DbType.Int32
                        },
                        new SqlParameter
                        {
                            ParameterName = "VorlageId",
                            Value = (item.VorlageBinaer as IVorlageMetadata)?.Id,
                            DbType = DbType.Int32
                        });
                }

            }
        }

        #endregion
    }
}
