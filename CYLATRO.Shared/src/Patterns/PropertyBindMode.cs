namespace CYLATRO.Shared.Patterns
{
    /// <summary>
    /// Which way a bound property follows the other: both ways, or only from the source to the target.
    /// </summary>
    public enum PropertyBindMode
    {
        TwoWay,
        OneWayToTarget
    }
}
