/*
 * Post-update task that lists article numbers needing attention and shows them in one notice. It
 * reads matching tArtikelnummer entries on a connection that is closed again before the message is
 * built. If nothing matches, it shows no message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JetBrains.Annotations;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    [UsedImplicitly]
    class VouchersMigration_1_5_49_0 : IPostVersionedUpdateTask
    {
        public Version StartVersion => new Version(1, 5, 49, 0);
        
        public int Sort => 0;
        
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            IList<string> keys;
            using (var dbConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                // Selects entries with kString 0 for at most 5000 articles. Each article's cArtNr
                // must start with "g" but not "gs", and its export number for kShop 0 must not
                // start with "g". For each kKey, the entry with the highest kArtikelnummer among
                // its nStandard = 1 rows is excluded.
                keys = dbConnection.FindAllWhere<ArtikelnummerEntity>(string.Format(@" kKey IN (SELECT TOP 5000 o.kArtikel FROM 
dbo.tArtikel a
INNER JOIN dbo.tArtikelExport o ON o.kArtikel = a.kArtikel AND o.kShop = 0 WHERE a.cArtNr LIKE 'g%' AND a.cArtNr NOT LIKE 'gs%' AND o.cArtNr NOT LIKE 'g%')
AND kArtikelnummer NOT IN (SELECT max(a.kArtikelnummer) FROM dbo.tArtikelnummer a WHERE a.nStandard = 1 GROUP BY a.kKey)
AND kString = {0} ", 0)).Select(entity => entity.Artikelnummer).ToList();
            }
            
            if(keys.IsEmpty()) return;
            
            var strBuilder = new StringBuilder();
            strBuilder.AppendLine("Folgende Artikel müssen angepasst oder entfernt werden:");
            foreach (var key in keys) {
                // For keys g1 and g2, the text after the header is "<br />g1", a newline, "<br
                // />g2", and a newline.
                strBuilder.AppendFormat("<br />{0}{1}", key, Environment.NewLine);
            }
            
            meldungsFramework.SetMessageWithStandardHtmlTemplate(
                "Update Gutscheincodes",
                "Update Gutscheincodes",
                strBuilder.ToString(),
                String.Empty);
        }
    }
}
