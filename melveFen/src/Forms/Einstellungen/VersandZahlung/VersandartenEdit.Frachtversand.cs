/*
 * Part of the form for editing shipping methods: it opens the freight shipment configuration
 * dialog for the method being edited and keeps the result in the form's _freightShipmentConfig
 * field. It also holds two display texts, a name-and-code pattern and a set of control states.
 */
using System.Text.RegularExpressions;
using talteNor.classes;
using talteNor.cylatroForm;
using melveFen.Controls.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using melveFen.Helper;
using global::CYLATRO.Data.Contracts.Keys;
using global::CYLATRO.Shared.Patterns.Maybe;
using global::CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using global::CYLATRO.Wawi.Delivery.Core.FreightShipment.Models;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.VersandZahlung;

/// <summary>
/// Template zum Bearbeiten von Versandarten
/// </summary>
public partial class VersandartenEdit : cylatroForm
{
    /// <summary>
    /// Both display texts are read from the resources once per process, when the class is first
    /// used.
    /// </summary>
    private static readonly string EigenerCarrierCode = VersandklassenResources.VersandartenEdit_EigenerCarrierCode__Eigener_CarrierCode_;
    private static readonly string KeinCarrierCode = VersandklassenResources.VersandartenEdit_KeinCarrierCode__Kein_CarrierCode_;
    /// <summary>
    /// Splits "Name (Code)" into name and code; the greedy first group makes the last parenthesised
    /// part become the code.
    /// </summary>
    private static readonly Regex VersandartRegex = new("(.+) \\((.+?)\\)$", RegexOptions.Compiled);

    #region Event-Handling
    private async void btConfigureFreightShipment_Click(object sender, EventArgs e)
    {
        // An empty key is passed on as an empty May, not as a May holding an empty key.
        var versandartKey = new VersandartKey(((cylatroVersandartBase)oVersandart).kVersandArt);
        var maybeVersandartKey = versandartKey.IsEmpty()
            ? default(May<VersandartKey>)
            : new May<VersandartKey>(versandartKey);
        // ConfigureAwait(true) resumes on the captured context, so the field below is set back on
        // the form's thread.
        var (open, config) = await _freightShipmentUiService
            .OpenFreightShipmentConfigDialogAsync(_freightShipmentConfig,
                maybeVersandartKey).ConfigureAwait(true);
        // A cancelled dialog keeps the previous config.
        if (open)
        {
            _freightShipmentConfig = config;
        }
    }
    #endregion Event-Handling

    #region Enums

    /// <summary>
    /// None is 0, so it is the default value of this enum.
    /// </summary>
    private enum ControlState
    {
        None = 0,
        ImportExport,
        SelectVersanddienstleister,
        ShippingCloud
    }

    #endregion Enums
}
