/*
 * Presents one company VAT ID entry as an observable list row with three columns: country name,
 * VAT ID and a flag for also treating that country as a shipping country. Both setters check the
 * new value before writing it to the entity and raise a change notification only once a value is
 * actually stored. Rejected input shows a message through the message window service resolved from
 * the DI container and leaves the entity unchanged.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.Contracts.Windows;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Firmen.ViewModels;

/// <summary>
/// One row of the VAT ID list; reads and writes go straight through to the wrapped cylatroFirmaustidnr,
/// so edits change that entity itself.
/// </summary>
public class UstIdNummernListViewModel : ObservableObject
{
    public UstIdNummernListViewModel(cylatroFirmaustidnr nummer)
    {
        Firmaustidnr = nummer;
    }

    public cylatroFirmaustidnr Firmaustidnr { get; }

    [Display(ResourceType = typeof(FirmenEinstellungenResources), Name = "UStIdNr_ListView_Column_Name")]
    [ListViewColumn("Name")]
    public string Name => Firmaustidnr.Land.cName;

    [Display(ResourceType = typeof(FirmenEinstellungenResources), Name = "UStIdNr_ListView_Column_UmsatzsteuerIdentnummer")]
    [ListViewColumn("Umsatzsteuer-Identnummer", FillsFreeSpace = true)]
    public string Nummer
    {
        get => Firmaustidnr.cUStId;
        set
        {
            // An unchanged value returns early, so no-op edits raise no notification.
            if (Firmaustidnr.cUStId == value)
            {
                return;
            }

            // Null or empty input is refused with a message and the previous number is kept.
            if (string.IsNullOrEmpty(value))
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Die Eingabe darf nicht leer sein!", false);
                return;
            }

            Firmaustidnr.cUStId = value;
            RaisePropertyChanged(nameof(Nummer));
        }
    }

    [Display(ResourceType = typeof(FirmenEinstellungenResources), Name = "UStIdNr_ListView_Column_AuchVersandland")]
    [ListViewColumn("Auch Versandland")]
    public bool AuchAlsVersandlandBetrachten
    {
        get => Firmaustidnr.bAuchAlsVersandlandBetrachten;
        set
        {
            if (Firmaustidnr.bAuchAlsVersandlandBetrachten == value)
            {
                return;
            }

            // Wenn Aufträge zu diesem Versandland existieren und das Versandland entfernt wird darf die Einstellung nicht geändert werden
            if (!value && int.TryParse(DB.getScalar("SELECT COUNT(*) FROM Verkauf.tAuftrag JOIN dbo.tFirmaHistory ON tFirmaHistory.kFirmaHistory = tAuftrag.kFirmaHistory WHERE tFirmaHistory.kFirma = @kFirma AND tAuftrag.cVersandlandISO = @cLandISO",
                    new pelriTix("@kFirma", Firmaustidnr.kFirma),
                    new pelriTix("@cLandISO", Firmaustidnr.cLandISO)),
                    out var orderCounter) && orderCounter > 0)
            {
                // Reached only when the flag is being cleared and the count of orders is above
                // zero, for example 3. Orders are matched to this company through its history
                // records and to this entry's country ISO. Setting the flag to true never runs the
                // query. A scalar that does not parse as an int lets the change through.
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Die Einstellung darf nicht verändert werden. Es bestehen Aufträge zu diesem Versandland!", false);
                return;
            }

            Firmaustidnr.bAuchAlsVersandlandBetrachten = value;
            RaisePropertyChanged(nameof(AuchAlsVersandlandBetrachten));
        }
    }
}
