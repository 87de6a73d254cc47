namespace prireTec.classes.Interfaces
{
    /// <summary>
    /// Eine Plattform (tPlattform), etwa ein Amazon-Marktplatz.
    /// </summary>
    public interface ICylatroPlattform
    {
        int nPlattform { get; }

        string cName { get; }
    }
}
