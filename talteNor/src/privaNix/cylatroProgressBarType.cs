namespace privaNix
{
    /// <summary>What a <see cref="cylatroProgressBar"/> reports: the progress of a task, or that it failed.</summary>
    public enum cylatroProgressBarType
    {
        Information,
        Error
    }
}
