namespace prireTec.classes.Models.Warengruppe
{
    /// <summary>
    /// Eine Warengruppe (tWarengruppe) mit ihrem Schlüssel.
    /// </summary>
    public interface IWarengruppe
    {
        int Pk { get; }

        string Name { get; }
    }
}
