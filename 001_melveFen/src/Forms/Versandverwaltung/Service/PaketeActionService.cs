using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using CYLATRO.Wawi.License.Core.Contracts.Exceptions;
using melveFen.Classes.CylatroShippingService;
using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Versand.VersanddatenUebersicht;
using melveFen.Models.MVCModels.Versand;
using prireTec.classes.Models.Shipping.Configuration.Exception;
using prireTec.classes.Models.Versand;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versandverwaltung.Service;

/// <summary>
/// The shipping window's package actions (in no file of the first commit; written from the window's calls and the
/// texts its resources give this class): cancelling a package's label at the carrier and showing a package's shipping
/// messages, as the sales window's <c>VersandActionService</c> does for its packages. Not written: opening a package
/// online (no file names where a package's tracking address is kept) and exporting one package's shipping data (no
/// file says which export it runs).
/// </summary>
public class PaketeActionService : ServiceBase
{
    public PaketeActionService(ILoggingFacade logger, IDialogMessageFacade dialogMessage)
        : base(logger, dialogMessage)
    {
        ServiceName = "PaketeActionService";
    }

    /// <summary>
    /// Cancels the package's label through the connector of its shipping method's interface (the shipping cloud or
    /// Amazon's labels) and shows the carrier's answer; a package of any other interface has no label to cancel.
    /// </summary>
    public void PaketStornieren(int kVersand)
    {
        LogDebug(nameof(PaketStornieren));
        var versand = new cylatroVersand();
        versand.fillFromDB(kVersand);
        try
        {
            DeleteShipmentResponse antwort;
            switch (versand.VersandSchnittstelle)
            {
                case cylatroVersandartBase.VersandSchnittstelle.JTLSHIPPING:
                    antwort = new CylatroShippingConnector().DeleteLabel(versand);
                    break;
                case cylatroVersandartBase.VersandSchnittstelle.VERSAND_ONLINE_BY_AMAZON:
                    antwort = new AmazonSfpConnector().DeleteLabel(versand);
                    break;
                default:
                    return;
            }

            if (antwort.Messages.Any())
            {
                DialogMessage.Show(string.Join(Environment.NewLine, antwort.Messages));
            }
        }
        catch (AggregateException ex)
        {
            DialogMessage.ShowError(string.Join(Environment.NewLine, ex.InnerExceptions.Select(a => a.Message)));
        }
        catch (LicenseExceptionBase ex)
        {
            DialogMessage.ShowError(string.Join(Environment.NewLine, ex.GetMessageForGUI()));
        }
        catch (ShipperAccountNotFoundException ex)
        {
            DialogMessage.ShowError(ex.Title, string.Join(Environment.NewLine, ex.Description));
        }
    }

    /// <summary>Shows the package's shipping messages (Shipping.tShippingMessage), oldest first.</summary>
    public void MeldungenAnzeigen(int kVersand)
    {
        LogDebug(nameof(MeldungenAnzeigen));
        var meldungen = new List<IVersandmeldungenViewModel>(new VersandmeldungenRepository()
            .GetByKVersand(kVersand).Select(model => new VersandmeldungenViewModel(model)));

        using (var form = new VersandmeldungenForm())
        {
            form.DataSource = meldungen;
            form.VersandKey = new VersandKey(kVersand);
            form.ShowDialog();
        }
    }
}
