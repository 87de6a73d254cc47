/*
 * Turns an article's parts lists into XML fragments and saves them in one SQL batch. The batch
 * first stages the rows in a session temp table. It then inserts them into
 * dbo.tConnectorStuecklisteTemp with key 0 and the given child article. Last, it copies a
 * parts-list key already recorded there for the same parent id onto the new rows.
 */
using prireTec;
using prireTec.classes.ConnectorClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Data.SqlClient;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    internal static class ConnectorStücklistenSaver
    {
        public static void SaveStücklistenKinderTemp(
      int kArtikel,
      IEnumerable<ProductPartsList> partsLists)
        {
            // Each parts list becomes one element holding its parent endpoint id and its quantity.
            List<XElement> source = new List<XElement>();
            foreach (ProductPartsList partsList in partsLists)
                source.Add(new XElement((XName)"ConnectorStueckliste", (object)new XElement((XName)"VaterID", (object)((ProductPartsListBase)partsList).Id.EndpointId), (object)new XElement((XName)"Quantity", (object)((ProductPartsListBase)partsList).Quantity)));
            // Each temp table is dropped before it is created, so that running the batch again on
            // the same connection works. New rows start with kStueckliste 0. The update then gives
            // them a key only where some row for the same VaterID already has a key above 0. For
            // example, if parent "A" already has key 12, the new "A" row gets 12, while a parent
            // with no keyed row keeps 0.
            SqlCommand sqlCommand = new SqlCommand("\r\nIF(OBJECT_ID('tempdb..#ConnectorStueckliste') IS NOT NULL)\r\nBEGIN\r\n\tDROP TABLE #ConnectorStueckliste;\r\nEND;\r\nCREATE TABLE #ConnectorStueckliste(VaterID NVARCHAR(500), Quantity DECIMAL);\r\n\r\nINSERT INTO #ConnectorStueckliste(VaterID, Quantity)\r\nSELECT  ConnectorStueckliste.ID.value('VaterID[1]', 'NVARCHAR(500)'),\r\n        ConnectorStueckliste.ID.value('Quantity[1]', 'DECIMAL')\r\nFROM @xConnectorStueckliste.nodes('ConnectorStueckliste') AS ConnectorStueckliste(ID);\r\n\r\nINSERT INTO dbo.tConnectorStuecklisteTemp(cVaterID, kStueckliste, kArtikelKind, fAnzahl)\r\nSELECT #ConnectorStueckliste.VaterID, 0, @kArtikel, #ConnectorStueckliste.Quantity\r\nFROM #ConnectorStueckliste;\r\n\r\nIF(OBJECT_ID('tempdb..#ConnectorStuecklistenMitKey') IS NOT NULL)\r\nBEGIN\r\n\tDROP TABLE #ConnectorStuecklistenMitKey;\r\nEND;\r\nCREATE TABLE #ConnectorStuecklistenMitKey(VaterID VARCHAR(500), kStueckliste INT);\r\n\r\nINSERT INTO #ConnectorStuecklistenMitKey(VaterID, kStueckliste)\r\nSELECT tConnectorStuecklisteTemp.cVaterID, tConnectorStuecklisteTemp.kStueckliste\r\nFROM dbo.tConnectorStuecklisteTemp\r\nWHERE tConnectorStuecklisteTemp.kStueckliste > 0\r\n\tAND tConnectorStuecklisteTemp.cVaterID IN (SELECT #ConnectorStueckliste.VaterID FROM #ConnectorStueckliste);\r\n\r\nUPDATE dbo.tConnectorStuecklisteTemp\r\n\tSET dbo.tConnectorStuecklisteTemp.kStueckliste = #ConnectorStuecklistenMitKey.kStueckliste\r\nFROM dbo.tConnectorStuecklisteTemp\r\nJOIN #ConnectorStuecklistenMitKey ON #ConnectorStuecklistenMitKey.VaterID = tConnectorStuecklisteTemp.cVaterID\r\n    AND (dbo.tConnectorStuecklisteTemp.kStueckliste IS NULL OR dbo.tConnectorStuecklisteTemp.kStueckliste = 0);");
            SqlParameter sqlParameter1 = new SqlParameter("@xConnectorStueckliste", SqlDbType.Xml, 0);
            SqlParameter sqlParameter2 = new SqlParameter("@kArtikel", SqlDbType.Int, 0);
            sqlParameter1.Direction = ParameterDirection.Input;
            // The elements are joined by newlines into a fragment with several top-level elements.
            // The batch's nodes('ConnectorStueckliste') call reads each of them as one row.
            sqlParameter1.Value = (object)string.Join(Environment.NewLine, source.Select<XElement, string>((Func<XElement, string>)(e => e.ToString())));
            sqlParameter2.Direction = ParameterDirection.Input;
            sqlParameter2.Value = (object)kArtikel;
            sqlCommand.Parameters.Add(sqlParameter1);
            sqlCommand.Parameters.Add(sqlParameter2);
            DB.executeNonQuery(sqlCommand);
        }
    }
}
