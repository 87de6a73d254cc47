using System;

namespace lanvaFen.Reflection
{
    /// <summary>
    /// Welche Eigenschaften <see cref="PropertyFinder"/> liefert: <see cref="AllowAttribute"/> lässt Eigenschaften zu,
    /// die ein <see cref="System.ComponentModel.BrowsableAttribute"/> nicht verbirgt; <see cref="ForceAttribute"/> nimmt
    /// auch verborgene auf.
    /// </summary>
    [Flags]
    public enum VisibleAttributeModes
    {
        AllowAttribute = 1,
        ForceAttribute = 2
    }
}
