/*
 * Sends a saved order, bill or delivery note to the output controller in print mode with a given
 * template id. Each public method returns without doing anything for a null document, wraps the
 * document in its output element and passes it to the shared Print helper. The order and delivery
 * note elements are given the importer's database connection, so a Printer should be used only
 * while that connection is open.
 */
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.solsaTec;
using prireTec;
using CYLATRO.Ausgabe.Elemente;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Database;

namespace melveFen.Classes.Auftragsimport;

internal class Printer
{
    private readonly AuftragsimportRepository _repository;
    private readonly IDatabaseConnection _connection;

    public Printer(AuftragsimportRepository repository, IDatabaseConnection connection)
    {
        _repository = repository;
        _connection = connection;
    }

    public void PrintOrder(cylatroAuftrag? order, int formularId)
    {
        if (order is null)
        {
            return;
        }

        // Only the order's key kAuftrag is passed, together with the connection, not the order
        // object itself.
        IAusgabeElement outputElements = new AuftragAusgabeElement(order.kAuftrag, _connection);
        Print(outputElements, formularId);
    }

    public void PrintBill(cylatroRechnung? bill, int templateId)
    {
        if (bill is null)
        {
            return;
        }

        // Unlike the order and delivery note elements, the bill element gets the bill object
        // alone, without the connection.
        IAusgabeElement outputElements = new RechnungAusgabeElement(bill);
        Print(outputElements, templateId);
    }

    public void PrintDeliveryNote(cylatroLieferschein? deliveryNote, int templateId)
    {
        if (deliveryNote is null)
        {
            return;
        }

        IAusgabeElement outputElements = new LieferscheinAusgabeElement(deliveryNote, _connection);
        Print(outputElements, templateId);
    }

    private void Print(IAusgabeElement outputElements, int templateId)
    {
        // Every document is printed; only the template id differs between calls.
        AusgabeController.Instance.Execute(
            outputElements,
            new AusgabeEinstellungen(outputElements, prireTec.Attributes.AusgabeModus.Drucken, templateId)
        );
    }
}
