using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Models;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Models;

namespace melveFen.Forms.Marktplatzverwaltung.CommonModels
{
    /// <summary>
    /// The further channels' part of the marketplace window's data source (<c>MarktplatzVerwaltungDatasource.ScxDatasource</c>,
    /// in no file; written from the window's and its controller's uses): the connection their actions and the platform
    /// reconcile run on, the offer list, whose mode the window's nodes set, and the events list.
    /// </summary>
    [HasSettings("Scx")]
    public class ScxVerwaltungDatasource
    {
        public ScxVerwaltungDatasource(IDatabaseConnection connection)
        {
            Connection = connection;
            ScxAngebote = new SCXAngeboteDatasource(connection);
            ScxWichtigeEreignisse = new ScxWichtigeEreignisseDataSource(connection);
        }

        public IDatabaseConnection Connection { get; }

        [IsSetting("ScxAngebote")]
        public SCXAngeboteDatasource ScxAngebote { get; }

        [IsSetting("ScxWichtigeEreignisse")]
        public ScxWichtigeEreignisseDataSource ScxWichtigeEreignisse { get; }

        /// <summary>Reloads the lists; a suspended list drops the request.</summary>
        public void Refresh()
        {
            ScxAngebote.Refresh();
            ScxWichtigeEreignisse.Refresh();
        }

        public void Suspend()
        {
            ScxAngebote.Suspend();
            ScxWichtigeEreignisse.Suspend();
        }
    }
}
