namespace CYLATRO.Common.Forms.ListView.Common.EditModes
{
    /// <summary>The cell is edited as a number with a number of decimals, and no value below a minimum.</summary>
    public sealed class FloatEditMode : ListViewEditMode
    {
        private FloatEditMode(int decimals, decimal? minimum)
        {
            Decimals = decimals;
            Minimum = minimum;
        }

        public int Decimals { get; }

        public decimal? Minimum { get; }

        /// <summary>A number with <paramref name="decimals"/> decimals, at least <paramref name="minimum"/>.</summary>
        public static FloatEditMode WithMinimun(int decimals, decimal minimum)
        {
            return new FloatEditMode(decimals, minimum);
        }
    }
}
