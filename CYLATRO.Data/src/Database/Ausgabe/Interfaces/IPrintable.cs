namespace CYLATRO.Database.Ausgabe.Interfaces
{
    /// <summary>
    /// A stored business object that is printed as it is (the WMS prints a pick list): the output finds the element of
    /// its type of template sets by the object's type and key.
    /// </summary>
    public interface IPrintable : IOutputable
    {
    }
}
