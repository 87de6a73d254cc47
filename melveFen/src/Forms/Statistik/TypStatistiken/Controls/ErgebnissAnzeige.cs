/*
 * Builds both child controls from one template in the constructor and docks them into the two
 * panels of a split container that fills this control; the chart and list stay reachable through
 * read-only properties.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Statistik.Logic;
using melveFen.Forms.Statistik.Resources;

namespace melveFen.Forms.Statistik.TypStatistiken.Controls
{
    /// <summary>
    /// The result of a type statistic's template: its chart above, its result list below, both on the template's result
    /// (<see cref="SubStatistikVorlage.Ergebnisvorlage"/>).
    /// </summary>
    [ToolboxItem(false)]
    public class ErgebnissAnzeige : privaNix.cylatroUserControl
    {
        /// <summary>
        /// Horizontal orientation stacks Panel1 above Panel2, so the chart added to Panel1 sits
        /// over the list.
        /// </summary>
        private readonly SplitContainer _splitContainer = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };

        public ErgebnissAnzeige(SubStatistikVorlage vorlage)
        {
            // The chart's title comes from the resources, so it is the same for every template,
            // whatever the template's name.
            Chart = new StatistikChartControl { Dock = DockStyle.Fill, Auswertungsvorlage = vorlage.Ergebnisvorlage, ChartTitleText = StatistikResources.ErgebnissAnzeige_Chart_Title };
            TitelDataListViewControl = new TitelDataListViewControl(vorlage) { Dock = DockStyle.Fill };
            _splitContainer.Panel1.Controls.Add(Chart);
            _splitContainer.Panel2.Controls.Add(TitelDataListViewControl);
            // The split container is the only direct child, and it fills the whole control.
            Controls.Add(_splitContainer);
        }

        public StatistikChartControl Chart { get; }

        public TitelDataListViewControl TitelDataListViewControl { get; }
    }
}
