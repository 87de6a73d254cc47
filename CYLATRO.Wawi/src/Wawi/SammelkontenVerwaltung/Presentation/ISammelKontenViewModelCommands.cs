namespace CYLATRO.Wawi.SammelkontenVerwaltung.Presentation
{
    /// <summary>
    /// The commands of the collective accounts screen.
    /// </summary>
    public interface ISammelKontenViewModelCommands
    {
    }
}
