/*
 * Deletes stored files attached to orders while Run executes, then returns a no-op action. A file
 * is removed when its order has an outbound reference, has nKomplettAusgeliefert above zero, and
 * has at least one Versand row on one of its delivery notes created more than seven days ago. A
 * shipment from eight days ago qualifies; one from six days ago does not.
 */
using System;
using prireTec;

namespace melveFen.Classes.Startup.Hooks;
public class DraderioBestelldokumenteLoeschen : IStartupHook
{
   public bool StartWithWorker => false;
   
   public Action Run()
   {
      // Errors caught by the T-SQL CATCH block are discarded without any result.
      DB.executeCommandSQL("""
                           BEGIN TRY
                           DELETE FROM dbo.tFile WHERE kFile IN (
                               SELECT FileRef.kFile FROM Verkauf.tAuftragFile as AuftragFile
                                   LEFT JOIN dbo.tFile as FileRef ON AuftragFile.kFile = FileRef.kFile
                                   JOIN FulfillmentNetwork.tOutboundRef AS Ref ON Ref.kBestellung = AuftragFile.kAuftrag
                                   JOIN Verkauf.tAuftrag AS Auftrag ON Auftrag.kAuftrag = Ref.kBestellung
                                   JOIN dbo.tLieferschein AS Lieferschein ON Lieferschein.kBestellung = Auftrag.kAuftrag
                                   JOIN dbo.tVersand AS Versand ON Versand.kLieferschein = Lieferschein.kLieferschein
                                   WHERE Auftrag.nKomplettAusgeliefert > 0
                                   AND Versand.dErstellt < DATEADD(day, -7, GETDATE())
                           )
                           END TRY
                           BEGIN CATCH
                           END CATCH
                           """);

      return () => { };
   }
   public int SortOrder => 120;
}
