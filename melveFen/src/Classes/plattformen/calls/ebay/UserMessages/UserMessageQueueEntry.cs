namespace melveFen.Classes.plattformen.calls.ebay.UserMessages;

/// <summary>
/// Eine einzelne, von eBay erzeugte Nachricht, die 1:1 in die ebay_usermessagequeue-Tabelle gelangt.
/// </summary>
/// <param name="Id">eBay-Datensatzkennung (bigint).</param>
/// <param name="MessageType">Typ der Nachricht (nvarchar(255)).</param>
/// <param name="Message">Nachrichtentext ohne führende und nachfolgende Hochkommata (nvarchar(max)).</param>
/// <param name="Created">Erstellungszeitpunkt im Format yyyy-MM-dd HH:mm:ss oder ein leerer Text (nvarchar(255)).</param>
internal sealed record UserMessageQueueEntry(long Id, string MessageType, string Message, string Created);
