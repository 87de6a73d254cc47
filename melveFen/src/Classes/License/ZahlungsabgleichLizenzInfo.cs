/*
 * Holds license module data read from a loosely typed parameter list. The first entry becomes the
 * module name and the second an optional suffix, and both are joined into one identifier string.
 */
using melveFen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace melveFen.Classes.License
{
    internal class ZahlungsabgleichLizenzInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZahlungsabgleichLizenzInfo()
        {
        }

        internal class ModulInfo
        {
            private readonly string _modulname;
            private readonly string _lizenzzusatz;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ModulInfo(IReadOnlyList<object> parameter)
            {
                // An empty string stands in when the list is null, has no entries, or holds null
                // at index 0, so the property getters never return null.
                this._modulname = (parameter is null || parameter.Count <= 0) ? string.Empty : parameter[0]?.ToString() ?? string.Empty;
                // The check 1 >= Count means a second entry exists only when Count is at least 2.
                // A one-item list therefore gives an empty suffix.
                this._lizenzzusatz = (parameter is null || 1 >= parameter.Count) ? string.Empty : parameter[1]?.ToString() ?? string.Empty;
            }

            public string Modulidentifizierung
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Without a name the identifier is empty, even if a suffix is set.
                    if (string.IsNullOrEmpty(this.Modulname))
                    {
                        return string.Empty;
                    }

                    //Lizenzzusatz gesetzt?
                    if (!string.IsNullOrEmpty(this.Lizenzzusatz))
                    {
                        // For example, name "A" with suffix "X" yields "A_X".
                        return this.Modulname + "_" + this.Lizenzzusatz;
                    }

                    return this.Modulname;
                }
            }

            public string Modulname
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this._modulname;
                }
            }

            public string Lizenzzusatz
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this._lizenzzusatz;
                }
            }
        }
    }
}
