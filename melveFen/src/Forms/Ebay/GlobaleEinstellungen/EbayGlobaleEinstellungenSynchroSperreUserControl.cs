using System;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.Resources;

namespace melveFen.Forms.Ebay.GlobaleEinstellungen
{
    /// <summary>
    /// The eBay sync lock: a button that asks to remove it (in no file; written from EbayGlobaleEinstellungenForm, which
    /// passes its click on, and the controller, which removes the lock), with the global settings page's texts.
    /// </summary>
    public class EbayGlobaleEinstellungenSynchroSperreUserControl : UserControl
    {
        private readonly Button btnSperreLoeschen = new Button { AutoSize = true };

        public EbayGlobaleEinstellungenSynchroSperreUserControl()
        {
            var gb = new GroupBox { Dock = DockStyle.Fill, Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_GroupBox_Synchronisationssperre };
            var flp = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            flp.Controls.Add(new Label { AutoSize = true, Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_Label_Sperre_Loeschen });
            btnSperreLoeschen.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_Button_Loeschen;
            flp.Controls.Add(btnSperreLoeschen);
            gb.Controls.Add(flp);
            Controls.Add(gb);
            btnSperreLoeschen.Click += (sender, e) => ButtonClick?.Invoke(this, e);
        }

        /// <summary>Raised when the removal of the sync lock is asked for.</summary>
        public event EventHandler ButtonClick;
    }
}
