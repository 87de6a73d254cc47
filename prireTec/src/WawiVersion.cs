using System;

namespace prireTec
{
    /// <summary>
    /// Die Version der Programmdateien.
    /// </summary>
    public static class WawiVersion
    {
        public static Version Version => typeof(WawiVersion).Assembly.GetName().Version;
    }
}
