namespace CYLATRO.Wawi.SammelkontenVerwaltung.Presentation
{
    /// <summary>
    /// One row of the collective accounts list.
    /// </summary>
    public class SammelkontenItemViewModel
    {
    }
}
