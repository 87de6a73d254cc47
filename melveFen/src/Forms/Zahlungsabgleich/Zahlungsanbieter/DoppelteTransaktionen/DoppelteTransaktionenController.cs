/*
 * Opens the dialog that lists duplicate transactions between two reconciliation accounts and
 * reports whether the user confirmed it. Run builds a controller holding both account keys.
 * CreateDatasource later passes those keys to the data source, and the base class pairs that data
 * source with the form from CreateForm.
 */
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.DoppelteTransaktionen;

internal sealed class DoppelteTransaktionenController : DialogControllerAsync<DoppelteTransaktionenController, DoppelteTransaktionenForm, DoppelteTransaktionenDataSource>
{
    private readonly int _zahlungsabgleichKontoAlt;
    private readonly int _zahlungsabgleichKontoNeu;

    /// <summary>
    /// Leaves both account keys at zero, so a data source created from this instance queries
    /// account 0 for both.
    /// </summary>
    public DoppelteTransaktionenController()
    {
    }
    
    public DoppelteTransaktionenController(int kZahlungsabgleichKontoAlt, int kZahlungsabgleichKontoNeu)
    {
        _zahlungsabgleichKontoAlt = kZahlungsabgleichKontoAlt;
        _zahlungsabgleichKontoNeu = kZahlungsabgleichKontoNeu;
    }

    public static bool Run(int kZahlungsabgleichKontoAlt, int kZahlungsabgleichKontoNeu)
    {
        DoppelteTransaktionenController controller = new(kZahlungsabgleichKontoAlt, kZahlungsabgleichKontoNeu);
        // Returns true only when the dialog closes with OK, which the form assigns to its Save
        // button.
        return controller.ShowDialog() == DialogResult.OK;
    }

    protected override DoppelteTransaktionenDataSource CreateDatasource()
    {
        return new DoppelteTransaktionenDataSource(_zahlungsabgleichKontoAlt, _zahlungsabgleichKontoNeu);
    }

    protected override DoppelteTransaktionenForm CreateForm()
    {
        return new DoppelteTransaktionenForm();
    }
}
