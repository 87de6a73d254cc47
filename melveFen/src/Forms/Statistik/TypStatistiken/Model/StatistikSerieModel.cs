/*
 * Wraps a chart Series as a list-view row with a read-only name column and an editable chart-type
 * column. Both properties read from the Series and write changes back to it. A write raises
 * PropertyChanged only when the stored value actually differs. Before an edit, the chart-type
 * choices are narrowed to compatible building-block types. Before rendering, that column is locked
 * for types that support zero series elements.
 */
namespace melveFen.Forms.Statistik.TypStatistiken.Model
{
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    using JetBrains.Annotations;

    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Framework.Core.Attributes.Helper.Forms;
    using CYLATRO.Common.Forms.ListView.Common.EditModes;
    using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen;
    using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen.Diagrammtypen;
    using HorizontalAlignment = CYLATRO.Framework.Core.Attributes.Helper.Forms.HorizontalAlignment;


    public sealed class StatistikSerieModel : IListViewCustomRendering, IListViewCustomEditing, INotifyPropertyChanged
    {
        private readonly Series serie;

        public StatistikSerieModel(Series serie, BausteinDiagrammTyp diagrammTyp)
        {
            this.serie = serie;
            // Assigning through the property writes the series ChartType immediately; no handler
            // can be subscribed yet at this point.
            this.Diagrammtyp = diagrammTyp;
        }


        [ListViewColumn("Name", Width = -1, IsEditable = false, TextAlign = HorizontalAlignment.Left)]
        public string SerienName
        {
            get
            {
                // The legend text wins when it has content. For example, Name "S1" with LegendText
                // "Umsatz" displays "Umsatz". The setter, however, compares against and writes
                // Name only.
                return !string.IsNullOrWhiteSpace(this.serie.LegendText) ? this.serie.LegendText : this.serie.Name;
            }

            set
            {
                if (value == this.serie.Name)
                {
                    return;
                }

                this.serie.Name = value;
                this.OnPropertyChanged(nameof(this.SerienName));
            }
        }

        [ListViewColumn("Diagrammtyp", IsEditable = true, Width = -1, TextAlign = HorizontalAlignment.Left)]
        public BausteinDiagrammTyp Diagrammtyp
        {
            get
            {
                // Reverse lookup from the series' ChartType; null is returned when no
                // building-block type maps to it.
                if (Diagrammtypen.BaukastenDiagrammTypen.TryFindBySeriesChartTyp(this.serie.ChartType, out var diagrammTyp))
                {
                    return diagrammTyp;
                }

                return null;
            }

            set
            {
                if (this.serie.ChartType == value.ChartDiagrammTyp)
                {
                    return;
                }

                this.serie.ChartType = value.ChartDiagrammTyp;
                this.OnPropertyChanged(nameof(this.Diagrammtyp));
            }
        }

        public void BeforeEdit(ListViewBeforeEditArgs args)
        {
            if (args.ColumnName.Equals(nameof(this.Diagrammtyp)))
            {
                // The current type is inserted first if the compatible list lacks it, so the
                // restricted editor can still show the existing value.
                var diagrammTypen = Diagrammtypen.BaukastenDiagrammTypen.LadeKompatibleBausteine(this.Diagrammtyp).ToList();
                if (diagrammTypen.FirstOrDefault(a => a.Equals(this.Diagrammtyp)) == null)
                {
                    diagrammTypen.Insert(0, this.Diagrammtyp);
                }

                args.EditMode = new RestrictedValuesEditMode(diagrammTypen);
            }
        }

        public void BeforeRender(ListViewRenderArgs args)
        {
            if (args.ColumnName.Equals(nameof(this.Diagrammtyp)))
            {
                // For example, a type whose AnzahlUnterstuetzterSerienElemente is 0 renders this
                // cell as non-editable.
                args.IsEditable = this.Diagrammtyp.AnzahlUnterstuetzterSerienElemente != 0;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate first means a concurrent unsubscribe between the null check and
            // the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
