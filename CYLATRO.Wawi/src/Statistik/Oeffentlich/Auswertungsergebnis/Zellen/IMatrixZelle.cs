namespace CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Zellen
{
    /// <summary>
    /// One cell of an evaluation's result: the row it stands in and its content.
    /// </summary>
    public interface IMatrixZelle
    {
        object ZeilenId { get; }

        object Inhalt { get; }
    }
}
