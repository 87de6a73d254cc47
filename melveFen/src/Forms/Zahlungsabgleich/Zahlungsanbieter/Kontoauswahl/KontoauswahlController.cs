/*
 * Shows a modal dialog in which the user picks one account from a given list, and returns the
 * chosen account entity or null. Run builds the controller around the list. CreateDatasource and
 * CreateForm supply the base dialog controller with the data source and the form. After the dialog
 * closes with OK, the selection is read back from the data source.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.Kontoauswahl;
#nullable enable
using Classes;
using System.Windows.Forms;
using CYLATRO.Entities.dbo.Table;

internal sealed class KontoauswahlController
    : DialogControllerAsync<KontoauswahlController, KontoauswahlForm, KontoauswahlDataSource>
{
    private readonly IList<ZahlungsabgleichKontoEntity> _selectableAccountEntities;

    public KontoauswahlController(IList<ZahlungsabgleichKontoEntity> selectableAccountEntities)
    {
        _selectableAccountEntities = selectableAccountEntities;
    }

    public KontoauswahlController()
    {
    }

    /// <summary>
    /// Returns null when the dialog closes with anything other than OK. It also returns null when
    /// it closes with OK but SelectedAccount was never set.
    /// </summary>
    public static ZahlungsabgleichKontoEntity? Run(IList<ZahlungsabgleichKontoEntity> selectableAccountEntities)
    {
        var controller = new KontoauswahlController(selectableAccountEntities);

        if (controller.ShowDialog() != DialogResult.OK)
        {
            return null;
        }

        return controller.DataSource.SelectedAccount?.AccountEntity;
    }

    protected override KontoauswahlDataSource CreateDatasource()
    {
        // Wraps the list given to the constructor, so every entity becomes one row in the dialog.
        return new KontoauswahlDataSource(_selectableAccountEntities);
    }

    protected override KontoauswahlForm CreateForm()
    {
        return new KontoauswahlForm();
    }
}
