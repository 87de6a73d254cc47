/*
 * Creates a new tFirma entry in the pre-update phase and assigns it per Standort, per Mandant and
 * in LBS, but only when one of three check queries reports something due. Run opens one batch
 * connection and checks whether the task is due. It then gets a key through spGetAndUpdatePK,
 * inserts the company with that key and runs three assignment statements with it. Progress moves
 * in steps of 20 and reaches 100 at the end whenever no step throws.
 */
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;

using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using System;
using prireTec.classes.solsaTec;
using prireTec;
using System.Data.SqlClient;

namespace melveFen.Classes.Update.Tasks.VordemUpdate
{
    internal class CreateDummyFirma : IPreVersionedUpdateTask
    {
        public int Sort => 1;

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework, IntPtr owner)
        {
            updateProgress.SetProgress(0, null, 100);
            // All queries below run on the one batch connection opened here. The FirmaKey made in
            // step 29 is passed unchanged to each later statement.
            using (DatabaseConnection database = new DatabaseConnection(DB.ConnectionFactory(), true))
            using (IDatabaseConnection adoDatabase = database.BeginBatch())
            {
                adoDatabase.Open();
                bool faellig = FaelligkeitPruefen(adoDatabase);
                if (faellig)
                {
                    updateProgress.SetProgress(20, null, 100);
                    var neueFirma = InitialisiereFirma(adoDatabase);
                    // The three assignments run only when IsNullOrNew is false. InitialisiereFirma
                    // returns a parameterless FirmaKey when no key could be allocated, and in that
                    // case nothing is assigned.
                    if (!neueFirma.IsNullOrNew())
                    {
                        updateProgress.SetProgress(40, null, 100);
                        SetzeFirmaProStandort(adoDatabase, neueFirma);
                        updateProgress.SetProgress(60, null, 100);
                        SetzeFirmaProMandant(adoDatabase, neueFirma);
                        updateProgress.SetProgress(80, null, 100);
                        SetzeFirmaInLBS(adoDatabase, neueFirma);
                    }
                }
            }
            // This is also reached when nothing is due, so progress then jumps straight from 0 to
            // 100.
            updateProgress.SetProgress(100, null, 100);
        }

        /// <summary>
        /// The task is due when any of the three counts is above 0. Because || short-circuits, the
        /// Mandant and LBS queries run only while the earlier counts are 0.
        /// </summary>
        private bool FaelligkeitPruefen(IDatabaseConnection sqlDatabase)
        {
            return sqlDatabase.ExecuteScalar<int>(DatabaseUpdateMessages.VordemCreateDummyFirma_Faelligkeit_Pruefen_Standort_Query) > 0 ||
                   sqlDatabase.ExecuteScalar<int>(DatabaseUpdateMessages.VordemCreateDummyFirma_Faelligkeit_Pruefen_Mandant_Query) > 0 ||
                   sqlDatabase.ExecuteScalar<int>(DatabaseUpdateMessages.VordemCreateDummyFirma_Faelligkeit_Pruefen_LBS_Query) > 0;
        }

        private FirmaKey InitialisiereFirma(IDatabaseConnection sqlDatabase)
        {
            int? pkFirma = null;
            // The key for table tFirma comes back through the ref argument. If the procedure
            // leaves it null, no row is inserted.
            StoredProcedures.spGetAndUpdatePK("tFirma", ref pkFirma, sqlDatabase);
            if (!pkFirma.HasValue)
            {
                return new FirmaKey();
            }

            // Inserts the company row, using the allocated key as parameter kFirma.
            sqlDatabase.ExecuteNonQuery(DatabaseUpdateMessages.VordemCreateDummyFirma_InitialisiereFirma_Query, new
            {
                kFirma = pkFirma
            });

            return new FirmaKey(pkFirma.Value);
        }

        /// <summary>
        /// Each of the three assignment methods runs one statement, with the new company's kFirma
        /// as its only parameter.
        /// </summary>
        private void SetzeFirmaProStandort(IDatabaseConnection sqlDatabase, FirmaKey neueFirma)
        {
            sqlDatabase.ExecuteNonQuery(DatabaseUpdateMessages.VordemCreateDummyFirma_Setze_Firma_Pro_Standort_Query, new { kFirma = neueFirma.kFirma });
        }

        private void SetzeFirmaProMandant(IDatabaseConnection sqlDatabase, FirmaKey neueFirma)
        {
            sqlDatabase.ExecuteNonQuery(DatabaseUpdateMessages.VordemCreateDummyFirma_Setze_Firma_Pro_Mandant_Query, new { kFirma = neueFirma.kFirma });
        }

        private void SetzeFirmaInLBS(IDatabaseConnection sqlDatabase, FirmaKey neueFirma)
        {
            sqlDatabase.ExecuteNonQuery(DatabaseUpdateMessages.VordemCreateDummyFirma_Setze_Firma_LBS_Query, new { kFirma = neueFirma.kFirma });
        }

        public Version StartVersion => new Version(1, 6, 0, 0);
    }
}
