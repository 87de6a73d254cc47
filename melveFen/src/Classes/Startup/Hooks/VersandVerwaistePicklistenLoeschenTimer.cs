/*
 * Inside Run, reseeds the identity of tSessionId when picklists already use a kSessionId at or
 * above its current identity value, and ignores any error.
 */
using System;
using prireTec;

namespace melveFen.Classes.Startup.Hooks;

internal class VersandVerwaistePicklistenLoeschenTimer : IStartupHook
{
   public bool StartWithWorker => false;

   public int SortOrder => Int32.MaxValue;

   public Action Run()
   {
      try
      {
         // With a current identity of 40 and a highest kSessionId of 45, the reseed value is 46;
         // with no picklists, or a highest value of 0, nothing changes.
         const string sql = """
                            DECLARE @CurrentId INT;
                            SET @CurrentId = (SELECT IDENT_CURRENT('tSessionId'));
                            DECLARE @MaxSessionId INT;
                            SET @MaxSessionId = (SELECT ISNULL(MAX(ISNULL(kSessionId, 0)), 0) FROM dbo.tPickliste);
                            IF ((@MaxSessionId > 0) AND (@MaxSessionId >= @CurrentId))
                            BEGIN
                            	SET @MaxSessionId = @MaxSessionId + 1;
                            	DBCC CHECKIDENT ('tSessionId', RESEED, @MaxSessionId) WITH NO_INFOMSGS;
                            END
                            """;
         DB.executeNonQuery(sql);
      }
      catch
      {
         // ignore
      }

      return () =>
             { };
   }
}
