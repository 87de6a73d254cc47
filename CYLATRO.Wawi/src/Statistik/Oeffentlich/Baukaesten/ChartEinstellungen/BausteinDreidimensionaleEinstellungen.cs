/*
 * Keeps a chart's three-dimensional settings as properties whose setters go through Set, with the
 * starting values given by read-only default properties. The constructor calls SetzeAufDefault, so
 * a new instance has three dimensions on, both rotations at 30, perspective 0 and both depths 100.
 * Calling SetzeAufDefault later restores those same values.
 */
using CYLATRO.Domain.Base;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen
{
    /// <summary>
    /// How a chart is drawn in three dimensions: rotations, perspective and depths of its chart area.
    /// </summary>
    public sealed class BausteinDreidimensionaleEinstellungen : NotificationObject
    {
        private bool _dreidimensionalAktiv;
        private int _rotationHorizontal;
        private int _rotationVertikal;
        private int _perspektive;
        private int _tiefenKoordinaten;
        private int _tiefenGraph;

        public BausteinDreidimensionaleEinstellungen()
        {
            // Without this call the fields would keep their zero values: three dimensions off and
            // both depths 0.
            SetzeAufDefault();
        }

        /// <summary>
        /// The defaults are fixed constants, so a reset always restores the same values for every
        /// instance.
        /// </summary>
        public int RotationHorizontalDefault => 30;

        public int RotationVertikalDefault => 30;

        public int PerspektiveDefault => 0;

        public int TiefenKoordinatenDefault => 100;

        public int TiefenGraphDefault => 100;

        public bool DreidimensionalAktiv { get => _dreidimensionalAktiv; set => Set(ref _dreidimensionalAktiv, value); }

        public int RotationHorizontal { get => _rotationHorizontal; set => Set(ref _rotationHorizontal, value); }

        public int RotationVertikal { get => _rotationVertikal; set => Set(ref _rotationVertikal, value); }

        public int Perspektive { get => _perspektive; set => Set(ref _perspektive, value); }

        public int TiefenKoordinaten { get => _tiefenKoordinaten; set => Set(ref _tiefenKoordinaten, value); }

        public int TiefenGraph { get => _tiefenGraph; set => Set(ref _tiefenGraph, value); }

        /// <summary>
        /// Three dimensions on, with the rotations, perspective and depths a new chart starts with.
        /// </summary>
        public void SetzeAufDefault()
        {
            // Each value is set through its property and so through Set, not written straight into
            // the field.
            DreidimensionalAktiv = true;
            RotationHorizontal = RotationHorizontalDefault;
            RotationVertikal = RotationVertikalDefault;
            Perspektive = PerspektiveDefault;
            TiefenKoordinaten = TiefenKoordinatenDefault;
            TiefenGraph = TiefenGraphDefault;
        }
    }
}
