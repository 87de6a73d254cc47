namespace prireTec.classes.Models.Felder
{
    /// <summary>
    /// Ein Feldtyp (tFeldTyp), den ein Attribut oder eigenes Feld haben kann.
    /// </summary>
    public interface IFeldTyp
    {
        int FeldTypKey { get; }

        string Name { get; }
    }
}
