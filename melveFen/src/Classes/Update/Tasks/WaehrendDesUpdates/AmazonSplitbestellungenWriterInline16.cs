/*
 * Marks an Amazon split-order writer setting as true, writes split-order keys for each active
 * user's matching Amazon orders, and then marks a split-order notices setting as true. Run opens
 * one batch connection for both setting updates and calls SplitbestellungenWriterStarten between
 * them. That method loops over active users and passes the rows from GetAmazonOrders, a per-user
 * SQL query, to AmazonBusinessService.WriteSplitbestellungKeys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Amazon.AmazonBusiness;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using CYLATRO.Database;

namespace melveFen.Classes.Update.Tasks.WaehrendDesUpdates;

public class AmazonSplitbestellungenWriterInline16 : IInlineUpdateTask
{
  public int Sort => 1;

  public Version Version => new Version(1, 6, 28, 0);

  public void Run()
  {
    // The batch connection is disposed when Run returns, which is after both updates and the
    // writer call.
    using var connection = DbConnectionManager.Current.GetDbConnection().GetBatch();
    // Sets nWert to the string 'true' on the row whose kEinstellungenConf equals the enum member's
    // integer value.
    connection.ExecuteNonQuery($@"
        UPDATE {cylatroModuleLoader.guiDB.settings_n_conf_sEK} 
        SET nWert = 'true' 
        WHERE kEinstellungenConf = {(int)EinstellungConfSection.Amazon_SplitbestellungenWriter}
      ");

    // The writer runs after the writer setting is switched on and before the notices setting, so
    // notices are only enabled once keys have been written.
    this.SplitbestellungenWriterStarten();

    // hinweise
    connection.ExecuteNonQuery($@"
        UPDATE {cylatroModuleLoader.guiDB.settings_n_conf_sEK} 
        SET nWert = 'true' 
        WHERE kEinstellungenConf = {(int)EinstellungConfSection.Amazon_SplitbestellungenHinweise}");
  }

  private void SplitbestellungenWriterStarten()
  {
    // Each active user is handled separately with its own service instance.
    foreach (var user in miroDexList.FindByAktiv(1))
    {
      var service = new AmazonBusinessService();

      // An empty order list is still passed on when a user has no matching orders.
      service.WriteSplitbestellungKeys(this.GetAmazonOrders(user.kUser));
    }
  }


  /// <summary>
  /// Builds the query as text, with kPFUser placed as the database name prefix, and maps each
  /// result row to an AmazonOrder. Orders are kept only if their note or comment contains
  /// SPLITBESTELLUNG followed later by MCFID and they were created inside the fixed time window.
  /// Positions are kept only if their unit and name are non-empty, the order is not flagged as
  /// dangerous goods, and the shop is one of the Amazon platforms. The attribute subquery keeps,
  /// for each order and listed attribute name, the row with the lowest kAuftragAttribut. For
  /// example, two cZahlweg rows with ids 7 and 9 yield only id 7.
  /// </summary>
  private List<AmazonOrder> GetAmazonOrders(int kPFUser)
  {
    var orders = new List<AmazonOrder>();
    // Placeholder {0} is the user id used as the database name prefix; {1} is a comma-separated
    // list of the Amazon platform ids, so an empty list would yield "IN ()" and invalid SQL.
    var cmd = string.Format(
      @"SELECT append.cValue AS AmazonOrderId,
              append2.cValue AS cFulfillmentType,
              [order].cIdentCode AS cOrderId,
              [order].Datum AS dGekauftAm,
              [order].kKunde,
              kunde.cMail AS cEMail,
              orderAttribute.cName AS cOrderAttributeName,
              orderAttribute.cValue AS cOrderAttributeValue,
              opos.kAuftragsPosition,
              opos.kAuftrag,
              opos.kArtikel,
              opos.cName,
              opos.fAnzahl,
              opos.fVkNetto,
              opos.fVk AS fVkBrutto,
              opos.cAnmerkung
         FROM {0}.dbo.tAuftragPosition as opos
   INNER JOIN {0}.dbo.tAuftrag as [order] on opos.kAuftrag = [order].kAuftrag
        RIGHT JOIN {0}.dbo.tAuftragAttribut as append on append.kAuftrag = [order].kAuftrag and append.cName = 'AmazonOrderId'
        RIGHT JOIN {0}.dbo.tAuftragAttribut as append2 on append2.kAuftrag = [order].kAuftrag and append2.cName = 'cFulfillmentType'
   INNER JOIN {0}.dbo.tKunde as kunde on kunde.kKunde = [order].kKunde
         LEFT JOIN {0}.dbo.tAuftragEckdaten AS orderdetails ON orderdetails.kAuftrag = [order].kAuftrag and orderdetails.cgefaehrlicheWare IS NOT NULL
        RIGHT JOIN (
              SELECT a.*
                   FROM {0}.dbo.tAuftragAttribut AS a 
              INNER JOIN (
                     SELECT kAuftrag, cName, MIN(kAuftragAttribut) AS kAuftragAttribut 
                           FROM {0}.dbo.tAuftragAttribut 
                          WHERE 
                          (cName ='MarketplaceId' or cName ='cFulfillmentType' or cName ='GiftWrapLevel' or cName='GiftMessageText' or cName='qFEgefahrgutcode' or cName='cSonderversandtext'
                          or cName='cZahlweg' or cName='maxderpp' or cName='mindestlaufzeit' or cName='qFEkindergerecht' or cName='evlattribut' or cName='fulfillment' or cName='qFEspedition'
                          or cName='echterartikelname' or cName='qFEstk' or cName='scanncode' or cName='dhl_beutel' or cName='evlchoice' or cName='degewotransportmittel' or cName='Verfahren_Kundenurlaubseingabe' 
                          or cName='Warenwertdeklaration' or cName='gesamtgewicht' or cName='Datuminfotext' or cName='Treuezeitraum')
                     GROUP BY kAuftrag, cName
              ) AS a2 ON a2.kAuftragAttribut = a.kAuftragAttribut
              ) as orderAttribute on orderAttribute.kAuftrag = [order].kAuftrag
        WHERE ([order].cHinweis like '%SPLITBESTELLUNG%MCFID%' or [order].cAnmerkung like '%SPLITBESTELLUNG%MCFID%')  AND [order].dErstellt > '2023-09-18 17:00:00.000' and [order].dErstellt < '2023-09-20 12:30:50.000' 
              AND opos.cEinheit != '' AND opos.cName !='' AND ISNULL(orderdetails.cgefaehrlicheWare, '') !='true' AND [order].kShop IN ({1})

        ORDER BY [order].kAuftrag DESC",
      kPFUser,
      string.Join(",", cylatroPlattform.AlleAmazonPlattformen.Select(x => (int)x)));

    // Rows come back newest order first, one row per position and attribute.
    orders.AddRange(DbConnectionManager.Current.GetDbConnection().Query<AmazonOrder>(cmd));

    // The list is new on each call and is empty when no rows match.
    return orders;
  }
}
