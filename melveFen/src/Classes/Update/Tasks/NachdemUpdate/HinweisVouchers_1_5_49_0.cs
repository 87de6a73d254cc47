/*
 * Post-update task that deals with voucher data left by payment provider module 46. If no
 * tPaymentProvider row with kModul 46 exists, it does nothing. Otherwise it may delete every
 * voucher code and show a notice, then removes the module 46 provider rows and changes
 * cVoucherCode to NVARCHAR(20) NULL, all on one batch.
 */
using System;
using CYLATRO.Database;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class HinweisVouchers_1_5_49_0 : IPostVersionedUpdateTask
    {
        public int Sort => 0;
        public Version StartVersion => new Version(1, 5, 49, 0);
        
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            using (var dbConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                using (var batch = dbConnection.BeginBatch())
                {
                    // The CASE EXISTS expression yields 1 when at least one module 46 row exists.
                    // Any other result returns before anything is deleted or altered.
                    if (batch.ExecuteScalar<int>("SELECT CAST(CASE WHEN EXISTS(SELECT 1 FROM dbo.tPaymentProvider WHERE kModul = 46) THEN 1 ELSE 0 END AS BIT)") != 1)
                    {
                        return;
                    }

                    // Within its key check, the script selects -1 if some non-empty voucher code
                    // occurs more than once, and 1 otherwise. Only a positive result deletes all
                    // codes and sets the notice.
                    if (batch.ExecuteScalar<int>("DECLARE @ClientGuid NVARCHAR(30); SELECT @ClientGuid = cValue FROM dbo.tConfig m WHERE m.kConfigApp = 1 AND m.kConfigGroup = 1 AND m.cName = 'oOptions.sPublicKey'; IF (@ClientGuid <> '{00000000-0000-0000-0000-000000000000}') BEGIN IF EXISTS( SELECT 1 FROM dbo.tVoucherCode v WHERE v.cVoucherCode <> '' AND ( SELECT COUNT(*) FROM dbo.tVoucherCode m WHERE m.cVoucherCode = v.cVoucherCode ) > 1) BEGIN SELECT -1 END ELSE BEGIN SELECT 1 END END") > 0)
                    {
                        batch.ExecuteNonQuery("DELETE FROM dbo.tVoucherCode");
                        meldungsFramework.SetMessageHtml(UpdateResources.Hinweis_Vouchers_Titel, UpdateResources.Hinweis_Vouchers);
                    }
                    
                    // Reached whenever module 46 was present, whether or not the codes were
                    // deleted.
                    batch.ExecuteNonQuery("DELETE FROM dbo.tPaymentProvider WHERE kModul = 46");
                    batch.ExecuteNonQuery("ALTER TABLE dbo.tVoucherCode ALTER COLUMN cVoucherCode NVARCHAR(20) NULL;");
                    
                    return;
                }
            }
        }
    }
}
