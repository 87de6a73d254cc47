namespace System
{
    /// <summary>
    /// <c>Enum.GetValues&lt;TEnum&gt;()</c> of .NET 5, which this module calls, for its net48 build.
    /// </summary>
    internal static class EnumPolyfill
    {
        extension(Enum)
        {
            public static TEnum[] GetValues<TEnum>()
                where TEnum : struct, Enum
            {
                return (TEnum[])Enum.GetValues(typeof(TEnum));
            }
        }
    }
}
