namespace CYLATRO.Database.Update.Abstraction
{
    /// <summary>
    /// Wer ein Update ohne Oberfläche angestoßen hat.
    /// </summary>
    public enum UpdateCaller
    {
        NotSelected
    }
}
