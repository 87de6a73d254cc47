using System;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.ControllerClasses;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versand.Auslieferung
{
    /// <summary>
    /// Liefert die Pickliste des Kontexts aus, über den Auslieferungsprozess (<see cref="cylatroDeliveryProcess.addPicklist" />):
    /// je Auftrag ein Lieferschein mit den Positionen, die auf der Pickliste stehen; ihr reservierter Bestand wird ausgebucht und
    /// die Picklistenpositionen ausgeliefert. Ein Fehler wird gemeldet.
    /// </summary>
    public static class AuslieferungPicklisteAusliefernController
    {
        public static void Run(AuslieferungAusliefernContext context)
        {
            if (!context.Positionen.Any())
            {
                return;
            }

            try
            {
                var prozess = new cylatroDeliveryProcess();
                prozess.addPicklist(context.Pickliste);
                prozess.deliver(cylatroDeliveryProcess.DeliveryType.Deliver);
            }
            catch (Exception ex)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(ex.Message);
            }
        }
    }
}
