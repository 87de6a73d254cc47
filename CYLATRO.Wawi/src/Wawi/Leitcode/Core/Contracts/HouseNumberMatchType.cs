namespace CYLATRO.Wawi.Leitcode.Core.Contracts
{
    /// <summary>
    /// How the house number of an address was found: none, a plain number, or a number with more after it ("42A", "42-45").
    /// </summary>
    public enum HouseNumberMatchType
    {
        None,
        Exact,
        Postfix
    }
}
