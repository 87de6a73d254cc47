/*
 * Form contract for the Amazon shipping configuration: a settable
 * AmazonShippingConfigurationControlViewModel data source and ShowDialog returning a DialogResult.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Amazon.ViewModel;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Amazon.View
{
    public interface IAmazonShippingConfigurationForm
    {
        AmazonShippingConfigurationControlViewModel DataSource { get; set; }

        DialogResult ShowDialog();
    }
}
