namespace CYLATRO.Wawi.Leitcode.Core.Contracts
{
    /// <summary>
    /// How a name of the address matches the directory's: not at all, as written, or only once both are normalized.
    /// </summary>
    public enum StringMatchType
    {
        None,
        Exact,
        Normalized
    }
}
