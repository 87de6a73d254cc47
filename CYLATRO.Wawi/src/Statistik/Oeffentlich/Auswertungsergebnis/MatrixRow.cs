namespace CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis
{
    /// <summary>
    /// A row of an evaluation's result: one group (a day, a month, a customer, …), by its key and its place in the
    /// order of the groups.
    /// </summary>
    public sealed class MatrixRow
    {
        public MatrixRow(object eindeutigeId, double sortierungsId)
        {
            EindeutigeId = eindeutigeId;
            SortierungsId = sortierungsId;
        }

        public object EindeutigeId { get; }

        public double SortierungsId { get; }
    }
}
