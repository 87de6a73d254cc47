namespace privaNix
{
    /// <summary>How serious a notice of a <see cref="StatusControl"/> is.</summary>
    public enum StatusSeverity
    {
        Ok = 0,
        Information = 1,
        Warning = 2,
        Error = 3,

        /// <summary>No severity chosen yet (a designer's starting value); shown without colour.</summary>
        None = 4
    }
}
