/*
 * Runs a modal delivery dialog on top of a cylatroDeliveryProcess. Orders given through Auftraege
 * are added to the process, and the form is filled from the process's LieferscheinController. The
 * constructor wires the form's actions. Choosing an order shows its positions. Editing a
 * position's stock runs a sub-controller and then refreshes the list. Selecting positions bolds
 * the orders that hold those articles. Run shows the form and turns the dialog result into a
 * delivery type, so Auftraege is set first to give the dialog its orders.
 */
using melveFen.Forms.Versand.Auslieferungsprozess;
using prireTec.classes.solsaTec;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.ControllerClasses.DbObjectController
{
    public class AuslieferungsprozessController
    {
        private readonly cylatroDeliveryProcess deliveryProcess;
        private readonly AuslieferungsprozessForm form;

        private AuslieferungsprozessEditPositionLagerController positionLagerEditController;
        private AuslieferungsprozessEditPositionKomponentenController positionKomponentenEditController;

        public AuslieferungsprozessController()
        {
            deliveryProcess = new cylatroDeliveryProcess();
            form = new AuslieferungsprozessForm();
            form.ActionAuftragGewaehlt.Run += (c, e) =>
            {
                form.Positionen = e.SelectedItem.Positionen;
                form.refreshPositionen();
            };

            // Positions are refreshed after the sub-controller's Run returns, so its changes show
            // in the list.
            form.ActionOpenPositionLagerEdit.Run += (c, e) =>
            {
                positionLagerEditController = new AuslieferungsprozessEditPositionLagerController();
                positionLagerEditController.Position = e.SelectedItem;
                positionLagerEditController.Run();

                form.refreshPositionen();
            };
            form.ActionOpenPositionKomponentenEdit.Run += (c, e) =>
            {
                positionKomponentenEditController = new AuslieferungsprozessEditPositionKomponentenController();
            };

            form.ActionSelectedPositionsIndexChanged.Run += (c, e) =>
            {
                // Bolds every order whose positions match, through containsArtikel, the kArtikel
                // values of the selected positions.
                form.knotenFettdrucken(from oAuftrag in form.Auftraege
                                       where oAuftrag.Auftrag.Positionen.containsArtikel(e.SelectedItems.Select(oPos => oPos.kArtikel))
                                       select oAuftrag);
            };
        }

        public List<cylatroBestellung> Auftraege
        {
            get
            {
                // Reads the orders back from the form's entries, not from deliveryProcess.
                return (from c in form.Auftraege select c.Auftrag).ToList();
            }

            set
            {
                // The orders are copied into a new cylatroBestellungList before being added to the
                // process.
                deliveryProcess.addOrderRange(new cylatroBestellungList((from c in value select c).ToList()));
                form.Auftraege = deliveryProcess.LieferscheinController.ToList();
            }
        }

        public void Run()
        {
            // OK delivers, Cancel closes and Yes makes a pick list. Any other result triggers no
            // delivery call.
            switch (form.ShowDialog())
            {
                case DialogResult.OK: deliveryProcess.deliver(cylatroDeliveryProcess.DeliveryType.Deliver);
                    break;
                case DialogResult.Cancel: deliveryProcess.deliver(cylatroDeliveryProcess.DeliveryType.Close);
                    break;
                case DialogResult.Yes: deliveryProcess.deliver(cylatroDeliveryProcess.DeliveryType.PickList);
                    break;
            }
           
        }
    }
}
