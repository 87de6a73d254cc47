/*
 * Holds a cell's row key and content, set once in the constructor and never changed.
 */
namespace CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Zellen
{
    public sealed class MatrixZelle : IMatrixZelle
    {
        public MatrixZelle(object zeilenId, object inhalt)
        {
            ZeilenId = zeilenId;
            Inhalt = inhalt;
        }

        public object ZeilenId { get; }

        public object Inhalt { get; }
    }
}
