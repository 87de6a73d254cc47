using System;
using CYLATRO.Domain.Base;

namespace melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.Controls
{
    /// <summary>
    /// A slider of the chart settings: its name, its unit and its value within its range.
    /// </summary>
    public sealed class StatistikReglerModel : NotificationObject
    {
        private int _wert;

        public StatistikReglerModel(string name, string einheit, int minimum, int maximum)
        {
            Name = name;
            Einheit = einheit;
            Minimum = minimum;
            Maximum = maximum;
            _wert = minimum;
        }

        public string Name { get; }

        public string Einheit { get; }

        public int Minimum { get; }

        public int Maximum { get; }

        /// <summary>The slider's value; one outside the range is taken as the nearest end of it.</summary>
        public int Wert
        {
            get => _wert;
            set => Set(ref _wert, Math.Min(Maximum, Math.Max(Minimum, value)));
        }
    }
}
