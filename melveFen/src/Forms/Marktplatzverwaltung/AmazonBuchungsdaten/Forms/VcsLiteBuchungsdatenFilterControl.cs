using System.ComponentModel;
using melveFen.Forms.Marktplatzverwaltung.Resources;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Forms
{
    /// <summary>
    /// The VCS Lite bookings list's filter bar: the VCS bookings list's (the same criteria), with its own search box text.
    /// </summary>
    [ToolboxItem(false)]
    public class VcsLiteBuchungsdatenFilterControl : VcsBuchungsdatenFilterControl
    {
        public override void InitializeLocalizations()
        {
            Suchbox.CueText = MarktplatzAmazonResources.AmazonVcsLiteBuchungsdaten_SearchTextBox_Bestellnummer_Belegnummer;
        }
    }
}
