/*
 * Two response key names whose constant names carry a c prefix the values lack.
 */
namespace drariLin.Core.Other
{
    public struct ResponseParameter
    {
        public const string cNeuerBestand = "neuerBestand",
                            cNeuerBestandMulti = "neuerBestandMulti";
    }
}
