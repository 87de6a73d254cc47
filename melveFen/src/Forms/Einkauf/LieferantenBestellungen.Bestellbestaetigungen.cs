/*
 * Closes a held object when the form closes, and decides whether a supplier order qualifies: its
 * status must differ from a set value and its drop-shipping delivery note must be unsent.
 */
using talteNor.cylatroForm;
using prireTec.classes.solsaTec;
using System.ComponentModel;

namespace melveFen.Forms.Einkauf
{
    public partial class LieferantenBestellungen : cylatroForm
    {
        private void OnFormClosed(object sender, CancelEventArgs e)
        {
            ((CYLATRO.Infrastructure.Shared.ICloseAware)W6aH4WFUbuY).Close();
        }

        private bool erlaubtBestellbestätigungen(cylatroLieferantenbestellung a)
        {
            // Status comes from a new instance built from the order's key, not from the passed
            // object.
            return new cylatroLieferantenbestellung(a.kLieferantenBestellung).nStatus != MhTH4NJYmSF &&
                   a.DropShippingLieferschein.Versendet == false;
        }
    }
}
