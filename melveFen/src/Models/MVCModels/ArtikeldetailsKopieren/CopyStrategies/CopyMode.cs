using System;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;

/// <summary>
/// A flag enum that defines which copy modes are supported by a given <see cref="IArtikelCopyStrategy"/>.
/// `Append` defines that the property can be appended to the existing one, while `Replace` defines that the property can
/// be replaced only.
/// </summary>
[Flags]
public enum CopyMode
{
    /// <summary>
    /// Zero means no mode is supported; with flags, test membership with HasFlag or a mask, since
    /// HasFlag(None) is always true.
    /// </summary>
    None = 0,
    Append = 1,
    /// <summary>
    /// Values are distinct bits so a strategy can support Append | Replace together (value 3).
    /// </summary>
    Replace = 2
}
