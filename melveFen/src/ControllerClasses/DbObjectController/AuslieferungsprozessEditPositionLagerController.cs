using melveFen.Forms.Versand.Auslieferungsprozess.PositionsDetails;

namespace melveFen.ControllerClasses.DbObjectController
{
    /// <summary>
    /// Zeigt die Auslieferungen einer Position des Auslieferungsprozesses aus ihren Lagern
    /// (<see cref="AuslieferungsprozessEditPositionLagerForm"/>); Schließen beendet den Dialog.
    /// </summary>
    public class AuslieferungsprozessEditPositionLagerController
    {
        public LieferscheinPosCtrl Position { get; set; }

        public void Run()
        {
            using (var form = new AuslieferungsprozessEditPositionLagerForm())
            {
                form.DataSource = Position.Auslieferungspositionen;
                form.ActionClose.Run += (sender, args) => form.Close();
                form.ShowDialog();
            }
        }
    }
}
