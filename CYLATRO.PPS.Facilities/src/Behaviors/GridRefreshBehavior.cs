using System;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using CYLATRO.Wawi.Style.Behaviors;

namespace CYLATRO.PPS.Facilities.Behaviors
{
    /// <summary>
    /// Tritt ein, sobald die Daten in einem <see cref="GridControl"/> abgeschlossen sind.
    /// Hält einen <see cref="ICommand"/>, der ausgeführt wird sobald der DevExpress-Event "Refreshed" auftritt.
    /// </summary>

    // Hier definieren wir unser BehaviorBase-Element, welches auf ein Grid angewendet werden kann.
    public class GridRefreshBehavior : BehaviorBase<GridControl>
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(GridRefreshBehavior));

        /// <summary>
        /// Klasseninstanz des <see cref="ICommand"/>, das auf dem angegebenen <see cref="GridControl"/> definiert wird.
        /// </summary>
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        // Hier teilen wir dem GridControl mit, dass bei diesem Event wir Maßnahmen ergreifen.
        protected override void SubscribeForEvents(GridControl grid)
        {
            // Refreshed belongs to the grid's DataController, so it fires after each reload of the
            // grid data, not on user interaction.
            grid.DataController.Refreshed += DataRefreshed;
        }

        // Abbestellen des Events.
        protected override void UnsubscribeFromEvents(GridControl grid)
        {
            // Must unsubscribe the same handler; otherwise the grid keeps the behaviour alive and
            // the command keeps running after detach.
            grid.DataController.Refreshed -= DataRefreshed;
        }

        // Diese Methode wird bei Events im Grid ausgeführt.
        private void DataRefreshed(object sender, EventArgs e)
        {
            // Hole Command und falls vorhanden, führe dieses aus. Der Sender ist der DataController,
            // übergeben wird das Grid, an dem das Behavior hängt.
            Command?.Execute(AssociatedObject);
        }
    }
}
