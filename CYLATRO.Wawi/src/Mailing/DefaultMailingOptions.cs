namespace CYLATRO.Mailing
{
    /// <summary>
    /// What every mail of the program takes unless its factory sets it: the sender and the SMTP server come from
    /// the program's mail settings (system.net/mailSettings).
    /// </summary>
    public class DefaultMailingOptions
    {
    }
}
