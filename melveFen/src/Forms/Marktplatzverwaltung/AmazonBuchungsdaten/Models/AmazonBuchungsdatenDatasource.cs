/*
 * Bundles two booking-data list sources that share one database connection and passes suspend and
 * resume calls on to both, so a form can pause and restart loading as one unit. The attributes tag
 * the object and its two children for the settings serializer.
 */
using melveFen.Classes.ListView;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;

[HasSettings("AmazonBuchungsdatenDatasource")]
public class AmazonBuchungsdatenDatasource : ISuspendableDataSource
{
    public IDatabaseConnection Connection { get; }

    public AmazonBuchungsdatenDatasource(IDatabaseConnection connection)
    {
        Connection = connection;
        VcsLiteBuchungsdaten = new VcsLiteBuchungsdatenDatasource(connection);
        VcsBuchungsdaten = new VcsBuchungsdatenDatasource(connection);
    }

    [IsSetting("VcsLiteBuchungsdaten")]
    public VcsLiteBuchungsdatenDatasource VcsLiteBuchungsdaten { get; }
    [IsSetting("VcsBuchungsdaten")]
    public VcsBuchungsdatenDatasource VcsBuchungsdaten { get; }
    /// <summary>
    /// Only set from outside; Suspend and Resume below do not change this flag.
    /// </summary>
    public bool Suspended { get; set; }

    public void Refresh()
    {
        VcsLiteBuchungsdaten.Refresh();
    }

    public void Suspend()
    {
        VcsLiteBuchungsdaten.Suspend();
        VcsBuchungsdaten.Suspend();
    }

    public void Resume(bool withRefresh = true)
    {
        VcsLiteBuchungsdaten.Resume(withRefresh);
        VcsBuchungsdaten.Resume(withRefresh);
    }
}
